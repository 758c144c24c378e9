using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.SMC4D.Settings;
using Xunit;

namespace CncGraF.Tests.CncMove
{
    /// <summary>
    /// The main window against the controller stand-in (usb1.dll, libusb1.so beside the tests):
    /// settings as a first start gives them, with message boxes of the job off, the job allowed
    /// without reference, and reference directions matching the stand-in's switches at 0.
    /// </summary>
    public sealed class MoveTestApp : IDisposable
    {
        public readonly CncGraFApp App;

        /// <summary>
        /// Called by each test first: no run left, nothing closed yet.
        /// </summary>
        public void Reset()
        {
            App.Document.RunTime.Abort();
            Assert.True(Pump(Idle, 10));
            Closed = "";
            Allowed = null;
            OnDialog = null;
        }

        public MoveTestApp()
        {
            // The settings folders, as the program's start makes them.
            string config = new De.Selmerex.CncGraF.ApplicationConfiguration.C_cncGraF().ConfigDirectory;
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(config, "machine"));
            GeneralSettings settings = new GeneralSettings();
            settings.CultureName = "en-GB";
            settings.ExternStartSignals.DisableMessageBoxes = true;
            settings.Check.StartReference = false;
            settings.ManualMove.Speed1.XY = 20;
            foreach (SMCAxis axis in new[] { settings.SMC.AxisX, settings.SMC.AxisY, settings.SMC.AxisZ, settings.SMC.AxisA })
            {
                axis.DriveDirectionInvert = false;
                axis.ReferenceDriveDirectionInvert = false;
                axis.ReferenceSpeed = 100;
            }
            settings.SMC.AxisZ.ReferenceDriveDirectionInvert = true;
            // Message boxes (e.g. of files the test run lacks) are closed after a second.
            myCloser = new System.Windows.Forms.Timer { Interval = 1000 };
            myCloser.Tick += delegate { CloseDialogs(); };
            myCloser.Start();
            App = new CncGraFApp(De.Selmerex.CncGraF.Entries.Entry.Get(), new string[0], settings);
            App.Show();
            Assert.True(Pump(() => App.Document.Connector.Enabled, 20), "controller not connected");
        }

        /// <summary>
        /// Runs the message loop until aDone or aSeconds have passed; gives aDone at the end.
        /// </summary>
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

        readonly System.Windows.Forms.Timer myCloser;

        /// <summary>
        /// Windows of this type are left open by the closer until Deadline (a dialog that closes
        /// itself at the end of its run).
        /// </summary>
        public Type Allowed;
        public DateTime Deadline;

        /// <summary>
        /// Called once for a window of type Allowed when it has opened (fills and clicks a dialog).
        /// </summary>
        public Action<Form> OnDialog;
        readonly System.Collections.ArrayList myHandled = new System.Collections.ArrayList();

        /// <summary>
        /// Titles of the windows the closer has closed.
        /// </summary>
        public string Closed = "";

        void CloseDialogs()
        {
            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
            {
                if (form.GetType() == Allowed && OnDialog != null && form.Visible && !myHandled.Contains(form))
                {
                    myHandled.Add(form);
                    OnDialog(form);
                }
                if (form is CncGraFApp || (form.GetType() == Allowed && DateTime.Now < Deadline) || CncFileEdit.FileEditApp.Busy(form))
                    continue;
                Closed += form.Text + ";";
                form.Close();
            }
        }

        public object Field(string aName)
        {
            return typeof(CncGraFApp).GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(App);
        }

        public void Call(string aName, params object[] aArgs)
        {
            typeof(CncGraFApp).GetMethod(aName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(App, aArgs);
        }

        /// <summary>
        /// Clicks the button of that name on aForm.
        /// </summary>
        public static void Click(Form aForm, string aButton)
        {
            ((Button)aForm.Controls.Find(aButton, true)[0]).PerformClick();
        }

        public string Messages
        {
            get { return ((RichTextBox)Field("richTextBoxMessage")).Text; }
        }

        public bool Idle()
        {
            return !App.Document.RunTime.IsRun();
        }

        /// <summary>
        /// The window's timers stop first: the status timer queues redraws of the view, which must
        /// have run before the window goes.
        /// </summary>
        public void Dispose()
        {
            myCloser.Stop();
            App.Document.RunTime.Abort();
            foreach (FieldInfo field in typeof(CncGraFApp).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (field.FieldType == typeof(System.Windows.Forms.Timer))
                    ((System.Windows.Forms.Timer)field.GetValue(App)).Stop();
            Pump(() => false, 1);
            App.Dispose();
            Application.DoEvents();
        }
    }
}
