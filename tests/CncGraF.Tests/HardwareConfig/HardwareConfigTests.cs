/*
 * Runs the hardware configuration program and the start program through their own classes. The
 * tests cover the Test button picking a controller, Apply copying the chosen controller's files,
 * an error box for a missing source folder, saving the dialog's choices when hc.exe's Main ends,
 * and which program StartApp launches. Each test points XDG_DATA_HOME at a fresh folder, and
 * Dispose restores it and removes what the test created in the program folder. WithDialog shows a
 * dialog, runs the action and closes any other forms that appear.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HardwareConfig;
using Xunit;

namespace CncGraF.Tests.HardwareConfig
{
    /// <summary>
    /// hc.exe and StartApp.exe through their own classes. Their program folder is Application.StartupPath
    /// (the runner's folder): what a test puts there is removed again; hc.xml goes to a fresh XDG_DATA_HOME.
    /// Needs MONO_IOMAP=all and the usb stand-in built beside the tests (stubs/usb/build.sh).
    /// </summary>
    public class HardwareConfigTests : IDisposable
    {
        /// <summary>
        /// These are all the items a test may create in the program folder. Items that were there
        /// before the test are left alone on cleanup.
        /// </summary>
        static readonly string[] ourProgItems = { "smc4d-ul", "drv", "smc4d.dll", "hc.exe", "cnc.exe", "started" };
        readonly string myData = Path.Combine(Path.GetTempPath(), "hc-" + Guid.NewGuid().ToString("N"));
        readonly string myOldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        /// <summary>
        /// This is filled while the instance is built, before the test runs, so Dispose deletes
        /// only what the test added.
        /// </summary>
        readonly bool[] myExisted = Array.ConvertAll(ourProgItems, n => File.Exists(Prog(n)) || Directory.Exists(Prog(n)));

        public HardwareConfigTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", myData);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", myOldData);
            if (Directory.Exists(myData)) Directory.Delete(myData, true);
            for (int i = 0; i < ourProgItems.Length; i++)
                if (!myExisted[i])
                {
                    if (Directory.Exists(Prog(ourProgItems[i]))) Directory.Delete(Prog(ourProgItems[i]), true);
                    // File.Delete does not throw for a missing path, so every item can be tried
                    // both as a folder and as a file.
                    File.Delete(Prog(ourProgItems[i]));
                }
        }

        static string Prog(string aName) => Path.Combine(Application.StartupPath, aName);

        static T Find<T>(Form aForm, string aName) where T : Control => (T)aForm.Controls.Find(aName, true)[0];

        /// <summary>Runs aAction with the dialog shown; counts and closes the message boxes it opens.</summary>
        static int WithDialog(DlgHardwareConfig aDlg, Action aAction)
        {
            int boxes = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms[Application.OpenForms.Count - 1];   // the box opened last
                    // On each tick, any form other than the dialog that is on top is counted and
                    // closed.
                    if (f != aDlg) { boxes++; f.Close(); }
                };
                aDlg.Show();
                timer.Start();
                // The dialog is closed even if the action throws.
                try { aAction(); } finally { aDlg.Close(); }
            }
            return boxes;
        }

        [Fact]
        public void TestButtonSelectsThePresentULControllerAndNoneWhenUnplugged()
        {
            var dlg = new DlgHardwareConfig(new Config());
            var combo = Find<ComboBox>(dlg, "comboBoxHardwareList");
            var test = Find<Button>(dlg, "buttonTest");
            // usbsim.off is written only for the second click and is removed even if that click
            // throws.
            string unplug = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbsim.off");
            WithDialog(dlg, () =>
            {
                test.PerformClick();
                // With the controller found, entry 0 is selected and the button shows image 0.
                Assert.Equal(0, combo.SelectedIndex);
                Assert.Equal(0, test.ImageIndex);
                File.WriteAllText(unplug, "");
                try { test.PerformClick(); } finally { File.Delete(unplug); }
                // usb1 absent; usb2 refuses its licence, so no controller is chosen
                Assert.Equal(-1, combo.SelectedIndex);
                Assert.Equal(1, test.ImageIndex);
            });
        }

        [Fact]
        public void ApplyCopiesTheULFilesIntoTheProgramFolder()
        {
            // The source folder smc4d-ul holds a DLL and a drv subfolder. Applying entry 0 must
            // copy both into the program folder, keep the drv layout and open no box.
            Directory.CreateDirectory(Prog("smc4d-ul/drv"));
            File.WriteAllText(Prog("smc4d-ul/smc4d.dll"), "ul");
            File.WriteAllText(Prog("smc4d-ul/drv/a.sys"), "driver");
            var dlg = new DlgHardwareConfig(new Config());
            Assert.Equal(0, WithDialog(dlg, () =>
            {
                Find<ComboBox>(dlg, "comboBoxHardwareList").SelectedIndex = 0;
                Find<Button>(dlg, "buttonApply").PerformClick();
            }));
            Assert.Equal("ul", File.ReadAllText(Prog("smc4d.dll")));
            Assert.Equal("driver", File.ReadAllText(Prog("drv/a.sys")));
        }

        [Fact]
        public void MissingSourceFolderShowsTheErrorAndFails()
        {
            var config = new Config();
            var dlg = new DlgHardwareConfig(config);
            bool ok = true;
            Assert.Equal(1, WithDialog(dlg, () =>
            {
                Find<ComboBox>(dlg, "comboBoxHardwareList").SelectedIndex = 1;    // U2: no smc4d-u2 folder
                ok = dlg.CopyStart();
            }));
            Assert.False(ok);
            // The failure leaves CNCVersion empty and puts no smc4d.dll in place, and exactly one
            // box is shown.
            Assert.Equal("", config.CNCVersion);
            Assert.False(File.Exists(Prog("smc4d.dll")));
        }

        [Fact]
        public void ClosingSavesSelectionAndCheckboxWhichLoadReadsBack()
        {
            EventHandler idle = null;
            // Main runs the dialog modally. On its first idle, this handler removes itself, sets
            // both choices and closes the dialog, so Main returns and the saved Config can be
            // loaded.
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                Form dlg = Application.OpenForms[Application.OpenForms.Count - 1];
                Find<ComboBox>(dlg, "comboBoxHardwareList").SelectedIndex = 1;
                Find<CheckBox>(dlg, "checkBoxShowThisWindow").Checked = true;
                dlg.Close();
            };
            Application.Idle += idle;
            typeof(Config).Assembly.EntryPoint.Invoke(null, null);    // hc.exe's Main

            Config back = Config.Load();
            // Started is also set by the run, although the test only changed the combo box and the
            // checkbox.
            Assert.True(back.Started);
            Assert.Equal(1, back.SelectedVersion);
            Assert.True(back.ShowThisDialogBevorAppStart);
        }

        [Theory]
        [InlineData(false, false, "hc")]    // first start
        [InlineData(true, true, "hc")]      // "show this window" ticked
        [InlineData(true, false, "cnc")]    // applied in hc.exe, not ticked
        public void StartAppStartsSetupOrMainProgram(bool aApplied, bool aTicked, string aStarted)
        {
            foreach (string name in new[] { "hc", "cnc" })
            {
                // Both scripts write their own name into the file started. The assertion stops the
                // test before it could overwrite an existing program of that name.
                Assert.False(File.Exists(Prog(name + ".exe")), "the runner's folder must not be the program folder");
                File.WriteAllText(Prog(name + ".exe"), "#!/bin/sh\necho " + name + " > \"$(dirname \"$0\")/started\"\n");
                Process.Start("chmod", "+x \"" + Prog(name + ".exe") + "\"").WaitForExit();
            }
            if (aApplied)
            {
                var config = new Config();
                var dlg = new DlgHardwareConfig(config);
                // With nothing selected, CopyStart succeeds. The saved Config then records whether
                // the checkbox is ticked.
                Assert.True(dlg.CopyStart());    // nothing selected: writes the version only
                dlg.Dispose();
                config.ShowThisDialogBevorAppStart = aTicked;
                Config.Save(config);
            }
            Assembly.Load("StartApp").EntryPoint.Invoke(null, null);
            // Pump is given the condition and 30, and the test fails if no script has written to
            // started by then.
            Assert.True(CncFileEdit.FileEditApp.Pump(() => File.Exists(Prog("started")) && File.ReadAllText(Prog("started")) != "", 30), "StartApp started nothing");
            Assert.Equal(aStarted, File.ReadAllText(Prog("started")).Trim());
        }
    }
}
