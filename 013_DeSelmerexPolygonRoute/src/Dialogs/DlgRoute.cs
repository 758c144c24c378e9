/*
 * Dialog that collects route options: smoothing on or off with a factor from 1 to 99, rounding,
 * way optimisation, and an optional connect distance entered as text. Callers set and read the
 * choices through the properties. The setters also mirror the enable state of dependent controls,
 * as the check-box handlers do when the user clicks. A form timer keeps OK enabled only while way
 * optimisation, smoothing or rounding is checked, and Help opens a CHM file through the given help
 * settings.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Globalization; 
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Help;

namespace De.Selmerex.PolygonRoute.Dialogs
{
	public class DlgRoute : System.Windows.Forms.Form
	{
        private De.Selmerex.Help.HelpSettings myHelpSettings;
        private System.Collections.ArrayList myActiveTools;
        private System.Resources.ResourceManager myResourceManager;
        private string myCulture;
        private string myMessageCaption;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAbort;
        private System.Windows.Forms.CheckBox checkBoxSmooth;
        private System.Windows.Forms.GroupBox groupBoxSmooth;
        private System.Windows.Forms.NumericUpDown numericUpDownSmooth;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.CheckBox checkBoxBezier;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.CheckBox checkBoxConnect;
        private System.Windows.Forms.Label labelMMWay;
        private System.Windows.Forms.CheckBox checkBoxWayOptimization;
        private De.Selmerex.TextBox.TextBoxEx textBoxExConnectMM;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitSmooth reads controls that exist only after InitializeComponent has run, so the
		/// order matters.
		/// </summary>
		public DlgRoute(string aCulture, ArrayList aActiveTools, HelpSettings aHelpSettings, string aMessageCaption)
		{
            myCulture = aCulture;
            myActiveTools = aActiveTools;
            myHelpSettings = aHelpSettings;
            myMessageCaption = aMessageCaption;
            
			InitializeComponent();
            InitRes();

            InitSmooth();
		}

        private void InitSmooth()
        {
            numericUpDownSmooth.Enabled = checkBoxSmooth.Checked;
        }

        private void InitRes()
        {
            try
            {
                myResourceManager = new System.Resources.ResourceManager("De.Selmerex.PolygonRoute.Res.WinFormStrings", typeof(DlgRoute).Assembly);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Any exception, for example one from an unknown culture name passed to CultureInfo,
        /// yields a readable fallback message naming the key instead of an exception.
        /// </summary>
        private string GetResourceString(string aName)
        {
            try
            {
               return this.myResourceManager.GetString(aName, new CultureInfo(myCulture));
            }
            catch
            {
               return @"Resource error, string " + aName + " not found!";
            }
        }
        
        public bool MakeRound
        {
            get
            {
                return checkBoxBezier.Checked;
            }
            set 
            {
                checkBoxBezier.Checked = value;
            }
        }

        public bool SmoothOn
        {
            get
            {
                return checkBoxSmooth.Checked;
            }
            set
            {
                checkBoxSmooth.Checked = value;
            }
        }

        /// <summary>
        /// The designer limits the control to 1 to 99, so the cast to byte cannot overflow; setting
        /// a value outside that range, such as 0, makes NumericUpDown throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public byte SmoothFactor
        {
            get
            {
                return (byte)numericUpDownSmooth.Value;
            }
            set
            {
                numericUpDownSmooth.Value = value;
            }
        }

        public bool RouteOn
        {
            get
            {
                return checkBoxWayOptimization.Checked;
            }
            // Enabling checkBoxConnect here as well covers assignments that leave Checked
            // unchanged, which raise no CheckedChanged event.
            set
            {
                checkBoxWayOptimization.Checked = value;
                checkBoxConnect.Enabled = checkBoxWayOptimization.Checked;
            }
        }

        public bool RouteConnect
        {
            get
            {
                return checkBoxConnect.Checked;
            }
            // The enable state follows the new value directly, for the same reason as in RouteOn.
            set
            {
                checkBoxConnect.Checked = value;
                textBoxExConnectMM.Enabled = value;
                labelMMWay.Enabled = value;
            }
        }

        /// <summary>
        /// Returned exactly as entered; it is not converted to a number here.
        /// </summary>
        public string RouteConnectValue
        {
            get
            {
                return textBoxExConnectMM.Text;
            }
            set
            {
                textBoxExConnectMM.Text = value;
            }
        }

        /// <summary>
        /// Unchecks and locks way optimisation and its whole settings group, so RouteOn reads false
        /// afterwards.
        /// </summary>
        public void DisableRoute()
        {
            checkBoxWayOptimization.Checked = false;
            checkBoxWayOptimization.Enabled = false;
            groupBoxSettings.Enabled = false;
        }
        
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the timer, which was created with it as its container, so this also
			// stops and releases the timer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRoute));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.checkBoxSmooth = new System.Windows.Forms.CheckBox();
            this.groupBoxSmooth = new System.Windows.Forms.GroupBox();
            this.numericUpDownSmooth = new System.Windows.Forms.NumericUpDown();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.checkBoxBezier = new System.Windows.Forms.CheckBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxConnect = new System.Windows.Forms.CheckBox();
            this.labelMMWay = new System.Windows.Forms.Label();
            this.checkBoxWayOptimization = new System.Windows.Forms.CheckBox();
            this.textBoxExConnectMM = new De.Selmerex.TextBox.TextBoxEx();
            this.groupBoxSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).BeginInit();
            this.groupBoxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonAbort
            // 
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.Name = "buttonAbort";
            // 
            // checkBoxSmooth
            // 
            resources.ApplyResources(this.checkBoxSmooth, "checkBoxSmooth");
            this.checkBoxSmooth.Name = "checkBoxSmooth";
            this.checkBoxSmooth.CheckedChanged += new System.EventHandler(this.checkBoxSmooth_CheckedChanged);
            // 
            // groupBoxSmooth
            // 
            this.groupBoxSmooth.Controls.Add(this.checkBoxBezier);
            this.groupBoxSmooth.Controls.Add(this.numericUpDownSmooth);
            this.groupBoxSmooth.Controls.Add(this.checkBoxSmooth);
            resources.ApplyResources(this.groupBoxSmooth, "groupBoxSmooth");
            this.groupBoxSmooth.Name = "groupBoxSmooth";
            this.groupBoxSmooth.TabStop = false;
            // 
            // numericUpDownSmooth
            // 
            resources.ApplyResources(this.numericUpDownSmooth, "numericUpDownSmooth");
            this.numericUpDownSmooth.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownSmooth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSmooth.Name = "numericUpDownSmooth";
            this.numericUpDownSmooth.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // checkBoxBezier
            // 
            resources.ApplyResources(this.checkBoxBezier, "checkBoxBezier");
            this.checkBoxBezier.Name = "checkBoxBezier";
            this.checkBoxBezier.UseVisualStyleBackColor = true;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.checkBoxConnect);
            this.groupBoxSettings.Controls.Add(this.labelMMWay);
            this.groupBoxSettings.Controls.Add(this.checkBoxWayOptimization);
            this.groupBoxSettings.Controls.Add(this.textBoxExConnectMM);
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.TabStop = false;
            // 
            // checkBoxConnect
            // 
            resources.ApplyResources(this.checkBoxConnect, "checkBoxConnect");
            this.checkBoxConnect.Name = "checkBoxConnect";
            this.checkBoxConnect.UseVisualStyleBackColor = true;
            this.checkBoxConnect.CheckedChanged += new System.EventHandler(this.checkBoxConnect_CheckedChanged);
            // 
            // labelMMWay
            // 
            resources.ApplyResources(this.labelMMWay, "labelMMWay");
            this.labelMMWay.Name = "labelMMWay";
            // 
            // checkBoxWayOptimization
            // 
            resources.ApplyResources(this.checkBoxWayOptimization, "checkBoxWayOptimization");
            this.checkBoxWayOptimization.Name = "checkBoxWayOptimization";
            this.checkBoxWayOptimization.UseVisualStyleBackColor = true;
            this.checkBoxWayOptimization.CheckedChanged += new System.EventHandler(this.checkBoxRouteOn_CheckedChanged_1);
            // 
            // textBoxExConnectMM
            // 
            this.textBoxExConnectMM.DecimalOnly = true;
            this.textBoxExConnectMM.DefaultText = true;
            this.textBoxExConnectMM.DigitOnly = false;
            resources.ApplyResources(this.textBoxExConnectMM, "textBoxExConnectMM");
            this.textBoxExConnectMM.Name = "textBoxExConnectMM";
            this.textBoxExConnectMM.SignDecimalOnly = false;
            // 
            // DlgRoute
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBoxSmooth);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRoute";
            this.ShowInTaskbar = false;
            this.groupBoxSmooth.ResumeLayout(false);
            this.groupBoxSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).EndInit();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
		
        /// <summary>
        /// Keeps the factor field enabled only while smoothing is checked.
        /// </summary>
        private void checkBoxSmooth_CheckedChanged(object sender, System.EventArgs e)
        {
			InitSmooth();		
        }

        /// <summary>
        /// Only IOException is handled, shown as a warning built from resource cncGraF_6 and the
        /// help file name; other exceptions propagate.
        /// </summary>
        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            try
            {
                De.Selmerex.Help.CHM chm = new CHM();
                chm.Show(myHelpSettings, this);
            }
            catch (IOException)
            {
                MessageBox.Show(this, StringInsert.Get(GetResourceString("cncGraF_6"), myHelpSettings.CHMFile), myMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void checkBoxRouteOn_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxSettings.Enabled = checkBoxWayOptimization.Checked;
        }

        /// <summary>
        /// Polled on every tick rather than reacting to each box, so OK follows any change to the
        /// three options, including changes made through the properties.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (checkBoxWayOptimization.Checked ||
                checkBoxSmooth.Checked  ||
                checkBoxBezier.Checked )
            {
                buttonOK.Enabled = true;
            }
            else
            {
                buttonOK.Enabled = false;                
            }
        }

        /// <summary>
        /// Connect can be used only with way optimisation on; the distance box and its label follow
        /// the connect box's own state.
        /// </summary>
        private void checkBoxRouteOn_CheckedChanged_1(object sender, EventArgs e)
        {
            checkBoxConnect.Enabled = checkBoxWayOptimization.Checked;
            textBoxExConnectMM.Enabled = checkBoxConnect.Checked;
            labelMMWay.Enabled = checkBoxConnect.Checked;
        }

        /// <summary>
        /// The distance entry is usable only while connect is checked.
        /// </summary>
        private void checkBoxConnect_CheckedChanged(object sender, EventArgs e)
        {
            textBoxExConnectMM.Enabled = checkBoxConnect.Checked;
            labelMMWay.Enabled = checkBoxConnect.Checked;
        }
	}
}
