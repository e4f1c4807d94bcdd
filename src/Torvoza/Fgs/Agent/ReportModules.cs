using System;
using System.Collections.Generic;
using System.Data;

namespace Torvoza.Fgs.Agent
{
    /// <summary>The report modules by name, each a small definition for ReportEngine.</summary>
    public static class ReportModules
    {
        private static readonly Dictionary<string, Func<ReportModule>> Modules = new Dictionary<string, Func<ReportModule>>
        {
        };

        private static readonly Dictionary<string, Func<string[], DataTable>> Details = new Dictionary<string, Func<string[], DataTable>>
        {
        };

        public static ReportModule Get(string name)
        {
            Func<ReportModule> module;
            if (!Modules.TryGetValue(name, out module))
                throw new InvalidOperationException("报表模块 " + name + " 尚未定义");
            return module();
        }

        /// <summary>The detail rows behind a cell of the module's report.</summary>
        public static DataTable Detail(string name, params string[] args)
        {
            Func<string[], DataTable> detail;
            if (!Details.TryGetValue(name, out detail))
                throw new InvalidOperationException("报表模块 " + name + " 没有明细");
            return detail(args);
        }
    }
}
