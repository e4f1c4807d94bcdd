using System;
using Torvoza.Core;

namespace Regent.GenericBusiness
{
    public static class Utility
    {
        /// <summary>
        /// The earliest date a report may start from: the system option ReportFromDate when the
        /// given date is before it, else the given date.
        /// </summary>
        public static DateTime GetFromDateByOptions(DateTime date)
        {
            var option = DataAccess.Scalar("SELECT OptionValue FROM SystemOptions WHERE OptionName = 'ReportFromDate'") as string;
            DateTime from;
            return DateTime.TryParse(option, out from) && date < from ? from : date;
        }
    }
}
