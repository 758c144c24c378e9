/*
 * A settings dialog for choosing how scaling factors apply: no factor, separate X, Y and Z
 * factors, or one common factor. Setting FaktorType checks the matching radio button. A 50 ms
 * timer then polls the buttons, enables only the text boxes the chosen mode uses and writes the
 * mode back into myFaktorType. FaktorType therefore reflects the user's choice only after a tick
 * has run. The factor properties pass the text through unchanged. The single button closes the
 * dialog with DialogResult Cancel, and Enter and Escape do the same.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	public class DlgDin66025Scal : System.Windows.Forms.Form
	{
		private CncGraFApp myParent;
		private System.Windows.Forms.GroupBox myGroupBoxFactor;
		private System.Windows.Forms.Button myButtonOk;
		private System.Windows.Forms.Label label1;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExFactorY;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExFactorX;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.RadioButton radioButtonXYZ;
		private System.Windows.Forms.RadioButton radioButtonXYZNone;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExFactorXYZ;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radioButtonSingleXYZ;
		private System.Windows.Forms.Label label3;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExFactorZ;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Mode code shared by FaktorType, InitRadio and timer_Tick. Value 0 means no factor, 1
		/// means separate X, Y and Z boxes, and 2 means only the common XYZ box.
		/// </summary>
		private int myFaktorType;

		public DlgDin66025Scal(CncGraFApp aParent) 
		{
			//Vorbesetzungen
			InitializeComponent();
			myParent = aParent;
		}

		private void InitRadio()
		{
			// Values other than 0, 1 and 2 check no button. The next timer tick then falls through
			// to the default branch and resets myFaktorType to 1.
			switch (myFaktorType)
			{
				case 0: //Kein Faktor
					radioButtonXYZNone.Checked = true;
					break;
				case 1: //Einfactor
					radioButtonSingleXYZ.Checked = true;
					break;
				case 2: //X, Y, Z-Matrix
					radioButtonXYZ.Checked = true;
					break;
			}
		}

		public int FaktorType
		{
			get
			{
				return myFaktorType;
			}
			set
			{
				myFaktorType = value;
				// Buttons in one group uncheck each other, so checking the new button clears the
				// previous choice.
				InitRadio();
			}
		}
   
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDin66025Scal));
			this.myGroupBoxFactor = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.TextBoxExFactorZ = new De.Selmerex.TextBox.TextBoxEx();
			this.radioButtonXYZNone = new System.Windows.Forms.RadioButton();
			this.TextBoxExFactorXYZ = new De.Selmerex.TextBox.TextBoxEx();
			this.radioButtonXYZ = new System.Windows.Forms.RadioButton();
			this.radioButtonSingleXYZ = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.TextBoxExFactorY = new De.Selmerex.TextBox.TextBoxEx();
			this.TextBoxExFactorX = new De.Selmerex.TextBox.TextBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.myButtonOk = new System.Windows.Forms.Button();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.myGroupBoxFactor.SuspendLayout();
			this.SuspendLayout();
			// 
			// myGroupBoxFactor
			// 
			this.myGroupBoxFactor.AccessibleDescription = null;
			this.myGroupBoxFactor.AccessibleName = null;
			resources.ApplyResources(this.myGroupBoxFactor, "myGroupBoxFactor");
			this.myGroupBoxFactor.BackgroundImage = null;
			this.myGroupBoxFactor.Controls.Add(this.label3);
			this.myGroupBoxFactor.Controls.Add(this.TextBoxExFactorZ);
			this.myGroupBoxFactor.Controls.Add(this.radioButtonXYZNone);
			this.myGroupBoxFactor.Controls.Add(this.TextBoxExFactorXYZ);
			this.myGroupBoxFactor.Controls.Add(this.radioButtonXYZ);
			this.myGroupBoxFactor.Controls.Add(this.radioButtonSingleXYZ);
			this.myGroupBoxFactor.Controls.Add(this.label1);
			this.myGroupBoxFactor.Controls.Add(this.TextBoxExFactorY);
			this.myGroupBoxFactor.Controls.Add(this.TextBoxExFactorX);
			this.myGroupBoxFactor.Controls.Add(this.label2);
			this.myGroupBoxFactor.Font = null;
			this.myGroupBoxFactor.Name = "myGroupBoxFactor";
			this.myGroupBoxFactor.TabStop = false;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// TextBoxExFactorZ
			// 
			this.TextBoxExFactorZ.AccessibleDescription = null;
			this.TextBoxExFactorZ.AccessibleName = null;
			resources.ApplyResources(this.TextBoxExFactorZ, "TextBoxExFactorZ");
			this.TextBoxExFactorZ.BackgroundImage = null;
			this.TextBoxExFactorZ.DecimalOnly = true;
			this.TextBoxExFactorZ.DefaultText = true;
			this.TextBoxExFactorZ.DigitOnly = false;
			this.TextBoxExFactorZ.Font = null;
			this.TextBoxExFactorZ.Name = "TextBoxExFactorZ";
			this.TextBoxExFactorZ.SignDecimalOnly = false;
			// 
			// radioButtonXYZNone
			// 
			this.radioButtonXYZNone.AccessibleDescription = null;
			this.radioButtonXYZNone.AccessibleName = null;
			resources.ApplyResources(this.radioButtonXYZNone, "radioButtonXYZNone");
			this.radioButtonXYZNone.BackgroundImage = null;
			this.radioButtonXYZNone.Font = null;
			this.radioButtonXYZNone.Name = "radioButtonXYZNone";
			// 
			// TextBoxExFactorXYZ
			// 
			this.TextBoxExFactorXYZ.AccessibleDescription = null;
			this.TextBoxExFactorXYZ.AccessibleName = null;
			resources.ApplyResources(this.TextBoxExFactorXYZ, "TextBoxExFactorXYZ");
			this.TextBoxExFactorXYZ.BackgroundImage = null;
			this.TextBoxExFactorXYZ.DecimalOnly = true;
			this.TextBoxExFactorXYZ.DefaultText = true;
			this.TextBoxExFactorXYZ.DigitOnly = false;
			this.TextBoxExFactorXYZ.Font = null;
			this.TextBoxExFactorXYZ.Name = "TextBoxExFactorXYZ";
			this.TextBoxExFactorXYZ.SignDecimalOnly = false;
			// 
			// radioButtonXYZ
			// 
			this.radioButtonXYZ.AccessibleDescription = null;
			this.radioButtonXYZ.AccessibleName = null;
			resources.ApplyResources(this.radioButtonXYZ, "radioButtonXYZ");
			this.radioButtonXYZ.BackgroundImage = null;
			this.radioButtonXYZ.Font = null;
			this.radioButtonXYZ.Name = "radioButtonXYZ";
			// 
			// radioButtonSingleXYZ
			// 
			this.radioButtonSingleXYZ.AccessibleDescription = null;
			this.radioButtonSingleXYZ.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSingleXYZ, "radioButtonSingleXYZ");
			this.radioButtonSingleXYZ.BackgroundImage = null;
			this.radioButtonSingleXYZ.Font = null;
			this.radioButtonSingleXYZ.Name = "radioButtonSingleXYZ";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// TextBoxExFactorY
			// 
			this.TextBoxExFactorY.AccessibleDescription = null;
			this.TextBoxExFactorY.AccessibleName = null;
			resources.ApplyResources(this.TextBoxExFactorY, "TextBoxExFactorY");
			this.TextBoxExFactorY.BackgroundImage = null;
			this.TextBoxExFactorY.DecimalOnly = true;
			this.TextBoxExFactorY.DefaultText = true;
			this.TextBoxExFactorY.DigitOnly = false;
			this.TextBoxExFactorY.Font = null;
			this.TextBoxExFactorY.Name = "TextBoxExFactorY";
			this.TextBoxExFactorY.SignDecimalOnly = false;
			// 
			// TextBoxExFactorX
			// 
			this.TextBoxExFactorX.AccessibleDescription = null;
			this.TextBoxExFactorX.AccessibleName = null;
			resources.ApplyResources(this.TextBoxExFactorX, "TextBoxExFactorX");
			this.TextBoxExFactorX.BackgroundImage = null;
			this.TextBoxExFactorX.DecimalOnly = true;
			this.TextBoxExFactorX.DefaultText = true;
			this.TextBoxExFactorX.DigitOnly = false;
			this.TextBoxExFactorX.Font = null;
			this.TextBoxExFactorX.Name = "TextBoxExFactorX";
			this.TextBoxExFactorX.SignDecimalOnly = false;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// myButtonOk
			// 
			this.myButtonOk.AccessibleDescription = null;
			this.myButtonOk.AccessibleName = null;
			resources.ApplyResources(this.myButtonOk, "myButtonOk");
			this.myButtonOk.BackgroundImage = null;
			this.myButtonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.myButtonOk.Font = null;
			this.myButtonOk.Name = "myButtonOk";
			this.myButtonOk.Click += new System.EventHandler(this.myButtonOk_Click);
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 50;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// DlgDin66025Scal
			// 
			this.AcceptButton = this.myButtonOk;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.myButtonOk;
			this.ControlBox = false;
			this.Controls.Add(this.myButtonOk);
			this.Controls.Add(this.myGroupBoxFactor);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgDin66025Scal";
			this.ShowInTaskbar = false;
			this.myGroupBoxFactor.ResumeLayout(false);
			this.myGroupBoxFactor.PerformLayout();
			this.ResumeLayout(false);

		}
		private void myButtonOk_Click(object sender, System.EventArgs e)
		{
			Close();
		}



		/// <summary>
		/// Timerevent um die Buttongruppe zu überwachen
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			// The order of checks matters. XYZ is tested first, then None, and anything else,
			// including no checked button, counts as type 1.
			if (radioButtonXYZ.Checked)
			{
				// Mode 2 leaves only the common factor box editable.
				TextBoxExFactorX.Enabled = false;
				TextBoxExFactorY.Enabled = false;
                TextBoxExFactorZ.Enabled = false;
				TextBoxExFactorXYZ.Enabled = true;
				myFaktorType = 2;
				return;
			}

			if (radioButtonXYZNone.Checked)
			{
				TextBoxExFactorX.Enabled = false;
				TextBoxExFactorY.Enabled = false;
                TextBoxExFactorZ.Enabled = false;
				TextBoxExFactorXYZ.Enabled = false;
				myFaktorType = 0;
				return;
			}

			//Standard
			TextBoxExFactorX.Enabled = true;
			TextBoxExFactorY.Enabled = true;
            TextBoxExFactorZ.Enabled = true;
			TextBoxExFactorXYZ.Enabled = false;
			myFaktorType = 1;
		}
		/// <summary>
	    /// Eigenschaft Faktor für XYZ-Faktor
	    /// </summary>
		public string FactorXYZ
		{
			get
			{
                // The raw text is returned without parsing, so converting it to a number is up to
                // the reader.
                return this.TextBoxExFactorXYZ.Text;
			}
			set
			{
				this.TextBoxExFactorXYZ.Text = value;
			}
		}
		/// <summary>
		/// Eigenschaft Faktor für X-Faktor
		/// </summary>
        public string FactorX
		{
			get
			{
                return this.TextBoxExFactorX.Text;
			}
			set
			{
				this.TextBoxExFactorX.Text = value;
			}
		}
		/// <summary>
		/// Eigenschaft Faktor für Y-Faktor
		/// </summary>
		public string FactorY
		{
			get
			{
                return this.TextBoxExFactorY.Text;
			}
			set
			{
				this.TextBoxExFactorY.Text = value;
			}
		}

        /// <summary>
        /// Eigenschaft Faktor für Z-Faktor
        /// </summary>
        public string FactorZ
        {
            get
            {
                return this.TextBoxExFactorZ.Text;
            }
            set
            {
                this.TextBoxExFactorZ.Text = value;
            }
        }



    }
}
