using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Settings;

namespace CncGraF.Tests.CncSettings
{
    /// <summary>
    /// The main window (no reference run at the start) and a watch on the modal windows the Settings
    /// menu opens: each is handed to Answer, which returns true when it handled it; others are closed.
    /// </summary>
    public sealed class SettingsApp : IDisposable
    {
        public readonly CncGraFApp App;
        public Func<Form, bool> Answer;
        readonly System.Windows.Forms.Timer myWatch = new System.Windows.Forms.Timer { Interval = 150 };

        public SettingsApp()
        {
            // As the program's start makes them: the settings folder and its machine folder.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(new De.Selmerex.CncGraF.ApplicationConfiguration.C_cncGraF().ConfigDirectory, "machine"));
            GeneralSettings settings = new GeneralSettings();
            settings.CultureName = "en-GB";
            settings.Check.StartReference = false;
            myWatch.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form != App && form.Visible && form.Modal && !CncFileEdit.FileEditApp.Busy(form) && (Answer == null || !Answer(form)))
                        form.Close();
            };
            myWatch.Start();
            App = new CncGraFApp(De.Selmerex.CncGraF.Entries.Entry.Get(), new string[0], settings);
            App.Show();
            Pump(1);
        }

        public GeneralSettings Settings { get { return App.Document.Settings; } }

        public static void Pump(double aSeconds)
        {
            DateTime end = DateTime.Now.AddSeconds(aSeconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A menu command as its click runs it (returns when its modal windows are closed).</summary>
        public void Click(string aItem)
        {
            ((ToolStripItem)typeof(CncGraFApp).GetField(aItem, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(App)).PerformClick();
            Pump(0.3);
        }

        public static T Find<T>(Control aForm, string aName) where T : Control
        {
            return (T)aForm.Controls.Find(aName, true)[0];
        }

        public void Dispose()
        {
            myWatch.Stop();
            App.Document.RunTime.Abort();
            // The status timer queues redraws of the view on the thread pool; they must have run
            // before the window goes, or they find no window handle.
            foreach (FieldInfo field in typeof(CncGraFApp).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (field.FieldType == typeof(System.Windows.Forms.Timer))
                    ((System.Windows.Forms.Timer)field.GetValue(App)).Stop();
            Pump(0.5);
            App.Dispose();
            Application.DoEvents();
        }
    }
}
