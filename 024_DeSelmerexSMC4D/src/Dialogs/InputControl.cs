/*
 * Shows the controller's inputs as read-only check boxes in two columns of seven, refreshed by a
 * WinForms timer every 200 ms. Init must supply a Connector before StartLoopReadSignalIn, or the
 * timer never starts. Each tick reads the levels through the Switch and copies them into the boxes
 * by index.
 */
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.SMC4D.Dialogs
{
	/// <summary>
	/// Shows the levels of the controller's inputs 1 to 14 (checked = high), read again and again
	/// between StartLoopReadSignalIn and StopLoopReadSignalIn, e.g. while the reference switches
	/// are set up.
	/// </summary>
	public class InputControl : UserControl
	{
		private const int C_Interval = 200;

		private CheckBox[] myInputs = new CheckBox[USB20.C_InputPins];
		private Timer myTimer;
		private Switch mySwitch;

		public InputControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			for (int i = 0; i < myInputs.Length; i++)
			{
				CheckBox aInput = new CheckBox();
				aInput.AutoCheck = false;
				aInput.Location = new Point(3 + (i / 7) * 90, 3 + (i % 7) * 22);
				aInput.Name = "checkBoxInput" + (i + 1);
				aInput.Size = new Size(85, 20);
				aInput.Text = "In " + (i + 1);
				myInputs[i] = aInput;
				Controls.Add(aInput);
			}
			myTimer = new Timer();
			myTimer.Interval = C_Interval;
			myTimer.Tick += new System.EventHandler(OnTick);
			Name = "InputControl";
			Size = new Size(190, 160);
			ResumeLayout(false);
		}

		public void Init(Connector aConnector)
		{
			mySwitch = new Switch(aConnector);
		}

		public void StartLoopReadSignalIn()
		{
			// Without Init there is no Switch, so the loop stays off instead of failing on the
			// first tick.
			if (mySwitch != null)
				myTimer.Start();
		}

		public void StopLoopReadSignalIn()
		{
			myTimer.Stop();
		}

		private void OnTick(object sender, System.EventArgs e)
		{
			try
			{
				mySwitch.ReadSignalIn(true);
				for (int i = 0; i < myInputs.Length; i++)
				{
					// Turns boxes back on that a failed read had greyed out.
					myInputs[i].Enabled = true;
					myInputs[i].Checked = mySwitch.Switches[i];
				}
			}
			catch (SMCException)
			{
				// no controller: the levels are unknown
				foreach (CheckBox aInput in myInputs)
					aInput.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				myTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
