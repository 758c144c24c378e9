/*
 * Runs the main form's context-menu, toolbar and video commands. The message-box helpers marshal
 * to the UI thread, log the answer with AddTextLine and return it as a bool. The editor menu
 * handlers start tools on myCncEditor.Edit and are enabled by the dimension of the loaded vectors.
 * Other handlers toggle fullscreen, open the speed dialog and launch an external simulator. The
 * video windows are gated by a stored license key and a trial counter, and a timer reloads a
 * watched file. Forms created here are kept in fields and reused until they are disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Runtime.InteropServices;
using System.Resources;
using System.ComponentModel;
using TD.SandDock;

using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Creator.Edit;
using De.Selmerex.CncGraF.Dialog;
using De.Selmerex.CncGraF.Dialog.Info;
using De.Selmerex.CncGraF.Document;

using De.Selmerex.Editor;


using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

using De.Selmerex.Utility.Tools;
using De.Selmerex.CncGraF.Dialog.Video;
using De.Selmerex.Autoload;
using De.Selmerex.Utility.Parser;
using SeriousBit.Licensing;
using De.Selmerex.SMC4D;

namespace De.Selmerex.CncGraF
{
    public partial class CncGraFApp : System.Windows.Forms.Form, De.Selmerex.CncGraF.SMC4D.I_Runtime
    {
        #region EAS & HPGL

        /// <summary>
        /// Selects the NC language. Din66025 and Hpgl are the two concrete formats, and None means
        /// no format is set.
        /// </summary>
        public enum Language
        {
            None,
            Din66025,
            Hpgl
        }

        #endregion EAS & HPGL

        /// <summary>
        /// Always shows the Yes/No box, even when message boxes are disabled in the settings.
        /// Invoke is synchronous, so the box is closed and res is assigned before the result is
        /// tested. Callers on a worker thread can therefore use this safely.
        /// </summary>
        public bool ShowYesNoAndIgnoreDisableMessageBoxes(string aValue, int aValueInd, MessageBoxIcon aMessageBoxIcon, MessageBoxDefaultButton aButton)
        {
            string MessageString = myDocument.GetResourceString(aValue);
            DialogResult res = DialogResult.No;
            if (aButton == MessageBoxDefaultButton.Button1)
            {
                res = DialogResult.Yes;
            }

            this.Invoke(new System.Windows.Forms.MethodInvoker(
             delegate()
                {
                    res = MessageBox.Show(this, MessageString, "NC-EAS(Y)", MessageBoxButtons.YesNo, aMessageBoxIcon, aButton);
                })
                );

            if (res == DialogResult.Yes)
            {
                // The logged line is "(index)- text( answer )". For example, aValueInd 162 with
                // text "Delete?" answered Yes logs " (162)- Delete?( Yes )".
                AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + MessageString + "( " + DialogResult.Yes.ToString() + " )");
                return true;
            }

            AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + MessageString + "( " + DialogResult.No.ToString() + " )");
            return false;
        }

        /// //disable message boxes possible
        public bool ShowYesNo(string aValue, int aValueInd, MessageBoxIcon aMessageBoxIcon, MessageBoxDefaultButton aButton, bool aDisableMessageBoxes)
        {
            string MessageString = myDocument.GetResourceString(aValue);
            DialogResult res = DialogResult.No;
            if (aButton == MessageBoxDefaultButton.Button1)
            {
                res = DialogResult.Yes;
            }

            if (!aDisableMessageBoxes)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    delegate()
                        {
                            res = MessageBox.Show(this, MessageString, "NC-EAS(Y)", MessageBoxButtons.YesNo, aMessageBoxIcon, aButton);
                        })
                        );
            }

            if (res == DialogResult.Yes)
            {
                AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + MessageString + "( " + DialogResult.Yes.ToString() + " )");
                return true;
            }

            AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + MessageString + "( " + DialogResult.No.ToString() + " )");
            return false;
        }

        /// <summary>
        /// Works like ShowYesNo, but the disable flag comes from
        /// Settings.ExternStartSignals.DisableMessageBoxes rather than a parameter. When disabled,
        /// the result is the default button: Button1 gives OK and true, any other button gives
        /// Cancel and false.
        /// </summary>
        public bool ShowOKCancel(string aValue, int aValueInd, MessageBoxIcon aMessageBoxIcon, MessageBoxDefaultButton aButton)
        {
            string MessageString = myDocument.GetResourceString(aValue);
            DialogResult res = DialogResult.Cancel;
            if (aButton == MessageBoxDefaultButton.Button1)
            {
                res = DialogResult.OK;
            }

            if (!myDocument.Settings.ExternStartSignals.DisableMessageBoxes)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    delegate()
                        {
                            res = MessageBox.Show(this, MessageString, "NC-EAS(Y)", MessageBoxButtons.OKCancel, aMessageBoxIcon, aButton);
                        })
                        );
            }

            if (res == DialogResult.OK)
            {
                AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + MessageString + "( " + DialogResult.OK.ToString() + " )");
                return true;
            }

            AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + MessageString + "( " + DialogResult.Cancel.ToString() + " )");
            return false;
        }

        private void routePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the property view only while the editor still exists; a disposed editor is
            // skipped without a message.
            if (!myDocument.CncEditor.IsDisposed)
            {
                this.ViewProperty();
            }
        }

        private void radiusSetAsDrillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myRadiusCorrectionSelected.SetRadiusCorrectionAsDrill();
        }

        private void radiusSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myRadiusCorrectionSelected.Set();
        }

        private void radiusDelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // DelAllSelected returning false shows message 162 instead of deleting; a true result
            // needs no feedback.
            if (!myDocument.CncEditor.Edit.Del.DelAllSelected(true))
            {
                this.ShowOK("cncGraF_162", 162, MessageBoxIcon.Asterisk);
            }
        }

        private void contextMenuStripEditor_Opening(object sender, CancelEventArgs e)
        {
            // Item states are only recalculated while no run is in progress. During a run, the
            // menu keeps whatever states it had last.
            if (!myDocument.RunTime.IsRun())
            {
                InitContexmenu();
            }
        }

        private void InitContexmenu()
        {
            // The twelve route-editing items are enabled only when the vectors are 2D or of
            // unknown dimension; any other dimension disables all of them and returns early. Start
            // points and the thread item are not part of this set and stay as they are.
            if ((myDocument.CncEditor.GetVectors().GetDimension() != Dimension.Level2D) && (myDocument.CncEditor.GetVectors().GetDimension() != Dimension.Unknown))
            {
                this.routePropertiesToolStripMenuItem.Enabled = false;
                this.radiusSetToolStripMenuItem.Enabled = false;
                this.radiusSetAsDrillToolStripMenuItem.Enabled = false;
                this.radiusDelToolStripMenuItem.Enabled = false;
                this.setsequenceToolStripMenuItem.Enabled = false;
                this.polylineBevoreToolStripMenuItem.Enabled = false;
                this.polylineAtStartToolStripMenuItem.Enabled = false;
                this.polylineAtEndToolStripMenuItem.Enabled = false;
                this.showSequenceToolStripMenuItem.Enabled = false;
                this.setbridgeToolStripMenuItem.Enabled = false;
                this.drillpointsconverterToolStripMenuItem.Enabled = false;
                this.eintauchenUndHerausstechenToolStripMenuItem.Enabled = false;
                return;
            }

            this.routePropertiesToolStripMenuItem.Enabled = true;
            this.radiusSetToolStripMenuItem.Enabled = true;
            this.radiusSetAsDrillToolStripMenuItem.Enabled = true;
            this.radiusDelToolStripMenuItem.Enabled = true;
            this.setsequenceToolStripMenuItem.Enabled = true;
            this.polylineBevoreToolStripMenuItem.Enabled = true;
            this.polylineAtStartToolStripMenuItem.Enabled = true;
            this.polylineAtEndToolStripMenuItem.Enabled = true;
            this.showSequenceToolStripMenuItem.Enabled = true;
            this.setbridgeToolStripMenuItem.Enabled = true;
            this.drillpointsconverterToolStripMenuItem.Enabled = true;
            this.eintauchenUndHerausstechenToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// When DisableSelector reports true, the selection dialog is shown again for the current
        /// SelectedMode and the view is redrawn. The sequencing handlers call this before starting
        /// their own tool.
        /// </summary>
        private void DisableSelect()
        {
            if (this.myDocument.CncEditor.Edit.SelectorRectPreparer.DisableSelector())
            {
                this.SelectDialog(this.myDocument.CncEditor.Edit.SelectorRectPreparer.SelectedMode);
                this.myDocument.CncEditor.View.Redraw();
            }
        }
        private void setbridgeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.myCncEditor.Edit.Bridge.Start();
        }

        private void startpointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.myCncEditor.Edit.StartPoint.Start();
        }


        private void setsequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableSelect();
            this.myCncEditor.Edit.WorkSequencing.Start();
        }

        private void groupBevoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableSelect();
            // The three resource strings are handed to the polyline sequencing tool as its texts.
            this.myCncEditor.Edit.WorkPolySequencing.Start(
                this.myDocument.GetResourceString("cncGraF_145"),
                this.myDocument.GetResourceString("cncGraF_146"),
                this.myDocument.GetResourceString("cncGraF_147"));
        }

        private void polylineAtStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableSelect();
            // The trailing flag selects the polyline end: true here for the start, false in the
            // "at end" handler below.
            this.myCncEditor.Edit.WorkPolyStartEndSequencing.Start(
                this.myDocument.GetResourceString("cncGraF_148"),
                this.myDocument.GetResourceString("cncGraF_149"),
                this.myDocument.GetResourceString("cncGraF_150"),
                true);

        }

        private void polylineAtEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableSelect();
            this.myCncEditor.Edit.WorkPolyStartEndSequencing.Start(
                this.myDocument.GetResourceString("cncGraF_151"),
                this.myDocument.GetResourceString("cncGraF_152"),
                this.myDocument.GetResourceString("cncGraF_153"),
                false);

        }

        private void showWorkSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.myCncEditor.Edit.ShowWorkSequencing.Start();
        }

        private void eintauchenUndHerausstechenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the arc setting from the DIN file-type properties. The tool's dialog is then
            // registered as owned by the main form, so Windows Forms keeps it above the form and
            // minimizes it with it.
            this.myCncEditor.Edit.SetInOut.Start(this.myDocument.Settings.FileType.DinProperties.ArcSolution);
            this.AddOwnedForm(this.myCncEditor.Edit.SetInOut.DlgSetInOut);
        }

        private void threadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.myThreadSelected.Set();
        }
        /// <summary>
        /// statusStripBottom.Visible serves as the mode flag: after toggling it, true means normal
        /// mode and false means fullscreen. Every other bar, the border style and the docking
        /// windows follow this flag. A please-wait dialog stays open until the switch is done.
        /// </summary>
        private void FullscreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DlgPleaseWait w = new DlgPleaseWait();
            w.Show(this);

            statusStripBottom.Visible = !statusStripBottom.Visible;

            this.menuStrip.Visible = statusStripBottom.Visible;
            this.toolStripTop.Visible = statusStripBottom.Visible;
            this.statusStripAbs.Visible = statusStripBottom.Visible;
            this.statusStripRel.Visible = statusStripBottom.Visible;

            if (statusStripBottom.Visible)
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            }
            else
            {
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            }

            OpenDockingWindows(statusStripBottom.Visible);

            if (statusStripBottom.Visible)
            {
                // Returning to normal mode reopens the manual-move window collapsed. It also
                // forces every toolbar and coordinate option back to checked and saves them to the
                // settings. The saved toolstrip layouts are then reapplied.
                dockableWindowManualMove.OpenDocked(TD.SandDock.WindowOpenMethod.OnScreenActivate);
                dockableWindowManualMove.Collapsed = true;
                myDocument.Settings.Toolbox.ViewHorIcons = this.horizontalIconsToolStripMenuItem.Checked = true;

                myDocument.Settings.Toolbox.View2DVerIcons = this.verticalIconsToolStripMenuItem.Checked = true;
                myDocument.Settings.Toolbox.View3DVerIcons = this.vertical3DIconsToolStripMenuItem.Checked = true;

                myDocument.Settings.Toolbox.ViewAbsCoordinates = this.absoluteCoordinatesToolStripMenuItem.Checked = true;
                myDocument.Settings.Toolbox.ViewRelCoordinates = this.relativeCoordinatesToolStripMenuItem.Checked = true;

                myDocument.Settings.AdjustToolStrip.SetAdjustToolStrip(this.toolStripTop, "toolStripSeparatorH");
                myDocument.Settings.AdjustToolStrip3DSettings.SetAdjustToolStrip(this.toolStrip3DView,"toolStripSeparatorV3D");
            }
            else
            {
                dockableWindowManualMove.Close();
            }


            // The vertical 2D and 3D toolstrips follow the mode in both directions, and their
            // state is written to the settings. In fullscreen they are hidden and saved as off.
            verticalIconsToolStripMenuItem.Checked = statusStripBottom.Visible;
            toolStrip2DView.Visible = verticalIconsToolStripMenuItem.Checked;
            myDocument.Settings.Toolbox.View2DVerIcons = verticalIconsToolStripMenuItem.Checked;

            vertical3DIconsToolStripMenuItem.Checked = statusStripBottom.Visible;
            toolStrip3DView.Visible = vertical3DIconsToolStripMenuItem.Checked;
            myDocument.Settings.Toolbox.View3DVerIcons = vertical3DIconsToolStripMenuItem.Checked;

            myDocument.CncEditor.View.Redraw();
            // The form is maximized in both modes.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Refresh();
            w.Close();
        }

        private void toolStripButtonChangeTact_Click(object sender, EventArgs e)
        {
            ShowTactDialog();
        }

        /// <summary>
        /// Keeps a single speed dialog. If one is already open, nothing happens, not even
        /// activation. Its position comes from Settings.Poti.Location, and DlgSpeed_LocationChanged
        /// writes each move back there.
        /// </summary>
        public void ShowTactDialog()
        {
            if (myDlgSpeed == null || myDlgSpeed.IsDisposed)
            {

                myDlgSpeed = new DlgSpeed(this);
                myDlgSpeed.LocationChanged += new EventHandler(this.DlgSpeed_LocationChanged);
                myDlgSpeed.Disposed += new EventHandler(this.DlgSpeed_Disposed);
                myDlgSpeed.Location = myDocument.Settings.Poti.Location;
                myDlgSpeed.Show(this);
            }
        }

        public void SetSpeedMove(float aSpeed, ToolProperty aToolProperty)
        {
            // A speed of -1 is ignored, and so is any call made while the dialog is closed or
            // disposed.
            if (aSpeed != -1 && myDlgSpeed != null && !myDlgSpeed.IsDisposed)
            {
                myDlgSpeed.Speed(aSpeed, aToolProperty);
            }
        }

        private void DlgSpeed_Disposed(object sender, EventArgs e)
        {
            // Returns focus to the main form when the speed dialog goes away; the field is left
            // set and is tested with IsDisposed on reuse.
            this.Focus();
        }

        private void DlgSpeed_LocationChanged(object sender, EventArgs e)
        {
            myDocument.Settings.Poti.Location = new System.Drawing.Point(myDlgSpeed.Location.X, myDlgSpeed.Location.Y);
        }
        #region easy3dsim
        private void toolStripButtonEasy3DSim_Click(object sender, EventArgs e)
        {
            // Any exception, such as a failed registry read or Process.Start, is swallowed, so the
            // button then does nothing.
            try
            {
                Registry myRegistry = new Registry();

                string Easy3dSimPath = myRegistry.ReadSubKey_Software(@"SOFTWARE\Selmerex\Easy3dSim", "AppDir");

                // The simulator starts only when the registry gives an install directory that
                // contains cncs.exe. Otherwise the user is offered the installer from the
                // application's startup directory.
                if (Easy3dSimPath != null && File.Exists(Easy3dSimPath + "\\cncs.exe"))
                {
                    // With the connector enabled, a fixed ASCII string is encrypted with the
                    // Crypto class. The result, turned into a string by ByteArray.GetString,
                    // becomes the simulator's command-line argument. Without the connector, the
                    // simulator starts with no argument.
                    if (myDocument.Connector.Enabled)
                    {
                        byte[] src2 = Encoding.ASCII.GetBytes("<EASY3DSIM_PASSWORD>");
                        byte[] Salt = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                        byte[] IV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                        De.Selmerex.SMC4D.License.Crypto myAESCrypto = new De.Selmerex.SMC4D.License.Crypto();

                        byte[] outBuffer = myAESCrypto.Encrypting(src2, Salt, IV);

                        Process.Start(Easy3dSimPath + "\\cncs.exe", ByteArray.GetString(outBuffer, 0, outBuffer.Length));

                        byte[] b2 = ByteArray.StringToByteArray("<EASY3DSIM_PASSWORD>");
                    }
                    else
                    {
                        Process.Start(Easy3dSimPath + "\\cncs.exe");
                    }
                }
                else
                {
                    // Cancel is the default button here. If message boxes are disabled,
                    // ShowOKCancel returns false and the installer is not started.
                    if (this.ShowOKCancel("cncGraF_183", 183, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        Process.Start(Application.StartupPath + "\\easy3dsim.exe");
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Video
        private void toolStripMenuItemVideo_Click(object sender, EventArgs e)
        {
            // Keeps a single calibration window. A second click selects the existing window
            // instead of creating another one.
            if (myXtraFormVideo == null || myXtraFormVideo.IsDisposed)
            {
                myXtraFormVideo = new XtraFormVideoCalibration(this);
                myXtraFormVideo.Disposed += new EventHandler(myXtraFormVideo_Disposed);
                AddOwnedForm(myXtraFormVideo);
                myXtraFormVideo.Show(this);
            }
            else
            {
                myXtraFormVideo.Select();
            }
        }

        void myXtraFormVideo_Disposed(object sender, EventArgs e)
        {
            // Clearing the field lets the next menu click create a fresh calibration window.
            myXtraFormVideo = null;
            this.Focus();
        }

        private void toolStripMenuItemVideoCorrection_Click(object sender, EventArgs e)
        {
            // Owner is filled from myManager.GetInfo only for a non-empty stored key; otherwise it
            // stays empty.
            string Owner = "";
            TimeBomb myTimeBomb = new TimeBomb(30, new System.Guid(C_VideoMarker_Guid));
            myTimeBomb.Update();
            string MessageString;
            Registry myRegistry = new Registry();
            string LicenseKey = myRegistry.ReadSubKey_Software(C_RegistrySubKey, C_VideoMarkingSystemRegistrySubKey);

            if (LicenseKey != null && LicenseKey.Length > 0)
            {
                Owner = myManager.GetInfo(LicenseKey);
            }

            // An invalid key with no trial days left, or with IsHacked set, ends here with the
            // "incorrect" message and no window.
            if (!myManager.IsValid(LicenseKey))
            {
                if (myTimeBomb.DaysLeft <= 0 || myTimeBomb.IsHacked)
                {
                    MessageString = "The Video Marking System license is incorrect!";
                    this.ShowOK(MessageString, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Still without a valid key but with days left, an expired trial ends with the "not
            // found" message. Otherwise the remaining days are shown and the window still opens;
            // for example, 12 days left puts 12 into the %1 placeholder. A valid key skips both
            // checks.
            if (!myManager.IsValid(LicenseKey))
            {
                if (myTimeBomb.DaysLeft > 0 || myTimeBomb.IsHacked)
                {
                    if (myTimeBomb.IsExpired)
                    {
                        MessageString = "No Video Marking System license found!";
                        this.ShowOK(MessageString, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        LicenseKey = StringInsert.Get("The Video Marking System license will expire in days of %1!", myTimeBomb.DaysLeft.ToString());
                        this.ShowOK(LicenseKey, MessageBoxIcon.Asterisk);
                    }
                }
            }

            // Reuses an open marker window. AddOwnedForm gives it the main form as owner, even
            // though Show is called without one.
            if (myXtraFormVideoMarker == null || myXtraFormVideoMarker.IsDisposed)
            {
                myXtraFormVideoMarker = new XtraFormVideoMarker(this, LicenseKey, Owner);
                AddOwnedForm(myXtraFormVideoMarker);
                myXtraFormVideoMarker.Show();
            }
            else
            {
                myXtraFormVideoMarker.Select();
            }
        }



        private void videoMarkerRegistrierungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The registration dialog is modal. Only a key that myManager accepts is written to
            // the registry; anything else is dropped.
            DlgVideoMarkerLicense myDlgVideoMarkerLicense = new DlgVideoMarkerLicense();
            myDlgVideoMarkerLicense.ShowDialog();

            if (myManager.IsValid(myDlgVideoMarkerLicense.LicenseKey))
            {
                Registry myRegistry = new Registry();
                myRegistry.SetValue(C_RegistrySubKey, C_VideoMarkingSystemRegistrySubKey, myDlgVideoMarkerLicense.LicenseKey);
            }
            // Runs in every case, so the trial counter is updated whenever the stored key is still
            // invalid after registration.
            License();
        }
        #endregion
        #region License
        /// <summary>
        /// Reads the stored video marker key. If myManager rejects it, the trial counter for the
        /// same GUID the marker handler uses is created and updated; a valid key leaves the counter
        /// alone.
        /// </summary>
        private void License()
        {
            Registry myRegistry = new Registry();
            string LicenseKey = myRegistry.ReadSubKey_Software(C_RegistrySubKey, C_VideoMarkingSystemRegistrySubKey);

            if (!myManager.IsValid(LicenseKey))
            {
                TimeBomb myTimeBomb = new TimeBomb(30, new System.Guid(C_VideoMarker_Guid));
                myTimeBomb.Update();
            }
        }
        #endregion License

        #region Close

        /// <summary>
        /// Closes whichever video windows have been created. The calibration field is then cleared
        /// by its Disposed handler, while the marker field keeps its reference and is tested with
        /// IsDisposed on the next click.
        /// </summary>
        private void CloseVideo()
        {
            if (myXtraFormVideo != null)
            {
                myXtraFormVideo.Close();
            }
            if (myXtraFormVideoMarker != null)
            {
                myXtraFormVideoMarker.Close();
            }
        }
        #endregion Close

        private void timerAutoFileLoad_Tick(object sender, EventArgs e)
        {
            // Nothing happens unless auto file load is switched on in the settings; the timer
            // keeps ticking either way.
            if (myDocument.Settings.AutoFileLoadSettings.On)
            {
                if (myAutoFileLoad.FileChanged)
                {
                    // The user is told about the changed file first, using resource text
                    // cncGraF_188 and index 207, with the file name inserted.
                    this.ShowOK("cncGraF_188", 207, new string[1] { myAutoFileLoad.File}, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // The filter is built from the configured file type; for example, "nc" gives
                    // "*.nc". The watcher is restarted after the load so later changes are
                    // detected again.
                    myDocument.Load(myAutoFileLoad.File, "*." + myDocument.Settings.AutoFileLoadSettings.FileType, true, true, false);
                    myAutoFileLoad.Start();
                }
            }
        }
    }
}
