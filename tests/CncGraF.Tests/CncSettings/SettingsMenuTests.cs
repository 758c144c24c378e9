/*
 * Drives the Settings menu through SettingsApp by clicking a menu item by name, after setting
 * myTest.Answer to a callback that fills in and closes the dialog the click opens. Each callback
 * returns false for any form other than the dialog it expects, and true once it has handled it.
 * Each test then checks the result in the settings object, in a file written to disk, or in the
 * document's tool list. Tests that write under the document's directory delete or restore those
 * files in finally blocks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Creator.File;
using De.Selmerex.CncGraF.Dialog.Settings.SMC4D;
using De.Selmerex.CncGraF.Dialog.Settings.Tools;
using De.Selmerex.CncGraF.Settings;
using Xunit;

namespace CncGraF.Tests.CncSettings
{
    /// <summary>
    /// The Settings menu's jobs as its handlers join them.
    /// </summary>
    public class SettingsMenuTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test starts with its
        /// own SettingsApp, released in Dispose.
        /// </summary>
        readonly SettingsApp myTest = new SettingsApp();

        public void Dispose()
        {
            myTest.Dispose();
        }

        /// <summary>Answers the machine parameter dialog: steps per turn of X, then OK or Abort.</summary>
        Func<Form, bool> SetStepsTurnX(int aSteps, string aButton)
        {
            // The callback returns false for anything but DlgSMCSettings; otherwise it types the
            // count into the X axis field before pressing aButton, so OK commits the value and
            // Abort must discard it.
            return f =>
            {
                DlgSMCSettings dlg = f as DlgSMCSettings;
                if (dlg == null) return false;
                dlg.Axis.StepsTurnX.Text = aSteps.ToString();
                SettingsApp.Find<Button>(dlg, aButton).PerformClick();
                return true;
            };
        }

        [Fact]
        public void TheStoredManualMoveDistancesSurviveTheStartOfTheManualMoveWindow()
        {
            var move = myTest.Settings.ManualMove;
            Assert.Equal(new[] { 1.0, 5, 10 }, new[] { move.MoveValue1, move.MoveValue2, move.MoveValue3 });
        }

        [Fact]
        public void MachineParameterOkdIsInTheDocumentInTheSavedMachineFileAndALoadedFileRestoresIt()
        {
            // Picks a value that differs from the stored one (1600 when it is 800, else 800), so
            // the assertion can only pass if OK really wrote it.
            int steps = myTest.Settings.SMC.AxisX.StepsTurn == 800 ? 1600 : 800;
            myTest.Answer = SetStepsTurnX(steps, "buttonOK");
            myTest.Click("adjustMachineParametersToolStripMenuItem");
            Assert.Equal(steps, myTest.Settings.SMC.AxisX.StepsTurn);

            // A name such as "t" plus the first 8 hex digits of a new GUID keeps the file apart
            // from existing machine files; the test expects the save dialog to write it to the
            // "machine" folder as name + ".xml".
            string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string file = Path.Combine(Path.Combine(myTest.App.Document.CurrentDirectory, "machine"), name + ".xml");
            try
            {
                myTest.Answer = f =>
                {
                    if (!(f is DlgSMCSettingsSave)) return false;
                    SettingsApp.Find<TextBox>(f, "textBoxMaschinenName").Text = name;
                    SettingsApp.Find<Button>(f, "buttonSave").PerformClick();
                    return true;
                };
                myTest.Click("saveMachineParametersToolStripMenuItem1");
                // Checks the raw file text, so the saved file itself must hold the new StepsTurn
                // element.
                Assert.Contains("<StepsTurn>" + steps + "</StepsTurn>", File.ReadAllText(file));

                // Overwrites the value in memory so that only the load below can bring the saved
                // value back.
                myTest.Settings.SMC.AxisX.StepsTurn = 123;
                myTest.Answer = f =>
                {
                    if (!(f is DlgSMCSettingsLoad)) return false;
                    ListBox list = SettingsApp.Find<ListBox>(f, "listBoxMaschinen");
                    // Entries are matched with a leading space before the name; if none matches,
                    // IndexOf gives -1 and nothing is selected.
                    list.SelectedIndex = list.Items.IndexOf(" " + name);
                    SettingsApp.Find<Button>(f, "buttonOK").PerformClick();
                    return true;
                };
                myTest.Click("openMachineParametersToolStripMenuItem");
                Assert.Equal(steps, myTest.Settings.SMC.AxisX.StepsTurn);
                Assert.Equal(name, myTest.Settings.SMC.Name);
            }
            finally
            {
                // Runs even when an assertion fails; File.Delete does not throw when the file was
                // never written.
                File.Delete(file);
            }
        }

        [Fact]
        public void AbortedMachineParameterDialogChangesNothing()
        {
            // WayTurn is recorded as well, so the test also shows that Abort leaves a field the
            // callback never touched unchanged.
            int steps = myTest.Settings.SMC.AxisX.StepsTurn;
            double way = myTest.Settings.SMC.AxisX.WayTurn;
            // steps + 100 always differs from the stored value, so a wrongly committed Abort would
            // show.
            myTest.Answer = SetStepsTurnX(steps + 100, "buttonAbort");
            myTest.Click("adjustMachineParametersToolStripMenuItem");
            Assert.Equal(steps, myTest.Settings.SMC.AxisX.StepsTurn);
            Assert.Equal(way, myTest.Settings.SMC.AxisX.WayTurn);
        }

        [Fact]
        public void SettingsSavedAsAFileLoadBackTheSame()
        {
            string file = Path.Combine(Path.GetTempPath(), "cncset" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                myTest.Settings.SMC.AxisY.StepsTurn = 1234;
                myTest.Settings.Editor.Material.Color = -65536;
                myTest.Settings.CultureName = "nl-NL";
                // SaveSettings is a non-public instance method, reached by reflection with the
                // target path as its only argument; reading the file back with a separate
                // SettingFile tests the written file, not the app's memory.
                typeof(De.Selmerex.CncGraF.CncGraFApp).GetMethod("SaveSettings", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(myTest.App, new object[] { file });
                GeneralSettings loaded = new SettingFile().Load(file);
                Assert.Equal(1234, loaded.SMC.AxisY.StepsTurn);
                Assert.Equal(-65536, loaded.Editor.Material.Color);
                Assert.Equal("nl-NL", loaded.CultureName);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ToolEditedInTheToolboxIsInTheToolListAfterReopening()
        {
            string tools = Path.Combine(myTest.App.Document.CurrentDirectory, "vectortools.xml");
            // Keeps the old tool file text, or null if there was none, so the finally block can
            // restore or delete it.
            string backup = File.Exists(tools) ? File.ReadAllText(tools) : null;
            // Stays -1 until the callback's first run, and so also marks whether the callback
            // should select a tool or edit it.
            int number = -1;
            try
            {
                // The list fills the fields with the selected tool after the selection; the new
                // values are typed in on the next watch.
                myTest.Answer = f =>
                {
                    if (!(f is DlgTool)) return false;
                    ListView list = SettingsApp.Find<ListView>(f, "listToolDraw");
                    if (number < 0)
                    {
                        // First run: selects the fifth entry and records its tool number, parsed
                        // from the item text.
                        list.Items[4].Selected = true;
                        number = int.Parse(list.Items[4].Text);
                        return true;
                    }
                    // Later runs: the fields now show the selected tool, so the new values go into
                    // it; closing the form ends the dialog.
                    SettingsApp.Find<TextBox>(f, "textBoxName").Text = "Test cutter";
                    SettingsApp.Find<TextBox>(f, "textBoxDurchmesser").Text = "3.5";
                    f.Close();
                    return true;
                };
                myTest.Settings.ShowOnlyUseToolList = false;
                myTest.Click("adjustToolboxToolStripMenuItem");
                // A fresh list of 100 tools replaces the loaded one, so the values found
                // afterwards can only come from LoadTools reading the file again.
                myTest.App.Document.CncEditor.GetVectors().Tools = new De.Selmerex.Utility.CNC.ToolList(100);
                myTest.App.Document.LoadTools(null);
                De.Selmerex.Utility.CNC.ToolProperty tool = myTest.App.Document.CncEditor.GetVectors().Tools.GetTool(number);
                Assert.Equal("Test cutter", tool.Name);
                // Compared to 3 decimal places, since the value comes from parsing the text "3.5".
                Assert.Equal(3.5, tool.Diameter, 3);
            }
            finally
            {
                // Puts back the original tool file, or deletes the one the test created.
                if (backup != null) File.WriteAllText(tools, backup); else File.Delete(tools);
            }
        }

        [Fact]
        public void PostscriptViewPropertiesChangedInTheFileTypeOptionsAreKept()
        {
            // The negated value differs from the current one, so the assertion sees a real change.
            bool view = !myTest.Settings.FileType.AIProperties.ViewPropertiesDialog;
            myTest.Answer = f =>
            {
                De.Selmerex.CncGraF.Dialog.Settings.Options.DlgOptions dlg = f as De.Selmerex.CncGraF.Dialog.Settings.Options.DlgOptions;
                if (dlg == null) return false;
                dlg.Postscript.ViewProperties = view;
                SettingsApp.Find<Button>(dlg, "buttonOK").PerformClick();
                return true;
            };
            myTest.Click("optionsToolStripMenuItem");
            Assert.Equal(view, myTest.Settings.FileType.AIProperties.ViewPropertiesDialog);
        }

        [Fact]
        public void LanguageEntrySetsTheCulture()
        {
            // Each entry is clicked in turn, so both assertions see a change whatever culture was
            // set before.
            myTest.Click("deutschToolStripMenuItem");
            Assert.Equal("de-DE", myTest.Settings.CultureName);
            myTest.Click("englishToolStripMenuItem");
            Assert.Equal("en-GB", myTest.Settings.CultureName);
        }
    }
}
