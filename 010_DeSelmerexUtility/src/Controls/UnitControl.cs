/*
 * A user control for choosing a unit value, either from four fixed radio buttons or as a free
 * number typed into a decimal-only text box. The Unit property converts between the checked button
 * and a number in both directions. The text box is enabled only while the free button is checked,
 * and both the Unit setter and the free button's CheckedChanged handler keep it that way.
 * InitializeComponent loads layout and texts from resources.
 */
namespace De.Selmerex.Utility.Controls {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using De.Selmerex.TextBox;


	/// <summary>
	/// Summary description for UnitControl.
	/// </summary>
	public class UnitControl : System.Windows.Forms.UserControl {
		private System.ComponentModel.IContainer components;
		private TextBoxEx TextBoxExUnitFreeDev;
		private System.Windows.Forms.RadioButton myRadioButtonFreeDev;
		private System.Windows.Forms.RadioButton myRadioButton1_1000;
		private System.Windows.Forms.RadioButton myRadioButton1_100;
		private System.Windows.Forms.RadioButton myRadioButton1_40;
		private System.Windows.Forms.RadioButton myRadioButton1mil;
	
		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitControl));
			this.TextBoxExUnitFreeDev = new De.Selmerex.TextBox.TextBoxEx();
			this.myRadioButtonFreeDev = new System.Windows.Forms.RadioButton();
			this.myRadioButton1_1000 = new System.Windows.Forms.RadioButton();
			this.myRadioButton1_100 = new System.Windows.Forms.RadioButton();
			this.myRadioButton1_40 = new System.Windows.Forms.RadioButton();
			this.myRadioButton1mil = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// TextBoxExUnitFreeDev
			// 
			this.TextBoxExUnitFreeDev.AccessibleDescription = null;
			this.TextBoxExUnitFreeDev.AccessibleName = null;
			resources.ApplyResources(this.TextBoxExUnitFreeDev, "TextBoxExUnitFreeDev");
			this.TextBoxExUnitFreeDev.BackgroundImage = null;
			this.TextBoxExUnitFreeDev.DecimalOnly = true;
			this.TextBoxExUnitFreeDev.DefaultText = true;
			this.TextBoxExUnitFreeDev.DigitOnly = false;
			this.TextBoxExUnitFreeDev.Font = null;
			this.TextBoxExUnitFreeDev.Name = "TextBoxExUnitFreeDev";
			this.TextBoxExUnitFreeDev.SignDecimalOnly = false;
			// 
			// myRadioButtonFreeDev
			// 
			this.myRadioButtonFreeDev.AccessibleDescription = null;
			this.myRadioButtonFreeDev.AccessibleName = null;
			resources.ApplyResources(this.myRadioButtonFreeDev, "myRadioButtonFreeDev");
			this.myRadioButtonFreeDev.BackgroundImage = null;
			this.myRadioButtonFreeDev.Font = null;
			this.myRadioButtonFreeDev.Name = "myRadioButtonFreeDev";
			this.myRadioButtonFreeDev.CheckedChanged += new System.EventHandler(this.myRadioButtonFreeDev_CheckedChanged);
			// 
			// myRadioButton1_1000
			// 
			this.myRadioButton1_1000.AccessibleDescription = null;
			this.myRadioButton1_1000.AccessibleName = null;
			resources.ApplyResources(this.myRadioButton1_1000, "myRadioButton1_1000");
			this.myRadioButton1_1000.BackgroundImage = null;
			this.myRadioButton1_1000.Font = null;
			this.myRadioButton1_1000.Name = "myRadioButton1_1000";
			// 
			// myRadioButton1_100
			// 
			this.myRadioButton1_100.AccessibleDescription = null;
			this.myRadioButton1_100.AccessibleName = null;
			resources.ApplyResources(this.myRadioButton1_100, "myRadioButton1_100");
			this.myRadioButton1_100.BackgroundImage = null;
			this.myRadioButton1_100.Font = null;
			this.myRadioButton1_100.Name = "myRadioButton1_100";
			// 
			// myRadioButton1_40
			// 
			this.myRadioButton1_40.AccessibleDescription = null;
			this.myRadioButton1_40.AccessibleName = null;
			resources.ApplyResources(this.myRadioButton1_40, "myRadioButton1_40");
			this.myRadioButton1_40.BackgroundImage = null;
			this.myRadioButton1_40.Font = null;
			this.myRadioButton1_40.Name = "myRadioButton1_40";
			// 
			// myRadioButton1mil
			// 
			this.myRadioButton1mil.AccessibleDescription = null;
			this.myRadioButton1mil.AccessibleName = null;
			resources.ApplyResources(this.myRadioButton1mil, "myRadioButton1mil");
			this.myRadioButton1mil.BackgroundImage = null;
			this.myRadioButton1mil.Font = null;
			this.myRadioButton1mil.Name = "myRadioButton1mil";
			// 
			// UnitControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.TextBoxExUnitFreeDev);
			this.Controls.Add(this.myRadioButtonFreeDev);
			this.Controls.Add(this.myRadioButton1mil);
			this.Controls.Add(this.myRadioButton1_1000);
			this.Controls.Add(this.myRadioButton1_40);
			this.Controls.Add(this.myRadioButton1_100);
			this.Font = null;
			this.Name = "UnitControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public UnitControl() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		[Description("Eingabe der Einheit")]
		[Category("Apperance")]
		public double Unit {
			// Buttons are tested in a fixed order and the first checked one wins. Its float
			// constant is widened to double, so the mil button yields about 0.0253999997 rather
			// than exactly 0.0254. When none of the four fixed buttons is checked, the text box is
			// parsed with float.Parse in the current culture, which throws on empty or non-numeric
			// text.
			get { 
				if (myRadioButton1mil.Checked) return 0.0254f;
				if (myRadioButton1_40.Checked) return 0.025f;
				if (myRadioButton1_100.Checked)	return 0.01f;
				if (myRadioButton1_1000.Checked) return 0.001f;
				return float.Parse(this.TextBoxExUnitFreeDev.Text);
			}
			set { 
				// The box is disabled up front, and only the free-value branch enables it again.
				this.TextBoxExUnitFreeDev.Enabled = false;
				// The value is narrowed to float before comparing. That way both 0.0254 and the
				// widened getter result match the mil button. For example, 0.0254 checks the mil
				// button, while 0.5 checks the free button and writes "0.5" (current culture) into
				// the box. Checking one radio button clears the others in the same container.
				if ((float)value == 0.0254f) {
					myRadioButton1mil.Checked = true;
				} else if ((float)value == 0.025f) {
					myRadioButton1_40.Checked = true;
				} else if ((float)value == 0.01f) {
					myRadioButton1_100.Checked = true;
				} else if ((float)value == 0.001f) {
					myRadioButton1_1000.Checked = true;
				} else {
					this.TextBoxExUnitFreeDev.Enabled = true;
					myRadioButtonFreeDev.Checked = true;
					this.TextBoxExUnitFreeDev.Text = value.ToString();
				}
			}
		}
		public string UnitFreeDev {
			get { return this.TextBoxExUnitFreeDev.Text; }
		}

		public bool IsFreeDevChecked {
			get { return myRadioButtonFreeDev.Checked; }
		}

		/// <summary>
		/// Runs for user clicks and for programmatic changes alike, so Enabled always follows the
		/// free button's Checked state.
		/// </summary>
		private void myRadioButtonFreeDev_CheckedChanged(object sender, System.EventArgs e) {
			this.TextBoxExUnitFreeDev.Enabled = myRadioButtonFreeDev.Checked;
		}
	}
}
