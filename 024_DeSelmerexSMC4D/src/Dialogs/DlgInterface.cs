/*
 * Lets the user switch the controller's eight outputs and watch its inputs. OnLoad fills the check
 * boxes from the switch byte of the connector's position under the myUpdating guard, so filling
 * them sends nothing. Later changes go through Switch.SetPin. The input control reads inputs from
 * load until the form closes, but only if the controller is enabled.
 */
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.SMC4D.Dialogs
{
	/// <summary>
	/// The interface of the controller: its serial number, the outputs 1 to 8 (switched here) and
	/// the levels of the inputs 1 to 14, read again and again while the dialog is open.
	/// </summary>
	public class DlgInterface : Form
	{
		private const int C_Outputs = 8;

		private Connector myConnector;
		private Switch mySwitch;
		private Label labelSN;
		private GroupBox groupBoxOutputs;
		private GroupBox groupBoxInputs;
		private CheckBox[] myOutputs = new CheckBox[C_Outputs];
		private InputControl inputControl;
		private Button buttonClose;
		/// <summary>
		/// Set while OnLoad fills the check boxes, so checkBoxOutput_CheckedChanged ignores those
		/// changes.
		/// </summary>
		private bool myUpdating;

		public DlgInterface(Connector aConnector)
		{
			myConnector = aConnector;
			mySwitch = new Switch(aConnector);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			labelSN = new Label();
			groupBoxOutputs = new GroupBox();
			groupBoxInputs = new GroupBox();
			inputControl = new InputControl();
			buttonClose = new Button();
			SuspendLayout();
			labelSN.AutoSize = true;
			labelSN.Location = new Point(12, 12);
			labelSN.Name = "labelSN";
			labelSN.Text = "S/N:";
			groupBoxOutputs.Location = new Point(12, 35);
			groupBoxOutputs.Name = "groupBoxOutputs";
			groupBoxOutputs.Size = new Size(200, 190);
			groupBoxOutputs.Text = "Outputs";
			for (int i = 0; i < C_Outputs; i++)
			{
				CheckBox aOutput = new CheckBox();
				aOutput.Location = new Point(10, 20 + i * 21);
				aOutput.Name = "checkBoxOutput" + (i + 1);
				aOutput.Size = new Size(180, 20);
				aOutput.Tag = (byte)(i + 1);
				aOutput.Text = "Out " + (i + 1);
				aOutput.CheckedChanged += new System.EventHandler(checkBoxOutput_CheckedChanged);
				myOutputs[i] = aOutput;
				groupBoxOutputs.Controls.Add(aOutput);
			}
			groupBoxInputs.Location = new Point(220, 35);
			groupBoxInputs.Name = "groupBoxInputs";
			groupBoxInputs.Size = new Size(205, 190);
			groupBoxInputs.Text = "Inputs";
			inputControl.Location = new Point(6, 20);
			inputControl.Name = "inputControl";
			groupBoxInputs.Controls.Add(inputControl);
			buttonClose.DialogResult = DialogResult.OK;
			buttonClose.Location = new Point(350, 235);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size(75, 23);
			buttonClose.Text = "OK";
			AcceptButton = buttonClose;
			CancelButton = buttonClose;
			ClientSize = new Size(437, 270);
			Controls.Add(labelSN);
			Controls.Add(groupBoxOutputs);
			Controls.Add(groupBoxInputs);
			Controls.Add(buttonClose);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DlgInterface";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Interface";
			ResumeLayout(false);
			PerformLayout();
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			myUpdating = true;
			GlobPosition aPosition = myConnector.GlobPosition;
			for (int i = 0; i < C_Outputs; i++)
			{
				// Box i shows bit i, that is pin i+1; for example, box 2 tests bit value 4.
				myOutputs[i].Checked = aPosition != null && ControlByte.IsOne((byte)(1 << i), aPosition.SwitchByte);
				myOutputs[i].Enabled = myConnector.Enabled;
			}
			myUpdating = false;
			try
			{
				labelSN.Text = "S/N: " + (myConnector.Enabled ? LicensedTo.GetSN(new SMCInfo(myConnector).GetSN()) : "-");
			}
			catch (SMCException)
			{
				labelSN.Text = "S/N: -";
			}
			inputControl.Init(myConnector);
			if (myConnector.Enabled)
				inputControl.StartLoopReadSignalIn();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			inputControl.StopLoopReadSignalIn();
			base.OnFormClosed(e);
		}

		private void checkBoxOutput_CheckedChanged(object sender, System.EventArgs e)
		{
			if (myUpdating)
				return;
			CheckBox aOutput = (CheckBox)sender;
			try
			{
				// Tag holds the pin number 1 to 8 given in InitializeComponent.
				mySwitch.SetPin((byte)aOutput.Tag, aOutput.Checked);
			}
			catch (SMCException ex)
			{
				MessageBox.Show(this, "SMC " + ex.Status, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
