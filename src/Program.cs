using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Torvoza.Wms
{
    public static class Program
    {
        /// <summary>Opens the report form named by the first argument; without one, lists the names.</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            var modules = typeof(Program).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(XtraForm)) && !t.IsAbstract)
                .ToDictionary(t => t.Name, StringComparer.OrdinalIgnoreCase);
            if (args.Length == 0 || !modules.ContainsKey(args[0]))
            {
                foreach (var name in modules.Keys.OrderBy(n => n))
                    Console.WriteLine(name);
                return args.Length == 0 ? 0 : 1;
            }
            Application.EnableVisualStyles();
            // As the host did: an exception that escapes a form's event handler is shown and the form stays open.
            Application.ThreadException += (s, e) =>
                XtraMessageBox.Show(e.Exception.Message, Regent.Report.Define.ReportHelper.Generic_Tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Run((Form)Activator.CreateInstance(modules[args[0]]));
            return 0;
        }
    }
}
