/*
 * Builds file names and asks the user where to save exports. Tournament and event names are
 * squeezed into compact names by keeping letters and digits and folding each run of whitespace
 * into a capital on the next word. The tournament form is prefixed with its start date.
 * GetExportFilename offers that name, with an optional prefix, as the suggestion in a save dialog.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI
{
    internal static class SaveUtil
    {
        public static string GetDefaultTournamentFilename(Tournament t)
        {
            StringBuilder sb = new StringBuilder(t.Name.Length);

            // Index 0 is left empty so the 1-based DateTime.Month can index the array directly.
            string[] monthNames = new string[]
            {
                "",
                Strings.SaveUtil_January,
                Strings.SaveUtil_February,
                Strings.SaveUtil_March,
                Strings.SaveUtil_April,
                Strings.SaveUtil_May,
                Strings.SaveUtil_June,
                Strings.SaveUtil_July,
                Strings.SaveUtil_August,
                Strings.SaveUtil_September,
                Strings.SaveUtil_October,
                Strings.SaveUtil_November,
                Strings.SaveUtil_Decemeber
            };

            // The prefix is the year, the localized month name and a two-digit day, then an
            // underscore; day 5 is written as 05.
            sb.AppendFormat("{0}{1}{2:00}_", t.StartDate.Year, monthNames[t.StartDate.Month], t.StartDate.Day);

            // Punctuation and symbols are dropped. After a whitespace run, the next character is
            // upper-cased if it is a letter or digit, so "spring open cup" becomes
            // "springOpenCup". The first character keeps its case.
            for (int i = 0; i < t.Name.Length; i++)
            {
                if (char.IsLetterOrDigit(t.Name, i))
                {
                    sb.Append(t.Name[i]);
                }
                else if (char.IsWhiteSpace(t.Name, i))
                {
                    // Advancing i here skips the whitespace run. The for loop's own increment then
                    // moves past the character just examined, which by then has been appended or,
                    // if not a letter or digit, dropped.
                    ++i;
                    while (i < t.Name.Length && char.IsWhiteSpace(t.Name, i))
                        ++i;
                    if (i < t.Name.Length && char.IsLetterOrDigit(t.Name, i))
                        sb.Append(char.ToUpper(t.Name[i]));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Get export file name.
        /// </summary>
        /// <param name="t">Tournament to obtain default name from.</param>
        /// <param name="bSaveToDesktop">Start the dialog in the desktop folder.</param>
        /// <param name="windowTitle">Window title.</param>
        /// <param name="filterExt">File extension (no filter characters!).</param>
        /// <param name="filterDesc">File filter string: "&lt;description&gt; (*.&lt;fileExt&gt;)".</param>
        /// <returns>Save file name or NULL if cancelled.</returns>
        public static string GetExportFilename(Tournament t, bool bSaveToDesktop, string windowTitle,
            string prefix, string filterExt, string filterDesc)
        {
            // A null tournament gives no default name, leaving only the prefix and an underscore
            // when a prefix is set.
            string filename = t == null ? "" : GetDefaultTournamentFilename(t);
            if(!string.IsNullOrEmpty(prefix))
                filename = prefix + "_" + filename;

            using (var dlg = new SaveFileDialog())
            {
                if (bSaveToDesktop)
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    
                dlg.AddExtension = true;
                dlg.AutoUpgradeEnabled = true;
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;
                dlg.DereferenceLinks = true;
                dlg.OverwritePrompt = true;
                dlg.RestoreDirectory = true;
                dlg.DefaultExt = filterExt;
                // For description "Text files" and extension "txt", the filter becomes "Text files
                // (*.txt)|*.txt".
                dlg.Filter = string.Format("{0} (*.{1})|*.{1}", filterDesc, filterExt);
                dlg.RestoreDirectory = true;
                dlg.Title = windowTitle;
                // GetFileName keeps only the name part of the suggestion for the dialog.
                dlg.FileName = Path.GetFileName(filename);
                // Only a Cancel result returns null here; the chosen name is trimmed before it is
                // returned.
                if (DialogResult.Cancel == dlg.ShowDialog())
                    return null;
                filename = dlg.FileName.Trim();
                // this shouldn't happen, but just in case...
                if (filename == "")
                    return null;
            }

            return filename;
        }

        /// <summary>
        /// Applies the same squeezing as for tournament names to the built event name, without a
        /// date prefix.
        /// </summary>
        public static string BuildEventFilename(FencingEvent ev)
        {
            string evName = EventNameBuilder.Build(ev);
            StringBuilder sb = new StringBuilder();
            for(int i=0; i<evName.Length; i++)
            {
                if (char.IsLetterOrDigit(evName, i))
                {
                    sb.Append(evName[i]);
                }
                else if (char.IsWhiteSpace(evName, i))
                {
                    ++i;
                    while (i < evName.Length && char.IsWhiteSpace(evName, i))
                        ++i;
                    if (i < evName.Length && char.IsLetterOrDigit(evName, i))
                        sb.Append(char.ToUpper(evName[i]));
                }
            }
            return sb.ToString();
        }
    }
}
