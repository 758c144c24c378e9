/*
 * A settings panel for backlash values on the four axes X, Y, Z and A. It keeps its hosting
 * DlgSMCSettingsU2 so it can read the current relative coordinates. The owning dialog reads and
 * writes the check box, the unit choice and the four texts through the public properties, which
 * hold no state beyond the controls themselves. Init ties the enabled state of the inputs to the
 * check box. SetUnit runs when a unit radio button becomes checked: it shows or hides the mm
 * labels and the copy button, resets all four values to "0" and switches the boxes between decimal
 * and digit input. Set UnitMM before the axis texts, because a unit change wipes them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
	/// <summary>
	/// Zusammenfassung für BacklashU2.
	/// </summary>
	public class BacklashU2 : System.Windows.Forms.UserControl
	{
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
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DlgSMCSettingsU2 myParent = null;

		/// <summary>
		/// aParent is kept for buttonSetRXY_Click. Init must follow InitializeComponent because it
		/// reads the controls created there, and it aligns the enabled state with whatever Checked
		/// state the check box has after construction.
		/// </summary>
		public BacklashU2(DlgSMCSettingsU2 aParent)
		{
			myParent = aParent;
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			Init();
		}

		public bool On 
		{
			get{return this.checkBoxBacklash.Checked;}
			set{this.checkBoxBacklash.Checked = value;}
		}

		public string X
		{
			get{return this.textBoxExX.Text;}
			set{this.textBoxExX.Text = value;}
		}

		public string Y
		{
			get{return this.textBoxExY.Text;}
			set{this.textBoxExY.Text = value;}
		}

		public string Z
		{
			get{return this.textBoxExZ.Text;}
			set{this.textBoxExZ.Text = value;}
		}

		public string A
		{
			get{return this.textBoxExA.Text;}
			set{this.textBoxExA.Text = value;}
		}

		/// <summary>
		/// Returns true unless the steps button is checked, so a state with neither button checked
		/// reads as mm. The setter checks only one button, and the other clears because both sit in
		/// groupBoxBacklash. The resulting CheckedChanged runs SetUnit, which resets X, Y, Z and A
		/// to "0". Setting the unit the control already has raises no event and keeps the values.
		/// </summary>
		public bool UnitMM
		{
			get
			{
				if(this.radioButtonSteps.Checked == true)//steps
				{
					return false;
				}
				else//mm
				{
					return true;
				}
			}
			set
			{
				if(value == true)//mm
				{
					radioButtonMM.Checked = true;
				}
				else//steps
				{
					radioButtonSteps.Checked = true;
				}
			}
		}


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// radioButtonMM is checked before its CheckedChanged handler is attached, so SetUnit does
		/// not run here. The designer flags (DecimalOnly true, DigitOnly false, mm labels shown)
		/// already match mm mode.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources;

            resources = new System.ComponentModel.ComponentResourceManager(typeof(BacklashU2));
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
            // BacklashU2
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxBacklash);
            this.Controls.Add(this.richTextBoxBacklash);
            this.Controls.Add(this.labelGradientBacklash);
            this.Font = null;
            this.Name = "BacklashU2";
            this.groupBoxBacklash.ResumeLayout(false);
            this.groupBoxBacklash.PerformLayout();
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Re-applies the enabled state on every toggle, whether it comes from the user or from the
		/// On setter.
		/// </summary>
		private void checkBoxBacklash_CheckedChanged(object sender, System.EventArgs e)
		{
			Init();
		}

		/// <summary>
		/// With the check box off, the value boxes, unit buttons, mm labels and copy button are
		/// disabled, so the values stay visible but cannot be edited.
		/// </summary>
		private void Init()
		{
			this.textBoxExX.Enabled = this.checkBoxBacklash.Checked;
			this.textBoxExY.Enabled = this.checkBoxBacklash.Checked;
			this.textBoxExZ.Enabled = this.checkBoxBacklash.Checked;
			this.textBoxExA.Enabled = this.checkBoxBacklash.Checked;

			this.buttonSetRXY.Enabled = this.checkBoxBacklash.Checked;
			this.labelMMX.Enabled = this.checkBoxBacklash.Checked;
			this.labelMMY.Enabled = this.checkBoxBacklash.Checked;
			this.labelMMZ.Enabled = this.checkBoxBacklash.Checked;
			this.labelMMA.Enabled = this.checkBoxBacklash.Checked;
			this.radioButtonSteps.Enabled = this.checkBoxBacklash.Checked;
			this.radioButtonMM.Enabled = this.checkBoxBacklash.Checked;
		}

		/// <summary>
		/// CheckedChanged fires on both the button losing the check and the one gaining it. The
		/// guard makes SetUnit run once per switch, from the newly checked side.
		/// </summary>
		private void radioButtonMM_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radioButtonMM.Checked == true)
			{
				SetUnit();
			}
		}

		/// <summary>
		/// Same guard as the mm handler, seen from the steps side.
		/// </summary>
		private void radioButtonSteps_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radioButtonSteps.Checked == true)
			{
				SetUnit();
			}
		}

		/// <summary>
		/// Values are not converted between units but replaced by "0". Example: switching to steps
		/// hides the mm labels and the button, sets all four fields to "0", and sets DigitOnly true
		/// and DecimalOnly false on each box; switching back reverses both flags.
		/// </summary>
		private void SetUnit()
		{
			this.buttonSetRXY.Visible = this.radioButtonMM.Checked;
			this.labelMMX.Visible = this.radioButtonMM.Checked;
			this.labelMMY.Visible = this.radioButtonMM.Checked;
			this.labelMMZ.Visible = this.radioButtonMM.Checked;
			this.labelMMA.Visible = this.radioButtonMM.Checked;

			this.textBoxExX.Text = "0";
			this.textBoxExY.Text = "0";
			this.textBoxExZ.Text = "0";
			this.textBoxExA.Text = "0";

			this.textBoxExX.DecimalOnly = !this.radioButtonSteps.Checked;
			this.textBoxExY.DecimalOnly = !this.radioButtonSteps.Checked;
			this.textBoxExZ.DecimalOnly = !this.radioButtonSteps.Checked;
			this.textBoxExA.DecimalOnly = !this.radioButtonSteps.Checked;

			this.textBoxExX.DigitOnly = this.radioButtonSteps.Checked;
			this.textBoxExY.DigitOnly = this.radioButtonSteps.Checked;
			this.textBoxExZ.DigitOnly = this.radioButtonSteps.Checked;
			this.textBoxExA.DigitOnly = this.radioButtonSteps.Checked;

		}

		/// <summary>
		/// Fills the four fields with the document's current relative coordinates as formatted by
		/// ToString. The button is visible only in mm mode and enabled only while backlash is on.
		/// </summary>
		private void buttonSetRXY_Click(object sender, System.EventArgs e)
		{
			this.textBoxExX.Text = this.myParent.Document.CoordinateAdmin.GetRelativX().ToString();
			this.textBoxExY.Text = this.myParent.Document.CoordinateAdmin.GetRelativY().ToString();
			this.textBoxExZ.Text = this.myParent.Document.CoordinateAdmin.GetRelativZ().ToString();
			this.textBoxExA.Text = this.myParent.Document.CoordinateAdmin.GetRelativA().ToString();
		}
	}
}
