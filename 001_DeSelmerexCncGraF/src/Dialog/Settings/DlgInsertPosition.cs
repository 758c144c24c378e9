/*
 * Dialog for entering a named position as X, Y, Z (or tool length) and A text values, with a used
 * or not-used choice. The caller reads and writes all values as strings through the properties,
 * and nothing is parsed here. The constructor records the Z box width, picks whether the Z axis
 * group or the strength-of-materials group is shown, and renames the A captions to Z2 when Z2 is
 * on. The set-position buttons copy the document's absolute coordinates into the boxes picked by
 * the checked radio button. The materials button swaps which group and label are visible and
 * records the result in IsStrengthOfMaterials.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	public class DlgInsertPosition : System.Windows.Forms.Form
	{
		#region Członkowie
        private CncGraFDoc myDocument;

        private System.Windows.Forms.Label label4;
        private De.Selmerex.TextBox.TextBoxEx textBoxExA;
        private System.Windows.Forms.Label labelA;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelZ;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label label7;
        private De.Selmerex.TextBox.TextBoxEx textBoxExZ;
        private System.Windows.Forms.Label label6;
        private De.Selmerex.TextBox.TextBoxEx textBoxExY;
        private System.Windows.Forms.Label label8;
        private De.Selmerex.TextBox.TextBoxEx textBoxExX;
        private System.Windows.Forms.RadioButton radioButtonNotUsed;
        private System.Windows.Forms.RadioButton radioButtonUsed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonXYZ;
        private System.Windows.Forms.RadioButton radioButtonA;
        private System.Windows.Forms.RadioButton radioButtonZ;
        private System.Windows.Forms.RadioButton radioButtonY;
        private System.Windows.Forms.RadioButton radioButtonX;
        private System.Windows.Forms.RadioButton radioButtonXY;
        private System.Windows.Forms.RadioButton radioButtonXYZA;
        private System.Windows.Forms.Button buttonSetAktualPosition;
        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.Button buttonOK;
        private ImageList imageListStatus;

        private int myZSize;
        private System.Windows.Forms.GroupBox groupBoxInput;
        private System.Windows.Forms.Button buttonStrengthOfMaterials;
        private ToolTip toolTip;
        private System.Windows.Forms.Label labelStrengthOfMaterials;
        private System.Windows.Forms.GroupBox groupBoxZ;
        private System.Windows.Forms.GroupBox groupBoxMaterials;
        private System.Windows.Forms.RadioButton radioButtonAMaterials;
        private System.Windows.Forms.RadioButton radioButtonYMaterials;
        private System.Windows.Forms.RadioButton radioButtonXMaterials;
        private System.Windows.Forms.RadioButton radioButtonXYMaterials;
        private System.Windows.Forms.RadioButton radioButtonXYAMaterials;
        private Button buttonSetAktualPositionMaterial;
        private IContainer components;

        /// <summary>
        /// Set only by the materials toggle handler, from the label's visibility. The constructor's
        /// choice of group does not change it, so it stays false until the button is clicked.
        /// </summary>
        private bool myIsStrengthOfMaterials;
		#endregion

		#region Konstruktion/Destruktion

		public DlgInsertPosition(CncGraFDoc aDocument)
		{
			//
			// Erforderlich für die Unterstützung des Windows Forms-Designers
			//
			InitializeComponent();
            myDocument = aDocument;
            // Captured from the designer layout before ViewStrengthOfMaterials can resize the box,
            // so that showing the materials button can restore this width later.
            myZSize = textBoxExZ.Size.Width;
            this.SetZOrMaterials();
            this.SetZ2();
		}


        /// <summary>
        /// Only the captions change. The A text box and the GetAbsolutA reading stay in use, so a
        /// Z2 value travels through the A field and the A property.
        /// </summary>
        private void SetZ2()
        {
            if (myDocument.Settings.SMC.Z2.On)
            {
                this.radioButtonXYZA.Text = "XYZZ2";
                this.radioButtonA.Text = "Z2";
                // Strength of Materials
                this.radioButtonXYAMaterials.Text = "XYZ2";
                this.radioButtonAMaterials.Text = "Z2";
                this.labelA.Text = "Z2";
            }
        }


        private void SetZOrMaterials()
        {
            // The materials group wins only when the location setting asks for it and the toggle
            // button is hidden. The two groups and the two labels always get opposite visibility,
            // and the toggle handler depends on that.
            if (myDocument.Settings.Location.StrengthOfMaterials && !this.buttonStrengthOfMaterials.Visible)
            {
                this.groupBoxMaterials.Visible = true;
                this.groupBoxZ.Visible = false;
                this.labelStrengthOfMaterials.Visible = true;
                this.labelZ.Visible = false;
            }
            else
            {
                this.groupBoxMaterials.Visible = false;
                this.groupBoxZ.Visible = true;
                this.labelZ.Visible = true;
                this.labelStrengthOfMaterials.Visible = false;
            }
        }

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
		#endregion

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt dieser Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgInsertPosition));
            this.groupBoxInput = new System.Windows.Forms.GroupBox();
            this.labelStrengthOfMaterials = new System.Windows.Forms.Label();
            this.buttonStrengthOfMaterials = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxExA = new De.Selmerex.TextBox.TextBoxEx();
            this.labelA = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelZ = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxExZ = new De.Selmerex.TextBox.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxExY = new De.Selmerex.TextBox.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxExX = new De.Selmerex.TextBox.TextBoxEx();
            this.radioButtonNotUsed = new System.Windows.Forms.RadioButton();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.radioButtonUsed = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxZ = new System.Windows.Forms.GroupBox();
            this.radioButtonXYZ = new System.Windows.Forms.RadioButton();
            this.radioButtonA = new System.Windows.Forms.RadioButton();
            this.radioButtonZ = new System.Windows.Forms.RadioButton();
            this.radioButtonY = new System.Windows.Forms.RadioButton();
            this.radioButtonX = new System.Windows.Forms.RadioButton();
            this.radioButtonXY = new System.Windows.Forms.RadioButton();
            this.radioButtonXYZA = new System.Windows.Forms.RadioButton();
            this.buttonSetAktualPosition = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxMaterials = new System.Windows.Forms.GroupBox();
            this.radioButtonAMaterials = new System.Windows.Forms.RadioButton();
            this.radioButtonYMaterials = new System.Windows.Forms.RadioButton();
            this.radioButtonXMaterials = new System.Windows.Forms.RadioButton();
            this.radioButtonXYMaterials = new System.Windows.Forms.RadioButton();
            this.radioButtonXYAMaterials = new System.Windows.Forms.RadioButton();
            this.buttonSetAktualPositionMaterial = new System.Windows.Forms.Button();
            this.groupBoxInput.SuspendLayout();
            this.groupBoxZ.SuspendLayout();
            this.groupBoxMaterials.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Controls.Add(this.labelStrengthOfMaterials);
            this.groupBoxInput.Controls.Add(this.buttonStrengthOfMaterials);
            this.groupBoxInput.Controls.Add(this.label4);
            this.groupBoxInput.Controls.Add(this.textBoxExA);
            this.groupBoxInput.Controls.Add(this.labelA);
            this.groupBoxInput.Controls.Add(this.textBoxName);
            this.groupBoxInput.Controls.Add(this.label2);
            this.groupBoxInput.Controls.Add(this.labelY);
            this.groupBoxInput.Controls.Add(this.labelZ);
            this.groupBoxInput.Controls.Add(this.labelX);
            this.groupBoxInput.Controls.Add(this.label7);
            this.groupBoxInput.Controls.Add(this.textBoxExZ);
            this.groupBoxInput.Controls.Add(this.label6);
            this.groupBoxInput.Controls.Add(this.textBoxExY);
            this.groupBoxInput.Controls.Add(this.label8);
            this.groupBoxInput.Controls.Add(this.textBoxExX);
            this.groupBoxInput.Controls.Add(this.radioButtonNotUsed);
            this.groupBoxInput.Controls.Add(this.radioButtonUsed);
            this.groupBoxInput.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxInput, "groupBoxInput");
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.TabStop = false;
            // 
            // labelStrengthOfMaterials
            // 
            resources.ApplyResources(this.labelStrengthOfMaterials, "labelStrengthOfMaterials");
            this.labelStrengthOfMaterials.Name = "labelStrengthOfMaterials";
            // 
            // buttonStrengthOfMaterials
            // 
            resources.ApplyResources(this.buttonStrengthOfMaterials, "buttonStrengthOfMaterials");
            this.buttonStrengthOfMaterials.Name = "buttonStrengthOfMaterials";
            this.toolTip.SetToolTip(this.buttonStrengthOfMaterials, resources.GetString("buttonStrengthOfMaterials.ToolTip"));
            this.buttonStrengthOfMaterials.Click += new System.EventHandler(this.buttonStrengthOfMaterials_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxExA
            // 
            this.textBoxExA.DecimalOnly = false;
            this.textBoxExA.DefaultText = false;
            this.textBoxExA.DigitOnly = false;
            resources.ApplyResources(this.textBoxExA, "textBoxExA");
            this.textBoxExA.Name = "textBoxExA";
            this.textBoxExA.SignDecimalOnly = true;
            // 
            // labelA
            // 
            resources.ApplyResources(this.labelA, "labelA");
            this.labelA.Name = "labelA";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelY
            // 
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.Name = "labelY";
            // 
            // labelZ
            // 
            resources.ApplyResources(this.labelZ, "labelZ");
            this.labelZ.Name = "labelZ";
            // 
            // labelX
            // 
            resources.ApplyResources(this.labelX, "labelX");
            this.labelX.Name = "labelX";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxExZ
            // 
            this.textBoxExZ.DecimalOnly = false;
            this.textBoxExZ.DefaultText = false;
            this.textBoxExZ.DigitOnly = false;
            resources.ApplyResources(this.textBoxExZ, "textBoxExZ");
            this.textBoxExZ.Name = "textBoxExZ";
            this.textBoxExZ.SignDecimalOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxExY
            // 
            this.textBoxExY.DecimalOnly = false;
            this.textBoxExY.DefaultText = false;
            this.textBoxExY.DigitOnly = false;
            resources.ApplyResources(this.textBoxExY, "textBoxExY");
            this.textBoxExY.Name = "textBoxExY";
            this.textBoxExY.SignDecimalOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxExX
            // 
            this.textBoxExX.DecimalOnly = false;
            this.textBoxExX.DefaultText = false;
            this.textBoxExX.DigitOnly = false;
            resources.ApplyResources(this.textBoxExX, "textBoxExX");
            this.textBoxExX.Name = "textBoxExX";
            this.textBoxExX.SignDecimalOnly = true;
            // 
            // radioButtonNotUsed
            // 
            resources.ApplyResources(this.radioButtonNotUsed, "radioButtonNotUsed");
            this.radioButtonNotUsed.ImageList = this.imageListStatus;
            this.radioButtonNotUsed.Name = "radioButtonNotUsed";
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.White;
            this.imageListStatus.Images.SetKeyName(0, "Green Checkmark 24 h i8.ico");
            this.imageListStatus.Images.SetKeyName(1, "Red Delete 24 h i8.ico");
            // 
            // radioButtonUsed
            // 
            this.radioButtonUsed.Checked = true;
            resources.ApplyResources(this.radioButtonUsed, "radioButtonUsed");
            this.radioButtonUsed.ImageList = this.imageListStatus;
            this.radioButtonUsed.Name = "radioButtonUsed";
            this.radioButtonUsed.TabStop = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBoxZ
            // 
            this.groupBoxZ.Controls.Add(this.radioButtonXYZ);
            this.groupBoxZ.Controls.Add(this.radioButtonA);
            this.groupBoxZ.Controls.Add(this.radioButtonZ);
            this.groupBoxZ.Controls.Add(this.radioButtonY);
            this.groupBoxZ.Controls.Add(this.radioButtonX);
            this.groupBoxZ.Controls.Add(this.radioButtonXY);
            this.groupBoxZ.Controls.Add(this.radioButtonXYZA);
            this.groupBoxZ.Controls.Add(this.buttonSetAktualPosition);
            resources.ApplyResources(this.groupBoxZ, "groupBoxZ");
            this.groupBoxZ.Name = "groupBoxZ";
            this.groupBoxZ.TabStop = false;
            // 
            // radioButtonXYZ
            // 
            resources.ApplyResources(this.radioButtonXYZ, "radioButtonXYZ");
            this.radioButtonXYZ.Name = "radioButtonXYZ";
            // 
            // radioButtonA
            // 
            resources.ApplyResources(this.radioButtonA, "radioButtonA");
            this.radioButtonA.Name = "radioButtonA";
            // 
            // radioButtonZ
            // 
            resources.ApplyResources(this.radioButtonZ, "radioButtonZ");
            this.radioButtonZ.Name = "radioButtonZ";
            // 
            // radioButtonY
            // 
            resources.ApplyResources(this.radioButtonY, "radioButtonY");
            this.radioButtonY.Name = "radioButtonY";
            // 
            // radioButtonX
            // 
            resources.ApplyResources(this.radioButtonX, "radioButtonX");
            this.radioButtonX.Name = "radioButtonX";
            // 
            // radioButtonXY
            // 
            resources.ApplyResources(this.radioButtonXY, "radioButtonXY");
            this.radioButtonXY.Name = "radioButtonXY";
            // 
            // radioButtonXYZA
            // 
            this.radioButtonXYZA.Checked = true;
            resources.ApplyResources(this.radioButtonXYZA, "radioButtonXYZA");
            this.radioButtonXYZA.Name = "radioButtonXYZA";
            this.radioButtonXYZA.TabStop = true;
            // 
            // buttonSetAktualPosition
            // 
            resources.ApplyResources(this.buttonSetAktualPosition, "buttonSetAktualPosition");
            this.buttonSetAktualPosition.Name = "buttonSetAktualPosition";
            this.buttonSetAktualPosition.Click += new System.EventHandler(this.buttonSetAktualPosition_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonAbort
            // 
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.Name = "buttonAbort";
            // 
            // groupBoxMaterials
            // 
            this.groupBoxMaterials.Controls.Add(this.radioButtonAMaterials);
            this.groupBoxMaterials.Controls.Add(this.radioButtonYMaterials);
            this.groupBoxMaterials.Controls.Add(this.radioButtonXMaterials);
            this.groupBoxMaterials.Controls.Add(this.radioButtonXYMaterials);
            this.groupBoxMaterials.Controls.Add(this.radioButtonXYAMaterials);
            this.groupBoxMaterials.Controls.Add(this.buttonSetAktualPositionMaterial);
            resources.ApplyResources(this.groupBoxMaterials, "groupBoxMaterials");
            this.groupBoxMaterials.Name = "groupBoxMaterials";
            this.groupBoxMaterials.TabStop = false;
            // 
            // radioButtonAMaterials
            // 
            resources.ApplyResources(this.radioButtonAMaterials, "radioButtonAMaterials");
            this.radioButtonAMaterials.Name = "radioButtonAMaterials";
            // 
            // radioButtonYMaterials
            // 
            resources.ApplyResources(this.radioButtonYMaterials, "radioButtonYMaterials");
            this.radioButtonYMaterials.Name = "radioButtonYMaterials";
            // 
            // radioButtonXMaterials
            // 
            resources.ApplyResources(this.radioButtonXMaterials, "radioButtonXMaterials");
            this.radioButtonXMaterials.Name = "radioButtonXMaterials";
            // 
            // radioButtonXYMaterials
            // 
            resources.ApplyResources(this.radioButtonXYMaterials, "radioButtonXYMaterials");
            this.radioButtonXYMaterials.Name = "radioButtonXYMaterials";
            // 
            // radioButtonXYAMaterials
            // 
            this.radioButtonXYAMaterials.Checked = true;
            resources.ApplyResources(this.radioButtonXYAMaterials, "radioButtonXYAMaterials");
            this.radioButtonXYAMaterials.Name = "radioButtonXYAMaterials";
            this.radioButtonXYAMaterials.TabStop = true;
            // 
            // buttonSetAktualPositionMaterial
            // 
            resources.ApplyResources(this.buttonSetAktualPositionMaterial, "buttonSetAktualPositionMaterial");
            this.buttonSetAktualPositionMaterial.Name = "buttonSetAktualPositionMaterial";
            this.buttonSetAktualPositionMaterial.Click += new System.EventHandler(this.buttonSetAktualPositionMaterial_Click);
            // 
            // DlgInsertPosition
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxMaterials);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxInput);
            this.Controls.Add(this.groupBoxZ);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgInsertPosition";
            this.ShowInTaskbar = false;
            this.groupBoxInput.ResumeLayout(false);
            this.groupBoxInput.PerformLayout();
            this.groupBoxZ.ResumeLayout(false);
            this.groupBoxMaterials.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		public string X
		{
			get
			{
			    return this.textBoxExX.Text;
			}
			set
			{
				this.textBoxExX.Text = value;
			}
		}

        public string Y
		{
			get
			{
                return this.textBoxExY.Text;
			}
			set
			{
                this.textBoxExY.Text = value;
			}
		}

		/// <summary>
		/// Returns the Z box text whichever group is visible. That box holds the Z value in one
		/// mode and the tool length in the other.
		/// </summary>
		public string ZOrToolLength
		{
			get
			{
				return this.textBoxExZ.Text;
			}
			set
			{
				this.textBoxExZ.Text = value;
			}
		}

		public string A
		{
			get
			{
				return this.textBoxExA.Text;
			}
			set
			{
                this.textBoxExA.Text = value;
			}
		}

        public string PositionName
        {
            get
            {
                return this.textBoxName.Text;
            }
            set
            {
                this.textBoxName.Text = value;
            }
        }

       /// <summary>
       /// Exposes the radio button itself, so the caller can read or set Checked. The designer
       /// checks Used initially.
       /// </summary>
       public RadioButton Used
        {
            get
            {
                return this.radioButtonUsed;
            }
        }

        public RadioButton NotUsed
        {
            get
            {
                return this.radioButtonNotUsed;
            }
        }

        public bool IsStrengthOfMaterials
        {
            get
            {
                return this.myIsStrengthOfMaterials;
            }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// When true, the button is shown and the Z box gets back its constructor-time width. When
        /// false, the button is hidden and the Z box widens to match the X box. The groups are not
        /// switched here, because that choice is made only in the constructor and by the toggle
        /// button.
        /// </summary>
        public void ViewStrengthOfMaterials(bool aView)
        {
            this.buttonStrengthOfMaterials.Visible = aView;
            if (aView)
            {
                this.textBoxExZ.Size = new System.Drawing.Size(myZSize, this.textBoxExZ.Size.Height);
            }
            else
            {
                this.textBoxExZ.Size = new System.Drawing.Size(this.textBoxExX.Size.Width, this.textBoxExZ.Size.Height);
            }

        }
        #endregion

        #region Ereignishändler
        /// <summary>
        /// A box is overwritten only when the checked option includes its axis. For example, with
        /// XY checked, X and Y are filled while Z and A keep their text. Each value is rounded to
        /// three decimals and formatted with the current culture, so 12.34567 becomes 12.346,
        /// possibly with a comma as separator.
        /// </summary>
        private void buttonSetAktualPosition_Click(object sender, System.EventArgs e)
        {
            if (this.radioButtonXYZA.Checked || this.radioButtonXY.Checked || this.radioButtonXYZ.Checked || this.radioButtonX.Checked)
            {
                this.textBoxExX.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutX(), 3).ToString();
            }
            if (this.radioButtonXYZA.Checked || this.radioButtonXY.Checked || this.radioButtonXYZ.Checked || this.radioButtonY.Checked)
            {
                this.textBoxExY.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutY(), 3).ToString();
            }
            if (this.radioButtonXYZA.Checked || this.radioButtonXYZ.Checked || this.radioButtonZ.Checked)
            {
                this.textBoxExZ.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutZ(), 3).ToString();
            }
            if (this.radioButtonXYZA.Checked || this.radioButtonA.Checked)
            {
                this.textBoxExA.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutA(), 3).ToString();
            }
        }

        /// <summary>
        /// Each visibility is inverted rather than set, so groups and labels stay opposite only
        /// because SetZOrMaterials started them opposite.
        /// </summary>
        private void buttonStrengthOfMaterials_Click(object sender, EventArgs e)
        {
            this.labelStrengthOfMaterials.Visible = !this.labelStrengthOfMaterials.Visible;
            this.labelZ.Visible = !this.labelZ.Visible;
            this.myIsStrengthOfMaterials = this.labelStrengthOfMaterials.Visible;
            this.groupBoxMaterials.Visible = !this.groupBoxMaterials.Visible;
            this.groupBoxZ.Visible = !this.groupBoxZ.Visible;
        }

        /// <summary>
        /// The materials options have no Z choice, so this handler never overwrites the Z or
        /// tool-length box. XYA fills X, Y and A.
        /// </summary>
        private void buttonSetAktualPositionMaterial_Click(object sender, EventArgs e)
        {
            if (this.radioButtonXYAMaterials.Checked || this.radioButtonXYMaterials.Checked || this.radioButtonXMaterials.Checked)
            {
                this.textBoxExX.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutX(), 3).ToString();
            }
            if (this.radioButtonXYAMaterials.Checked || this.radioButtonXYMaterials.Checked || this.radioButtonYMaterials.Checked)
            {
                this.textBoxExY.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutY(), 3).ToString();
            }
            if (this.radioButtonXYAMaterials.Checked || this.radioButtonAMaterials.Checked)
            {
                this.textBoxExA.Text = Math.Round(myDocument.CoordinateAdmin.GetAbsolutA(), 3).ToString();
            }
            
        } 
        #endregion
    }
}
