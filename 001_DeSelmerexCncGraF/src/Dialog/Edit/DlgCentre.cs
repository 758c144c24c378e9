/*
 * Collects options for an edit operation in a fixed modal dialog: a reference choice (Centre or
 * Border, with X and Y text for Border), an Area or Material choice, and a target set (All, Drills
 * or Vektors). Callers set and read the choices through the public properties before and after
 * showing the form. A running timer keeps the X/Y boxes in step with the Border choice. OK is
 * disabled at control creation when the caller has disabled all three target buttons, and F1 or
 * the Help button opens a help page through the document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// Description for DlgCentre.
	/// </summary>
	public class DlgCentre : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only to open the help page.
		/// </summary>
		private CncGraFDoc myDocument;

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonCentre;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExY;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExX;
		private System.Windows.Forms.RadioButton radioButtonRand;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonMaterial;
        private System.Windows.Forms.RadioButton radioButtonArea;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.RadioButton radioButtonDrills;
        private System.Windows.Forms.RadioButton radioButtonVektors;
        private Button buttonHelp;
		private System.ComponentModel.IContainer components;

		public DlgCentre(CncGraFDoc aDocument)
		{
			//
			// Required for Windows Form Designer support
			//
			myDocument = aDocument;
			InitializeComponent();
		}

		protected override void OnCreateControl()
		{
			// Runs before the base call, when the caller has already had the chance to disable
			// target buttons through All, Drills and Vektors. It runs once, so later Enabled
			// changes are not reflected on OK.
			InitButtonOK();
			base.OnCreateControl();
		}

		private void InitButtonOK()
		{
			// OK is disabled only when none of the three target choices can be picked; nothing
			// here enables it again.
			if(this.radioButtonAll.Enabled ==false && this.radioButtonDrills.Enabled==false && this.radioButtonVektors.Enabled ==false)
			{
				this.buttonOK.Enabled= false;
			}
		}

		/// <summary>
		/// These return the controls themselves, not their state, so a caller can set Enabled or
		/// Checked on them directly.
		/// </summary>
		public RadioButton All{get{return radioButtonAll;}}
		public RadioButton Drills{get{return radioButtonDrills;}}
		public RadioButton Vektors{get{return radioButtonVektors;}}
		public bool Area{get {return radioButtonArea.Checked;}set{radioButtonArea.Checked = value;}}
        public bool Material { get { return radioButtonMaterial.Checked; } set { radioButtonMaterial.Checked = value; } }
        public bool Centre { get { return radioButtonCentre.Checked; } set { radioButtonCentre.Checked = value; } }
        public bool Border { get { return radioButtonRand.Checked; } set { radioButtonRand.Checked = value; } }
        /// <summary>
        /// Raw text with no parsing; a caller that needs numbers must convert X and Y itself.
        /// </summary>
        public string X { get { return TextBoxExX.Text; } set { TextBoxExX.Text = value; } }
        public string Y { get { return TextBoxExY.Text; } set { TextBoxExY.Text = value; } }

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCentre));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBoxExY = new De.Selmerex.TextBox.TextBoxEx();
            this.TextBoxExX = new De.Selmerex.TextBox.TextBoxEx();
            this.radioButtonRand = new System.Windows.Forms.RadioButton();
            this.radioButtonCentre = new System.Windows.Forms.RadioButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonArea = new System.Windows.Forms.RadioButton();
            this.radioButtonMaterial = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.radioButtonDrills = new System.Windows.Forms.RadioButton();
            this.radioButtonVektors = new System.Windows.Forms.RadioButton();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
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
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TextBoxExY);
            this.groupBox1.Controls.Add(this.TextBoxExX);
            this.groupBox1.Controls.Add(this.radioButtonRand);
            this.groupBox1.Controls.Add(this.radioButtonCentre);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // TextBoxExY
            // 
            this.TextBoxExY.AccessibleDescription = null;
            this.TextBoxExY.AccessibleName = null;
            resources.ApplyResources(this.TextBoxExY, "TextBoxExY");
            this.TextBoxExY.BackgroundImage = null;
            this.TextBoxExY.DecimalOnly = false;
            this.TextBoxExY.DefaultText = true;
            this.TextBoxExY.DigitOnly = false;
            this.TextBoxExY.Font = null;
            this.TextBoxExY.Name = "TextBoxExY";
            this.TextBoxExY.SignDecimalOnly = true;
            // 
            // TextBoxExX
            // 
            this.TextBoxExX.AccessibleDescription = null;
            this.TextBoxExX.AccessibleName = null;
            resources.ApplyResources(this.TextBoxExX, "TextBoxExX");
            this.TextBoxExX.BackgroundImage = null;
            this.TextBoxExX.DecimalOnly = false;
            this.TextBoxExX.DefaultText = true;
            this.TextBoxExX.DigitOnly = false;
            this.TextBoxExX.Font = null;
            this.TextBoxExX.Name = "TextBoxExX";
            this.TextBoxExX.SignDecimalOnly = true;
            // 
            // radioButtonRand
            // 
            this.radioButtonRand.AccessibleDescription = null;
            this.radioButtonRand.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRand, "radioButtonRand");
            this.radioButtonRand.BackgroundImage = null;
            this.radioButtonRand.Font = null;
            this.radioButtonRand.Name = "radioButtonRand";
            // 
            // radioButtonCentre
            // 
            this.radioButtonCentre.AccessibleDescription = null;
            this.radioButtonCentre.AccessibleName = null;
            resources.ApplyResources(this.radioButtonCentre, "radioButtonCentre");
            this.radioButtonCentre.BackgroundImage = null;
            this.radioButtonCentre.Checked = true;
            this.radioButtonCentre.Font = null;
            this.radioButtonCentre.Name = "radioButtonCentre";
            this.radioButtonCentre.TabStop = true;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.radioButtonArea);
            this.groupBox2.Controls.Add(this.radioButtonMaterial);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioButtonArea
            // 
            this.radioButtonArea.AccessibleDescription = null;
            this.radioButtonArea.AccessibleName = null;
            resources.ApplyResources(this.radioButtonArea, "radioButtonArea");
            this.radioButtonArea.BackgroundImage = null;
            this.radioButtonArea.Font = null;
            this.radioButtonArea.Name = "radioButtonArea";
            // 
            // radioButtonMaterial
            // 
            this.radioButtonMaterial.AccessibleDescription = null;
            this.radioButtonMaterial.AccessibleName = null;
            resources.ApplyResources(this.radioButtonMaterial, "radioButtonMaterial");
            this.radioButtonMaterial.BackgroundImage = null;
            this.radioButtonMaterial.Checked = true;
            this.radioButtonMaterial.Font = null;
            this.radioButtonMaterial.Name = "radioButtonMaterial";
            this.radioButtonMaterial.TabStop = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.radioButtonAll);
            this.groupBox3.Controls.Add(this.radioButtonDrills);
            this.groupBox3.Controls.Add(this.radioButtonVektors);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AccessibleDescription = null;
            this.radioButtonAll.AccessibleName = null;
            resources.ApplyResources(this.radioButtonAll, "radioButtonAll");
            this.radioButtonAll.BackgroundImage = null;
            this.radioButtonAll.Font = null;
            this.radioButtonAll.Name = "radioButtonAll";
            // 
            // radioButtonDrills
            // 
            this.radioButtonDrills.AccessibleDescription = null;
            this.radioButtonDrills.AccessibleName = null;
            resources.ApplyResources(this.radioButtonDrills, "radioButtonDrills");
            this.radioButtonDrills.BackgroundImage = null;
            this.radioButtonDrills.Font = null;
            this.radioButtonDrills.Name = "radioButtonDrills";
            // 
            // radioButtonVektors
            // 
            this.radioButtonVektors.AccessibleDescription = null;
            this.radioButtonVektors.AccessibleName = null;
            resources.ApplyResources(this.radioButtonVektors, "radioButtonVektors");
            this.radioButtonVektors.BackgroundImage = null;
            this.radioButtonVektors.Checked = true;
            this.radioButtonVektors.Font = null;
            this.radioButtonVektors.Name = "radioButtonVektors";
            this.radioButtonVektors.TabStop = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.AccessibleDescription = null;
            this.buttonHelp.AccessibleName = null;
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.BackgroundImage = null;
            this.buttonHelp.Font = null;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // DlgCentre
            // 
            this.AcceptButton = this.buttonOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgCentre";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// The timer is enabled in InitializeComponent with the default Windows Forms interval, so
        /// this polling replaces a CheckedChanged handler. X and Y are editable only while Border
        /// is selected, and Centre starts checked, so they start out disabled.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if(radioButtonRand.Checked)
            {
                TextBoxExX.Enabled = true;
                TextBoxExY.Enabled = true;
            }
            else
            {
                TextBoxExX.Enabled = false;
                TextBoxExY.Enabled = false;
           }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            myDocument.ShowHelp("DrawEditing.htm",this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is set on the form, so F1 reaches here whichever child control has focus.
            if (e.KeyCode == Keys.F1)
            {
                myDocument.ShowHelp("DrawEditing.htm", this);
            }

            base.OnKeyDown(e);
        }
	}
}
