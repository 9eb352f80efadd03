using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.Model.Db;
using ValneTix.Presenters;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ValneTix.Tests
{
    /// <summary>
    /// Test helpers: a scratch folder for the preferences and the database file, and a UI thread.
    /// </summary>
    static class TestEnv
    {
        /// <summary>
        /// A new empty folder; the preferences file points into it.
        /// </summary>
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vtx-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Preferences.FileName = Path.Combine(dir, "Preferences.xml");
            return dir;
        }

        /// <summary>
        /// A new preferences file in a new folder that sets one preference, as the user's saved
        /// preferences do, read as the program reads them at its start.
        /// </summary>
        public static void SetPreference(string section, string key, string value)
        {
            NewFolder();
            File.WriteAllText(Preferences.FileName, string.Format("<Preferences><Section Name=\"{0}\"><Pref Key=\"{1}\" Value=\"{2}\" /></Section></Preferences>",
                section, key, System.Security.SecurityElement.Escape(value)));
            Preferences.Load();
        }

        /// <summary>
        /// A new database file in a new folder, opened as the current database.
        /// </summary>
        public static Database NewDatabase()
        {
            bool created;
            return AppInitializer.OpenDatabase(Path.Combine(NewFolder(), "test.db"), out created);
        }

        /// <summary>
        /// Runs the action on a single-threaded apartment thread, as the program's UI runs, and
        /// rethrows what it threw.
        /// </summary>
        public static void OnUiThread(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("UI thread failed: " + error.Message, error);
        }

        /// <summary>
        /// Fails where a button of the form stands below its client area (cut off).
        /// </summary>
        public static void AssertButtonsShow(Form form)
        {
            foreach (Control c in form.Controls)
                if (c is Button)
                    Xunit.Assert.True(c.Bottom <= form.ClientSize.Height, form.Name + ": " + c.Text + " cut off");
        }

        /// <summary>
        /// Closes the first open form of type T with the given result as soon as it shows.
        /// </summary>
        public static System.Windows.Forms.Timer CloseWhenShown<T>(DialogResult result, Action seen = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        if (seen != null)
                            seen();
                        form.DialogResult = result;
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }
    }
}
