/*
 * Drives three licence-guarded commands of the main window through FileEditApp and checks that
 * each refuses: PhotoVec registration with a file of sixteen bytes, export of a drawing marked as
 * PhotoVec data, and a video marker key. Each test clicks a menu item by its field name, answers
 * the windows it opens through the Answer delegate, and then reads the dialog titles and the
 * message pane that FileEditApp collects. The two PhotoVec tests first pump the message loop until
 * the connector is enabled, before they touch the controller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.CncFileEdit
{
    /// <summary>
    /// The licence checks behind Help, video marker and PhotoVec export refuse: no key or licence
    /// file made here passes, and what they guard is not reached.
    /// </summary>
    public class HelpLicenceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh main window, which
        /// Dispose releases.
        /// </summary>
        readonly FileEditApp myTest = new FileEditApp();

        public void Dispose()
        {
            myTest.Dispose();
        }

        [Fact]
        public void PhotoVecRegistrationRefusesAFileThatIsNoLicenceAndWritesNothing()
        {
            Assert.True(FileEditApp.Pump(() => myTest.App.Document.Connector.Enabled, 30), "controller not connected");
            string file = FileEditApp.Temp("photovec.lic");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 });
            // The controller ID is read before the dialog and compared after it, so any write by
            // the registration would show as a changed ID.
            byte[] id = myTest.App.Document.Connector.Get().ReadID();
            // Handles every window the click opens: the registration dialog gets the file path and
            // OK, and any other window is closed so that the click returns.
            myTest.Answer = delegate(Form form)
            {
                if (form is De.Selmerex.SMC4D.Dialogs.DlgRegPhotoVec)
                {
                    FileEditApp.Control<System.Windows.Forms.TextBox>(form, "textBoxFile").Text = file;
                    form.AcceptButton.PerformClick();
                }
                else form.Close();
            };
            myTest.Click("regPhotoVecToolStripMenuItem");

            Assert.Contains(myTest.Dialogs, d => d.StartsWith("DlgRegPhotoVec"));
            Assert.Equal(id, myTest.App.Document.Connector.Get().ReadID());
            Assert.DoesNotContain("(129)", myTest.Messages);
            Assert.DoesNotContain("(130)", myTest.Messages);
        }

        [Fact]
        public void ExportOfAPhotoVectorisedDrawingIsRefusedWithoutCopies()
        {
            Assert.True(FileEditApp.Pump(() => myTest.App.Document.Connector.Enabled, 30), "controller not connected");
            myTest.App.Document.Load(FileEditApp.Data("square_circle.plt"), false);
            // Marks the loaded drawing's vectors as PhotoVec data before the export, which must
            // then stop at message 154 without opening a save dialog.
            myTest.App.Document.CncEditor.GetVectors().DataFrom = DataFrom.PhotoVec;
            myTest.Click("exportToolStripMenuItem");

            Assert.Contains("(154)", myTest.Messages);
            Assert.DoesNotContain(myTest.Dialogs, d => d.Contains("Save"));
        }

        [Fact]
        public void VideoMarkerKeyIsRefusedAndTheExpiredTrialKeepsTheMarkerWindowShut()
        {
            myTest.Answer = delegate(Form form)
            {
                if (form is De.Selmerex.CncGraF.Dialog.Info.DlgVideoMarkerLicense)
                    FileEditApp.Control<Control>(form, "memoEditText").Text = "1234-5678-9ABC-DEF0";
                // A window without an accept button is closed instead, so that no dialog stays
                // open and blocks the click.
                if (form.AcceptButton != null) form.AcceptButton.PerformClick(); else form.Close();
            };
            myTest.Click("videoMarkerRegistrierungToolStripMenuItem");
            Assert.Contains(myTest.Dialogs, d => d.StartsWith("DlgVideoMarkerLicense"));
            // A null from the registry read counts as empty, so the check holds whether the value
            // is absent or stored empty.
            Assert.Equal("", new De.Selmerex.Utility.Tools.Registry().ReadSubKey_Software(De.Selmerex.CncGraF.CncGraFApp.C_RegistrySubKey, "Video Marking System") ?? "");

            // With no key stored, video correction must report the licence message, and no marker
            // window may be among the open forms.
            myTest.Click("toolStripMenuItemVideoCorrection");
            Assert.Contains("The Video Marking System license is incorrect!", myTest.Messages);
            foreach (Form form in Application.OpenForms)
                Assert.IsNotType<De.Selmerex.CncGraF.Dialog.Video.XtraFormVideoMarker>(form);
        }
    }
}
