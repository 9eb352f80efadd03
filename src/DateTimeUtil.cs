using System;

namespace ValneTix.UI
{
    /// <summary>
    /// The range of dates the date pickers offer for a person's dates (birth dates): from 1900 to
    /// the end of the current year, so that today's date, shown for an unknown date, fits.
    /// </summary>
    internal static class DateTimeUtil
    {
        public static DateTime MinDate
        {
            get { return new DateTime(1900, 1, 1); }
        }

        public static DateTime MaxDate
        {
            get { return new DateTime(DateTime.Today.Year, 12, 31, 23, 59, 59); }
        }
    }
}
