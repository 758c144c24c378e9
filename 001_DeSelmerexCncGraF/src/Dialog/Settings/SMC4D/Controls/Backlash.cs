/*
 * Hosts the backlash settings page of the SMC settings dialog. A check box turns the page on, and
 * Init enables or disables the input controls to match it. A pair of radio buttons chooses between
 * millimetres and steps, and SetUnit reacts to a change of that choice. The X, Y, Z and A values
 * are passed through as raw text. A button fills those boxes from the parent dialog's document
 * coordinates.
 */
namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Backlashkompensation
	/// </summary>
	public class Backlash : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owning dialog, used only by the button handler to reach its document's relative
		/// coordinates.
		/// </summary>
		private De.Selmerex.CncGraF.Dialog.Settings.SMC4D.DlgSMCSettings myParent;
		private LabelGradient.LabelGradient labelGradientBacklash;
		private System.Windows.Forms.RichTextBox richTextBoxBacklash;
		private System.Windows.Forms.CheckBox checkBoxBacklash;
		private De.Selmerex.TextBox.TextBoxEx textBoxExX;
		private De.Selmerex.TextBox.TextBoxEx textBoxExY;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelMMY;
		private System.Windows.Forms.Label labelMMX;
		private System.Windows.Forms.GroupBox groupBoxBacklash;
		private System.Windows.Forms.RadioButton radioButtonMM;
		private System.Windows.Forms.RadioButton radioButtonSteps;
		private System.Windows.Forms.Button buttonSetRXY;
		private System.Windows.Forms.Label labelZ;
		private De.Selmerex.TextBox.TextBoxEx textBoxExZ;
		private System.Windows.Forms.Label labelMMZ;
		private System.Windows.Forms.Label labelA;
		private De.Selmerex.TextBox.TextBoxEx textBoxExA;
		private System.Windows.Forms.Label labelMMA;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Init runs after InitializeComponent so the enabled states match the check box's designer
		/// default from the start.
		/// </summary>
		public Backlash(DlgSMCSettings aParent)
		{
			myParent = aParent;

			InitializeComponent();
			Init();
		}

		#region Eigenschaften

		public bool On
		{
			get {return checkBoxBacklash.Checked;}
			set {checkBoxBacklash.Checked = value;}
		}

		/// <summary>
		/// Returns the box text unparsed; conversion and validation are left to the caller.
		/// </summary>
		public string X
		{
			get {return textBoxExX.Text;}
			set {textBoxExX.Text = value;}
		}
		public string Y
		{
			get {return textBoxExY.Text;}
			set {textBoxExY.Text = value;}
		}
		public string Z
		{
			get {return textBoxExZ.Text;}
			set {textBoxExZ.Text = value;}
		}
		public string A
		{
			get {return textBoxExA.Text;}
			set {textBoxExA.Text = value;}
		}

		/// <summary>
		/// Setting this fires CheckedChanged only when the unit actually changes, and that runs
		/// SetUnit, which resets all four values to "0". Callers loading stored settings should
		/// therefore set UnitMM before X, Y, Z and A.
		/// </summary>
		public bool UnitMM
		{
			get
			{
				// Both radio buttons sit in the same group box, so WinForms keeps exactly one of
				// them checked; anything other than steps counts as millimetres.
				if(radioButtonSteps.Checked)
					return false;
				else
					return true;
			}
			set
			{
				if(value)
					radioButtonMM.Checked = true;
				else
					radioButtonSteps.Checked = true;
			}
		}
		#endregion

		#region Hilfsroutinnen

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Designer generierter Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Backlash));
			this.labelGradientBacklash = new LabelGradient.LabelGradient();
			this.richTextBoxBacklash = new System.Windows.Forms.RichTextBox();
			this.checkBoxBacklash = new System.Windows.Forms.CheckBox();
			this.textBoxExX = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExY = new De.Selmerex.TextBox.TextBoxEx();
			this.labelX = new System.Windows.Forms.Label();
			this.labelY = new System.Windows.Forms.Label();
			this.labelMMY = new System.Windows.Forms.Label();
			this.labelMMX = new System.Windows.Forms.Label();
			this.groupBoxBacklash = new System.Windows.Forms.GroupBox();
			this.labelA = new System.Windows.Forms.Label();
			this.textBoxExA = new De.Selmerex.TextBox.TextBoxEx();
			this.labelMMA = new System.Windows.Forms.Label();
			this.labelZ = new System.Windows.Forms.Label();
			this.textBoxExZ = new De.Selmerex.TextBox.TextBoxEx();
			this.labelMMZ = new System.Windows.Forms.Label();
			this.buttonSetRXY = new System.Windows.Forms.Button();
			this.radioButtonSteps = new System.Windows.Forms.RadioButton();
			this.radioButtonMM = new System.Windows.Forms.RadioButton();
			this.groupBoxBacklash.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelGradientBacklash
			// 
			this.labelGradientBacklash.AccessibleDescription = null;
			this.labelGradientBacklash.AccessibleName = null;
			resources.ApplyResources(this.labelGradientBacklash, "labelGradientBacklash");
			this.labelGradientBacklash.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientBacklash.Font = null;
			this.labelGradientBacklash.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientBacklash.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientBacklash.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientBacklash.Name = "labelGradientBacklash";
			// 
			// richTextBoxBacklash
			// 
			this.richTextBoxBacklash.AccessibleDescription = null;
			this.richTextBoxBacklash.AccessibleName = null;
			resources.ApplyResources(this.richTextBoxBacklash, "richTextBoxBacklash");
			this.richTextBoxBacklash.BackColor = System.Drawing.Color.White;
			this.richTextBoxBacklash.BackgroundImage = null;
			this.richTextBoxBacklash.Font = null;
			this.richTextBoxBacklash.Name = "richTextBoxBacklash";
			this.richTextBoxBacklash.ReadOnly = true;
			this.richTextBoxBacklash.ShowSelectionMargin = true;
			// 
			// checkBoxBacklash
			// 
			this.checkBoxBacklash.AccessibleDescription = null;
			this.checkBoxBacklash.AccessibleName = null;
			resources.ApplyResources(this.checkBoxBacklash, "checkBoxBacklash");
			this.checkBoxBacklash.BackgroundImage = null;
			this.checkBoxBacklash.Font = null;
			this.checkBoxBacklash.Name = "checkBoxBacklash";
			this.checkBoxBacklash.CheckedChanged += new System.EventHandler(this.checkBoxBacklash_CheckedChanged);
			// 
			// textBoxExX
			// 
			this.textBoxExX.AccessibleDescription = null;
			this.textBoxExX.AccessibleName = null;
			resources.ApplyResources(this.textBoxExX, "textBoxExX");
			this.textBoxExX.BackgroundImage = null;
			this.textBoxExX.DecimalOnly = true;
			this.textBoxExX.DefaultText = true;
			this.textBoxExX.DigitOnly = false;
			this.textBoxExX.Font = null;
			this.textBoxExX.Name = "textBoxExX";
			this.textBoxExX.SignDecimalOnly = false;
			// 
			// textBoxExY
			// 
			this.textBoxExY.AccessibleDescription = null;
			this.textBoxExY.AccessibleName = null;
			resources.ApplyResources(this.textBoxExY, "textBoxExY");
			this.textBoxExY.BackgroundImage = null;
			this.textBoxExY.DecimalOnly = true;
			this.textBoxExY.DefaultText = true;
			this.textBoxExY.DigitOnly = false;
			this.textBoxExY.Font = null;
			this.textBoxExY.Name = "textBoxExY";
			this.textBoxExY.SignDecimalOnly = false;
			// 
			// labelX
			// 
			this.labelX.AccessibleDescription = null;
			this.labelX.AccessibleName = null;
			resources.ApplyResources(this.labelX, "labelX");
			this.labelX.Font = null;
			this.labelX.Name = "labelX";
			// 
			// labelY
			// 
			this.labelY.AccessibleDescription = null;
			this.labelY.AccessibleName = null;
			resources.ApplyResources(this.labelY, "labelY");
			this.labelY.Font = null;
			this.labelY.Name = "labelY";
			// 
			// labelMMY
			// 
			this.labelMMY.AccessibleDescription = null;
			this.labelMMY.AccessibleName = null;
			resources.ApplyResources(this.labelMMY, "labelMMY");
			this.labelMMY.Font = null;
			this.labelMMY.Name = "labelMMY";
			// 
			// labelMMX
			// 
			this.labelMMX.AccessibleDescription = null;
			this.labelMMX.AccessibleName = null;
			resources.ApplyResources(this.labelMMX, "labelMMX");
			this.labelMMX.Font = null;
			this.labelMMX.Name = "labelMMX";
			// 
			// groupBoxBacklash
			// 
			this.groupBoxBacklash.AccessibleDescription = null;
			this.groupBoxBacklash.AccessibleName = null;
			resources.ApplyResources(this.groupBoxBacklash, "groupBoxBacklash");
			this.groupBoxBacklash.BackgroundImage = null;
			this.groupBoxBacklash.Controls.Add(this.labelA);
			this.groupBoxBacklash.Controls.Add(this.textBoxExA);
			this.groupBoxBacklash.Controls.Add(this.labelMMA);
			this.groupBoxBacklash.Controls.Add(this.labelZ);
			this.groupBoxBacklash.Controls.Add(this.textBoxExZ);
			this.groupBoxBacklash.Controls.Add(this.labelMMZ);
			this.groupBoxBacklash.Controls.Add(this.buttonSetRXY);
			this.groupBoxBacklash.Controls.Add(this.radioButtonSteps);
			this.groupBoxBacklash.Controls.Add(this.radioButtonMM);
			this.groupBoxBacklash.Controls.Add(this.labelMMX);
			this.groupBoxBacklash.Controls.Add(this.textBoxExX);
			this.groupBoxBacklash.Controls.Add(this.checkBoxBacklash);
			this.groupBoxBacklash.Controls.Add(this.labelY);
			this.groupBoxBacklash.Controls.Add(this.textBoxExY);
			this.groupBoxBacklash.Controls.Add(this.labelX);
			this.groupBoxBacklash.Controls.Add(this.labelMMY);
			this.groupBoxBacklash.Font = null;
			this.groupBoxBacklash.Name = "groupBoxBacklash";
			this.groupBoxBacklash.TabStop = false;
			// 
			// labelA
			// 
			this.labelA.AccessibleDescription = null;
			this.labelA.AccessibleName = null;
			resources.ApplyResources(this.labelA, "labelA");
			this.labelA.Font = null;
			this.labelA.Name = "labelA";
			// 
			// textBoxExA
			// 
			this.textBoxExA.AccessibleDescription = null;
			this.textBoxExA.AccessibleName = null;
			resources.ApplyResources(this.textBoxExA, "textBoxExA");
			this.textBoxExA.BackgroundImage = null;
			this.textBoxExA.DecimalOnly = true;
			this.textBoxExA.DefaultText = true;
			this.textBoxExA.DigitOnly = false;
			this.textBoxExA.Font = null;
			this.textBoxExA.Name = "textBoxExA";
			this.textBoxExA.SignDecimalOnly = false;
			// 
			// labelMMA
			// 
			this.labelMMA.AccessibleDescription = null;
			this.labelMMA.AccessibleName = null;
			resources.ApplyResources(this.labelMMA, "labelMMA");
			this.labelMMA.Font = null;
			this.labelMMA.Name = "labelMMA";
			// 
			// labelZ
			// 
			this.labelZ.AccessibleDescription = null;
			this.labelZ.AccessibleName = null;
			resources.ApplyResources(this.labelZ, "labelZ");
			this.labelZ.Font = null;
			this.labelZ.Name = "labelZ";
			// 
			// textBoxExZ
			// 
			this.textBoxExZ.AccessibleDescription = null;
			this.textBoxExZ.AccessibleName = null;
			resources.ApplyResources(this.textBoxExZ, "textBoxExZ");
			this.textBoxExZ.BackgroundImage = null;
			this.textBoxExZ.DecimalOnly = true;
			this.textBoxExZ.DefaultText = true;
			this.textBoxExZ.DigitOnly = false;
			this.textBoxExZ.Font = null;
			this.textBoxExZ.Name = "textBoxExZ";
			this.textBoxExZ.SignDecimalOnly = false;
			// 
			// labelMMZ
			// 
			this.labelMMZ.AccessibleDescription = null;
			this.labelMMZ.AccessibleName = null;
			resources.ApplyResources(this.labelMMZ, "labelMMZ");
			this.labelMMZ.Font = null;
			this.labelMMZ.Name = "labelMMZ";
			// 
			// buttonSetRXY
			// 
			this.buttonSetRXY.AccessibleDescription = null;
			this.buttonSetRXY.AccessibleName = null;
			resources.ApplyResources(this.buttonSetRXY, "buttonSetRXY");
			this.buttonSetRXY.BackgroundImage = null;
			this.buttonSetRXY.Font = null;
			this.buttonSetRXY.Name = "buttonSetRXY";
			this.buttonSetRXY.Click += new System.EventHandler(this.buttonSetRXY_Click);
			// 
			// radioButtonSteps
			// 
			this.radioButtonSteps.AccessibleDescription = null;
			this.radioButtonSteps.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSteps, "radioButtonSteps");
			this.radioButtonSteps.BackgroundImage = null;
			this.radioButtonSteps.Font = null;
			this.radioButtonSteps.Name = "radioButtonSteps";
			this.radioButtonSteps.CheckedChanged += new System.EventHandler(this.radioButtonSteps_CheckedChanged);
			// 
			// radioButtonMM
			// 
			this.radioButtonMM.AccessibleDescription = null;
			this.radioButtonMM.AccessibleName = null;
			resources.ApplyResources(this.radioButtonMM, "radioButtonMM");
			this.radioButtonMM.BackgroundImage = null;
			this.radioButtonMM.Checked = true;
			this.radioButtonMM.Font = null;
			this.radioButtonMM.Name = "radioButtonMM";
			this.radioButtonMM.TabStop = true;
			this.radioButtonMM.CheckedChanged += new System.EventHandler(this.radioButtonMM_CheckedChanged);
			// 
			// Backlash
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBoxBacklash);
			this.Controls.Add(this.richTextBoxBacklash);
			this.Controls.Add(this.labelGradientBacklash);
			this.Font = null;
			this.Name = "Backlash";
			this.groupBoxBacklash.ResumeLayout(false);
			this.groupBoxBacklash.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Alle Controls initialisieren
		/// </summary>
		private void Init()
		{
			// Only the value boxes, unit labels, unit radios and the coordinate button follow the
			// check box; the axis labels and the rich text box stay enabled.
			textBoxExX.Enabled = checkBoxBacklash.Checked;
			textBoxExY.Enabled = checkBoxBacklash.Checked;
			textBoxExZ.Enabled = checkBoxBacklash.Checked;
			textBoxExA.Enabled = checkBoxBacklash.Checked;
			buttonSetRXY.Enabled = checkBoxBacklash.Checked;
			labelMMX.Enabled = checkBoxBacklash.Checked;
			labelMMY.Enabled = checkBoxBacklash.Checked;
			labelMMZ.Enabled = checkBoxBacklash.Checked;
			labelMMA.Enabled = checkBoxBacklash.Checked;
			radioButtonSteps.Enabled = checkBoxBacklash.Checked;
			radioButtonMM.Enabled = checkBoxBacklash.Checked;

		}

		#endregion

		#region Event-Behandlungs-Methoden

		private void checkBoxBacklash_CheckedChanged(object sender, System.EventArgs e)
		{
			Init();
		}

		/// <summary>
		/// Changing the unit raises CheckedChanged on both radios, one unchecking and one checking.
		/// Testing Checked in each handler makes SetUnit run once per change.
		/// </summary>
		private void radioButtonMM_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonMM.Checked)
				SetUnit();

		}

		private void radioButtonSteps_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonSteps.Checked)
				SetUnit();
		}

		private void SetUnit()
		{
			// The coordinate button and the mm labels appear only in millimetre mode, so the
			// button cannot be used while values are in steps.
			buttonSetRXY.Visible = radioButtonMM.Checked;
			labelMMX.Visible = radioButtonMM.Checked;
			labelMMY.Visible = radioButtonMM.Checked;
			labelMMZ.Visible = radioButtonMM.Checked;
			labelMMA.Visible = radioButtonMM.Checked;

			// Any value typed in the old unit is discarded, because it would be meaningless in the
			// new one.
			textBoxExX.Text = ("0");
			textBoxExY.Text = ("0");
			textBoxExZ.Text = ("0");
			textBoxExA.Text = ("0");

			// Millimetres give DecimalOnly true and DigitOnly false; steps give the reverse.
			textBoxExX.DecimalOnly = !radioButtonSteps.Checked;
			textBoxExY.DecimalOnly = !radioButtonSteps.Checked;
			textBoxExZ.DecimalOnly = !radioButtonSteps.Checked;
			textBoxExA.DecimalOnly = !radioButtonSteps.Checked;

			textBoxExX.DigitOnly = radioButtonSteps.Checked;
			textBoxExY.DigitOnly = radioButtonSteps.Checked;
			textBoxExZ.DigitOnly = radioButtonSteps.Checked;
			textBoxExA.DigitOnly = radioButtonSteps.Checked;
		}

		#endregion

		#region Event-Handler

		private void buttonSetRXY_Click(object sender, System.EventArgs e)
		{
			// The values come from ToString with the current culture, so their decimal separator
			// follows the system settings.
			textBoxExX.Text = myParent.Document.CoordinateAdmin.GetRelativX().ToString();
			textBoxExY.Text = myParent.Document.CoordinateAdmin.GetRelativY().ToString();
			textBoxExZ.Text = myParent.Document.CoordinateAdmin.GetRelativZ().ToString();
			textBoxExA.Text = myParent.Document.CoordinateAdmin.GetRelativA().ToString();
			
		}
		#endregion
	}
}
