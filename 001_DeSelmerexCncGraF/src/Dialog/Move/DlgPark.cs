/*
 * Shows a localized message built from a tool number and name, and lets the user set a clamping
 * device to off or closed with two radio buttons. Each newly checked button immediately writes an
 * output pin through a Switch on the document's connector. The pin and its invert flag come from
 * the auto tool change settings. OK and Abort only set the dialog result and write no pin.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move {
    public class DlgPark : System.Windows.Forms.Form {

        private De.Selmerex.SMC4D.Basics.Switch mySwitch;
        private CncGraFApp myParent;

        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.RadioButton radioButtonOff;
        private System.Windows.Forms.RadioButton radioButtonClose;
        private System.Windows.Forms.Label labelClampingDevice;
        private System.ComponentModel.Container components;

        public DlgPark(CncGraFApp aParent, byte aTxx, string aName) {

            // Both cultures are set before InitializeComponent so that ApplyResources loads the
            // texts for the configured culture name.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(aParent.Document.Settings.CultureName);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(aParent.Document.Settings.CultureName);

            InitializeComponent();
            myParent = aParent;
            // The tool number fills the resource string's first placeholder and the name fills the
            // second.
            labelText.Text = De.Selmerex.Utility.Parser.StringInsert.Get(myParent.Document.GetResourceString("cncGraF_40"), new string[] {aTxx.ToString() , aName});
		    this.Text = "NC-EAS(Y)";

            // InitializeComponent checks radioButtonClose before subscribing its handler, and
            // mySwitch is only created here, so opening the dialog writes no pin until the user
            // changes the selection.
            mySwitch = new De.Selmerex.SMC4D.Basics.Switch(myParent.Document.Connector);
        }

        /// <summary>
        /// clean up
        /// </summary>
        /// <param name="disposing">is disposing?</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

/// <summary>
/// form defined stuff
/// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPark));
            this.labelText = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.radioButtonOff = new System.Windows.Forms.RadioButton();
            this.radioButtonClose = new System.Windows.Forms.RadioButton();
            this.labelClampingDevice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.AccessibleDescription = null;
            this.labelText.AccessibleName = null;
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Font = null;
            this.labelText.Name = "labelText";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonAbort
            // 
            this.buttonAbort.AccessibleDescription = null;
            this.buttonAbort.AccessibleName = null;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.BackgroundImage = null;
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbort.Font = null;
            this.buttonAbort.Name = "buttonAbort";
            // 
            // radioButtonOff
            // 
            this.radioButtonOff.AccessibleDescription = null;
            this.radioButtonOff.AccessibleName = null;
            resources.ApplyResources(this.radioButtonOff, "radioButtonOff");
            this.radioButtonOff.BackgroundImage = null;
            this.radioButtonOff.Font = null;
            this.radioButtonOff.Name = "radioButtonOff";
            this.radioButtonOff.CheckedChanged += new System.EventHandler(this.radioButtonOff_CheckedChanged);
            // 
            // radioButtonClose
            // 
            this.radioButtonClose.AccessibleDescription = null;
            this.radioButtonClose.AccessibleName = null;
            resources.ApplyResources(this.radioButtonClose, "radioButtonClose");
            this.radioButtonClose.BackgroundImage = null;
            this.radioButtonClose.Checked = true;
            this.radioButtonClose.Font = null;
            this.radioButtonClose.Name = "radioButtonClose";
            this.radioButtonClose.TabStop = true;
            this.radioButtonClose.CheckedChanged += new System.EventHandler(this.radioButtonClose_CheckedChanged);
            // 
            // labelClampingDevice
            // 
            this.labelClampingDevice.AccessibleDescription = null;
            this.labelClampingDevice.AccessibleName = null;
            resources.ApplyResources(this.labelClampingDevice, "labelClampingDevice");
            this.labelClampingDevice.Font = null;
            this.labelClampingDevice.Name = "labelClampingDevice";
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.buttonAbort;
            this.Controls.Add(this.labelClampingDevice);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.radioButtonOff);
            this.Controls.Add(this.radioButtonClose);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPark";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so the Checked test lets only the
        /// newly selected button act. Setting 1 maps to pin 1, 2 to 2, 3 to 4, 4 to 5 and 6 to 6.
        /// Setting 5 and any other value write nothing. Off writes the negated invert flag; for
        /// example, invert false gives SetPin(pin, true).
        /// </summary>
        private void radioButtonOff_CheckedChanged(object sender, System.EventArgs e) {
            if (radioButtonOff.Checked) {
                switch (myParent.Document.Settings.AutoToolChange.ClampingDevicePin) {
                    case 1:
                        mySwitch.SetPin(1, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                    case 2:
                        mySwitch.SetPin(2, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                    case 3:
                        mySwitch.SetPin(4, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                    case 4:
                        mySwitch.SetPin(5, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                    case 5:
                        // none
                        break;
                    case 6:
                        mySwitch.SetPin(6, !myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                }
            }
        }

        /// <summary>
        /// Uses the same setting-to-pin mapping as the off handler, but writes the invert flag
        /// unnegated, so close and off always drive the same pin to opposite levels.
        /// </summary>
        private void radioButtonClose_CheckedChanged(object sender, System.EventArgs e) {
            if (radioButtonClose.Checked) {
                switch (myParent.Document.Settings.AutoToolChange.ClampingDevicePin) {
                    case 1:
                        mySwitch.SetPin(1, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                    case 2:
                        mySwitch.SetPin(2, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                    case 3:
                        mySwitch.SetPin(4, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                    case 4:
                        mySwitch.SetPin(5, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                    case 5:
                        // none
                        break;
                    case 6:
                        mySwitch.SetPin(6, myParent.Document.Settings.AutoToolChange.ClampingDevicePinInvert);
                        break;
                }
            }
        }

    }
}
