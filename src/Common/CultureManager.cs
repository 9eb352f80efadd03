using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace ValneTix.Common
{
    /// <summary>
    /// The languages the program's texts come in, and the one in use.
    /// </summary>
    public static class CultureManager
    {
        private const string kNeutralCulture = "en-US";

        /// <summary>
        /// The culture the user chose (UIPreferences.Language).
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            get
            {
                try
                {
                    return CultureInfo.GetCultureInfo(string.IsNullOrEmpty(UIPreferences.Language) ? kNeutralCulture : UIPreferences.Language);
                }
                catch (CultureNotFoundException)
                {
                    return CultureInfo.GetCultureInfo(kNeutralCulture);
                }
            }
        }

        /// <summary>
        /// English, which the program's own resources hold, and each culture that a satellite
        /// resource folder beside the program provides.
        /// </summary>
        public static List<CultureInfo> GetAvailableCultures()
        {
            List<CultureInfo> cultures = new List<CultureInfo>();
            cultures.Add(CultureInfo.GetCultureInfo(kNeutralCulture));
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string dir in Directory.GetDirectories(baseDir))
            {
                string name = Path.GetFileName(dir);
                if (!File.Exists(Path.Combine(dir, "ValneTix.resources.dll")))
                    continue;
                try
                {
                    CultureInfo culture = CultureInfo.GetCultureInfo(name);
                    if (!cultures.Contains(culture))
                        cultures.Add(culture);
                }
                catch (CultureNotFoundException)
                {
                }
            }
            return cultures;
        }

        /// <summary>
        /// Makes the named culture the one the user interface shows; an unknown name keeps the
        /// current one.
        /// </summary>
        public static void Apply(string language)
        {
            try
            {
                CultureInfo culture = CultureInfo.GetCultureInfo(language);
                Thread.CurrentThread.CurrentUICulture = culture;
                Thread.CurrentThread.CurrentCulture = culture;
            }
            catch (CultureNotFoundException)
            {
            }
        }
    }
}
