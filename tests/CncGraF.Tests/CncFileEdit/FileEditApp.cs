using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Settings;
using Xunit;

namespace CncGraF.Tests.CncFileEdit
{
    /// <summary>
    /// The main window as a first start gives it (no reference run at the start), and a watch on the
    /// modal windows its commands open: each one is handed to Answer (or closed), and its title kept.
    /// </summary>
    public sealed class FileEditApp : IDisposable
    {
        public readonly CncGraFApp App;
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>How the next modal windows are answered; null takes their default button (OK).</summary>
        public Action<Form> Answer;
        readonly System.Windows.Forms.Timer myWatch = new System.Windows.Forms.Timer { Interval = 150 };

        /// <param name="aSettings">changes to the settings before the window is made, as a settings file would bring them</param>
        /// <param name="aArgs">cnc.exe's command line</param>
        public FileEditApp(Action<GeneralSettings> aSettings = null, string[] aArgs = null)
        {
            // As Program.CheckSettingDirectories does at the start: the work files go there.
            Directory.CreateDirectory(new De.Selmerex.CncGraF.ApplicationConfiguration.C_cncGraF().ConfigDirectory);
            GeneralSettings settings = new GeneralSettings();
            settings.CultureName = "en-GB";
            settings.Check.StartReference = false;
            settings.Reference.ReferenceAfterStart = false;
            if (aSettings != null) aSettings(settings);
            myWatch.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (form == App || !form.Visible || !form.Modal || Busy(form)) continue;
                    Dialogs.Add(form.GetType().Name + ":" + form.Text);
                    if (Answer != null) Answer(form);
                    else if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                    else form.Close();
                }
            };
            // Started first: the constructor already shows a message when the runner's folder lacks
            // the editor's language file.
            myWatch.Start();
            App = new CncGraFApp(De.Selmerex.CncGraF.Entries.Entry.Get(), aArgs ?? new string[0], settings);
            App.Show();
            Pump(() => false, 1);
        }

        static readonly Dictionary<Form, DateTime> ourProgress = new Dictionary<Form, DateTime>();

        /// <summary>
        /// A progress window closes itself when its thread ends: the watches leave it open for a
        /// minute, as closing it cuts the read, write or calculation short (a busy machine is slow).
        /// </summary>
        public static bool Busy(Form aForm)
        {
            if (!aForm.GetType().Name.Contains("Progress") && !(aForm is De.Selmerex.CncGraF.Document.DlgFileProgress)) return false;
            if (!ourProgress.ContainsKey(aForm)) ourProgress[aForm] = DateTime.Now;
            return DateTime.Now < ourProgress[aForm].AddSeconds(60);
        }

        public static string Data(string aName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", aName);
        }

        /// <summary>
        /// The text editor's language files, looked up under Application.StartupPath (the runner's
        /// folder), are put there; the action returned removes them unless they were there before.
        /// </summary>
        public static Action Languages()
        {
            string editor = Path.Combine(Application.StartupPath, "editor");
            bool existed = Directory.Exists(editor);
            string languages = Path.Combine(Path.GetDirectoryName(typeof(CncGraFApp).Assembly.Location), "editor", "languages");
            Directory.CreateDirectory(Path.Combine(editor, "languages"));
            foreach (string file in Directory.GetFiles(languages))
                File.Copy(file, Path.Combine(editor, "languages", Path.GetFileName(file)), true);
            return () => { if (!existed && Directory.Exists(editor)) Directory.Delete(editor, true); };
        }

        /// <summary>Loads a data file and waits until the 2D view has drawn it (the drawing sets its zoom).</summary>
        public void Load(string aName)
        {
            System.Drawing.Image shown = App.Document.CncEditor.PictureBox.Image;
            App.Document.Load(Data(aName), false);
            Assert.True(Pump(() => App.Document.CncEditor.PictureBox.Image != shown, 30), aName + " was not drawn");
        }

        /// <summary>A file name aName in a new temp folder.</summary>
        public static string Temp(string aName)
        {
            string dir = Path.Combine(Path.GetTempPath(), "cncfe" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, aName);
        }

        /// <summary>A copy of a data file in a folder of its own, so that saves don't touch Data/.</summary>
        public static string Copy(string aName)
        {
            string file = Temp(aName);
            File.Copy(Data(aName), file);
            return file;
        }

        /// <summary>Runs the message loop until aDone or aSeconds.</summary>
        public static bool Pump(Func<bool> aDone, double aSeconds)
        {
            DateTime end = DateTime.Now.AddSeconds(aSeconds);
            while (!aDone() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
            return aDone();
        }

        public object Field(string aName)
        {
            return Control<object>(App, aName);
        }

        /// <summary>A menu command as its click runs it.</summary>
        public void Click(string aItem)
        {
            ((ToolStripItem)Field(aItem)).PerformClick();
            Pump(() => false, 0.3);
        }

        /// <summary>
        /// An answer for the file dialogs (Mono's open/save dialog, the preview dialog): the path is
        /// typed into the file name and Open/Save pressed; other windows get aOther, or their
        /// default button.
        /// </summary>
        public static Action<Form> Files(string aPath, Action<Form> aOther = null)
        {
            return delegate(Form form)
            {
                Button ok = Find<Button>(form, b => b.Text == "Open" || b.Text == "Save");
                if (ok != null)
                {
                    Control name = Find<Control>(ok.Parent, c => c.Parent == ok.Parent && (c is TextBox || c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown));
                    name.Text = aPath;
                    ok.PerformClick();
                }
                else if (aOther != null) aOther(form);
                else if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                else form.Close();
            };
        }

        public static T Find<T>(Control aRoot, Func<T, bool> aMatch) where T : Control
        {
            foreach (Control child in aRoot.Controls)
            {
                if (child is T && aMatch((T)child)) return (T)child;
                T found = Find(child, aMatch);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>A private control of a window, by its field name.</summary>
        public static T Control<T>(object aOwner, string aName)
        {
            return (T)aOwner.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aOwner);
        }

        public string Messages
        {
            get { return ((RichTextBox)Field("richTextBoxMessage")).Text; }
        }

        public int Vectors { get { return App.Document.CncEditor.GetVectors().GetCount(); } }
        public int Drills { get { return App.Document.CncEditor.GetDrills().GetCount(); } }

        /// <summary>
        /// The timers are stopped and the queued redraws of the 2D view run out before the window
        /// goes: a redraw queued after it is gone would fail on a pool thread.
        /// </summary>
        public void Dispose()
        {
            myWatch.Stop();
            App.Document.RunTime.Abort();
            Stop(App);
            Stop(App.CNCEditor);
            Pump(() => false, 0.5);
            App.Dispose();
            Application.DoEvents();
        }

        static void Stop(object aOwner)
        {
            foreach (FieldInfo field in aOwner.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (field.FieldType == typeof(System.Windows.Forms.Timer) && field.GetValue(aOwner) != null)
                    ((System.Windows.Forms.Timer)field.GetValue(aOwner)).Stop();
            }
        }
    }
}
