using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using De.Selmerex.CncGraF.SMC4D.Positions;

namespace De.Selmerex.CncGraF.Dialog.Move
{
	/// <summary>
	/// Z automatisch vermessen: the tool goes down onto the feeler (tool length sensor) laid on the
	/// material, the Z where it switched is taken (ZofZeroPoint, absolute mm), and the tool moves
	/// up again by UpMM. Results: OK after a finished measurement, Abort when the run was stopped
	/// or failed, Ignore when the window was closed without measuring.
	/// </summary>
	public class DlgMeasureZAutomatically : Form
	{
		private const int C_Ready = 1001;
		private const int C_Run = 1002;

		private CncGraFApp myParent;
		private De.Selmerex.SMC4D.Move.AxisMove myAxisMove;
		private Location myLocation;
		private double myZofZeroPoint;
		private bool myMoveUp;

		private Label labelUp;
		private System.Windows.Forms.TextBox textBoxUp;
		private Label labelFeelHeight;
		private System.Windows.Forms.TextBox textBoxFeelHeight;
		private CheckBox checkBoxNewZeroPoint;
		private CheckBox checkBoxZ2;
		private Label labelStatus;
		private Button buttonMeasure;
		private Button buttonAbort;
		private Button buttonClose;
		private Timer timer;

		public DlgMeasureZAutomatically(CncGraFApp aParent)
		{
			myParent = aParent;
			InitializeComponent();
			checkBoxZ2.Visible = myParent.Document.Settings.SMC.Z2.On;
			myAxisMove = new De.Selmerex.SMC4D.Move.AxisMove(myParent.Document.Connector);
			myLocation = new Location(myParent, false, false);
			myLocation.OnStatusEventHandler += new Location.StatusEventHandler(OnLocationEventHandler);
		}

		private void InitializeComponent()
		{
			labelUp = new Label();
			labelUp.Text = "Move up after measuring (mm)";
			labelUp.SetBounds(12, 15, 190, 18);
			textBoxUp = new System.Windows.Forms.TextBox();
			textBoxUp.Name = "textBoxUp";
			textBoxUp.SetBounds(210, 12, 70, 20);
			labelFeelHeight = new Label();
			labelFeelHeight.Text = "Height of the feeler (mm)";
			labelFeelHeight.SetBounds(12, 41, 190, 18);
			textBoxFeelHeight = new System.Windows.Forms.TextBox();
			textBoxFeelHeight.Name = "textBoxFeelHeight";
			textBoxFeelHeight.SetBounds(210, 38, 70, 20);
			checkBoxNewZeroPoint = new CheckBox();
			checkBoxNewZeroPoint.Name = "checkBoxNewZeroPoint";
			checkBoxNewZeroPoint.Text = "Save as a new zero point";
			checkBoxNewZeroPoint.SetBounds(12, 64, 268, 20);
			checkBoxZ2 = new CheckBox();
			checkBoxZ2.Name = "checkBoxZ2";
			checkBoxZ2.Text = "Zero point of Z2";
			checkBoxZ2.SetBounds(12, 86, 268, 20);
			labelStatus = new Label();
			labelStatus.Name = "labelStatus";
			labelStatus.Text = "Lay the feeler under the tool and press Measure.";
			labelStatus.SetBounds(12, 110, 268, 32);
			buttonMeasure = new Button();
			buttonMeasure.Name = "buttonMeasure";
			buttonMeasure.Text = "Measure";
			buttonMeasure.SetBounds(12, 148, 84, 23);
			buttonMeasure.Click += new EventHandler(buttonMeasure_Click);
			buttonAbort = new Button();
			buttonAbort.Name = "buttonAbort";
			buttonAbort.Text = "Abort";
			buttonAbort.Enabled = false;
			buttonAbort.SetBounds(104, 148, 84, 23);
			buttonAbort.Click += new EventHandler(buttonAbort_Click);
			buttonClose = new Button();
			buttonClose.Name = "buttonClose";
			buttonClose.Text = "Close";
			buttonClose.DialogResult = DialogResult.Ignore;
			buttonClose.SetBounds(196, 148, 84, 23);
			timer = new Timer();
			timer.Interval = 100;
			timer.Tick += new EventHandler(timer_Tick);
			Controls.AddRange(new Control[] { labelUp, textBoxUp, labelFeelHeight, textBoxFeelHeight, checkBoxNewZeroPoint, checkBoxZ2, labelStatus, buttonMeasure, buttonAbort, buttonClose });
			ClientSize = new Size(292, 183);
			Text = "Measure Z automatically";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			KeyPreview = true;
			CancelButton = buttonClose;
			Name = "DlgMeasureZAutomatically";
		}

		public string UpMM
		{
			get { return textBoxUp.Text; }
			set { textBoxUp.Text = value; }
		}

		public string FeelHeight
		{
			get { return textBoxFeelHeight.Text; }
			set { textBoxFeelHeight.Text = value; }
		}

		public bool NewZeroPoint
		{
			get { return checkBoxNewZeroPoint.Checked; }
			set { checkBoxNewZeroPoint.Checked = value; }
		}

		/// <summary>
		/// Absolute Z (mm) where the tool touched the feeler.
		/// </summary>
		public double ZofZeroPoint
		{
			get { return myZofZeroPoint; }
		}

		/// <summary>
		/// The measured point is the zero point of the second Z axis.
		/// </summary>
		public bool IsZ2ofZeroPoint
		{
			get { return checkBoxZ2.Visible && checkBoxZ2.Checked; }
		}

		/// <summary>
		/// Starts the run down onto the feeler. The input values are checked first.
		/// </summary>
		public void StartMeasure()
		{
			int aUp;
			double aFeel;
			if (!int.TryParse(textBoxUp.Text, out aUp) || aUp < 0 ||
				!double.TryParse(textBoxFeelHeight.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out aFeel))
			{
				labelStatus.Text = "Please enter numbers.";
				return;
			}
			buttonMeasure.Enabled = false;
			buttonClose.Enabled = false;
			buttonAbort.Enabled = true;
			labelStatus.Text = "Measuring...";
			myMoveUp = false;
			myAxisMove.ResetCoordinate();
			myAxisMove.RunMeasureToolZDepth();
			timer.Start();
		}

		private void buttonMeasure_Click(object sender, EventArgs e)
		{
			StartMeasure();
		}

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			timer.Stop();
			myAxisMove.Abort();
			myLocation.Abort();
			DialogResult = DialogResult.Abort;
		}

		/// <summary>
		/// At the end of the run down, the way gone is taken into the coordinates, the touch Z is
		/// kept and the tool moves up by UpMM; any other end of the run aborts.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			if (myMoveUp || myAxisMove.Status == C_Run)
			{
				return;
			}
			timer.Stop();
			if (myAxisMove.Status == C_Ready)
			{
				myParent.Document.CoordinateAdmin.AddCoordinateZ(-myAxisMove.GlobPosition.Z);
				myParent.Document.CoordinateAdmin.UpdateCoordinates();
				myZofZeroPoint = myParent.Document.CoordinateAdmin.GetAbsolutZ();
				myMoveUp = true;
				labelStatus.Text = "Z = " + myZofZeroPoint.ToString("0.000") + " mm";
				myLocation.MoveUp(int.Parse(textBoxUp.Text));
			}
			else
			{
				myParent.ShowOK("stepcontrol_" + myAxisMove.Status, myAxisMove.Status, MessageBoxIcon.Stop);
				DialogResult = DialogResult.Abort;
			}
		}

		private void OnLocationEventHandler(object source, De.Selmerex.CncGraF.Events.StatusEventArgs e)
		{
			if (!myMoveUp)
			{
				return;
			}
			// The event may come from the controller's thread.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate() { EndMoveUp(e.Status); }));
			}
			else
			{
				EndMoveUp(e.Status);
			}
		}

		private void EndMoveUp(int aStatus)
		{
			myMoveUp = false;
			DialogResult = aStatus == C_Ready ? DialogResult.OK : DialogResult.Abort;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape && buttonAbort.Enabled)
			{
				buttonAbort_Click(this, EventArgs.Empty);
			}
			base.OnKeyDown(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
				myAxisMove.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
