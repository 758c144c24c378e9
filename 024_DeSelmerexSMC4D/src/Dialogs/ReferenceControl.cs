using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Dialogs
{
	/// <summary>
	/// Choice of the axes of a reference run and its progress: the axis running is shown bold,
	/// an axis at its switch green. Status is -1 until StartReference, then that of the run.
	/// </summary>
	public class ReferenceControl : UserControl
	{
		private Reference myReference;
		private SMCSettings mySettings;
		private CheckBox checkBoxX;
		private CheckBox checkBoxY;
		private CheckBox checkBoxZ;
		private CheckBox checkBoxA;
		private bool myStarted;

		public ReferenceControl(Reference aReference, SMCSettings aSettings)
		{
			myReference = aReference;
			mySettings = aSettings;
			InitializeComponent();
			checkBoxX.Checked = true;
			checkBoxY.Checked = true;
			checkBoxZ.Checked = true;
			checkBoxA.Checked = mySettings.AxisA.On;
			checkBoxA.Enabled = mySettings.AxisA.On;
			myReference.OnSMCRunRefenceEventHandler += new Reference.SMCRefEventHandler(OnRun);
			myReference.OnSMCReferencedEventHandler += new Reference.SMCRefEventHandler(OnReferenced);
		}

		private void InitializeComponent()
		{
			checkBoxX = NewCheckBox("checkBoxX", "X", 0);
			checkBoxY = NewCheckBox("checkBoxY", "Y", 1);
			checkBoxZ = NewCheckBox("checkBoxZ", "Z", 2);
			checkBoxA = NewCheckBox("checkBoxA", "A", 3);
			Name = "ReferenceControl";
			Size = new Size(300, 110);
		}

		private CheckBox NewCheckBox(string aName, string aText, int aRow)
		{
			CheckBox aBox = new CheckBox();
			aBox.Location = new Point(12, 6 + aRow * 25);
			aBox.Name = aName;
			aBox.Size = new Size(270, 22);
			aBox.Text = aText;
			Controls.Add(aBox);
			return aBox;
		}

		/// <summary>
		/// Label of X, e.g. when X turns the rotary axis.
		/// </summary>
		public string CheckBoxX
		{
			set { checkBoxX.Text = value; }
		}

		public string CheckBoxY
		{
			set { checkBoxY.Text = value; }
		}

		public string CheckBoxA
		{
			set { checkBoxA.Text = value; }
		}

		public bool ReferenceX
		{
			get { return checkBoxX.Checked; }
			set { checkBoxX.Checked = value; }
		}

		public bool ReferenceY
		{
			get { return checkBoxY.Checked; }
			set { checkBoxY.Checked = value; }
		}

		public bool ReferenceZ
		{
			get { return checkBoxZ.Checked; }
			set { checkBoxZ.Checked = value; }
		}

		public bool ReferenceA
		{
			get { return checkBoxA.Checked; }
			set { checkBoxA.Checked = value; }
		}

		/// <summary>
		/// -1 before StartReference, else the status of the reference run.
		/// </summary>
		public int Status
		{
			get { return myStarted ? myReference.Status : -1; }
		}

		/// <summary>
		/// Every axis of the machine is chosen.
		/// </summary>
		public bool ReferenceAllAxes()
		{
			return ReferenceX && ReferenceY && ReferenceZ && (ReferenceA || !mySettings.AxisA.On);
		}

		/// <summary>
		/// The choice is fixed from now on (a run is about to start).
		/// </summary>
		public void SetDialogToStart()
		{
			foreach (Control aControl in Controls)
				aControl.Enabled = false;
		}

		public void StartReference()
		{
			SetDialogToStart();
			myReference.RX = ReferenceX;
			myReference.RY = ReferenceY;
			myReference.RZ = ReferenceZ;
			myReference.RA = ReferenceA;
			myStarted = true;
			myReference.Run();
		}

		public void Abort()
		{
			myReference.Abort();
		}

		private CheckBox GetCheckBox(SMCAxisType aAxis)
		{
			switch (aAxis)
			{
				case SMCAxisType.X: return checkBoxX;
				case SMCAxisType.Y: return checkBoxY;
				case SMCAxisType.Z: return checkBoxZ;
				default: return checkBoxA;
			}
		}

		private void OnRun(object source, SMCRefEventArgs e)
		{
			CheckBox aBox = GetCheckBox(e.SMCAxis);
			aBox.Font = new Font(aBox.Font, FontStyle.Bold);
		}

		private void OnReferenced(object source, SMCRefEventArgs e)
		{
			CheckBox aBox = GetCheckBox(e.SMCAxis);
			aBox.Font = new Font(aBox.Font, FontStyle.Regular);
			aBox.ForeColor = Color.Green;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				myReference.OnSMCRunRefenceEventHandler -= new Reference.SMCRefEventHandler(OnRun);
				myReference.OnSMCReferencedEventHandler -= new Reference.SMCRefEventHandler(OnReferenced);
			}
			base.Dispose(disposing);
		}
	}
}
