/*
 * A fixed tool-window dialog where the user chooses whether a bridge follows the tool diameter or
 * a typed millimetre value. Callers set and read the choice through BridgeIsToolDiameter and the
 * typed text through BridgeIsMM, and they can subscribe to a started event. All captions, sizes
 * and positions come from the form's resource file. Because buttonClose has DialogResult.OK,
 * clicking it makes a modal ShowDialog return OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using De.Selmerex.TextBox;

namespace De.Selmerex.Editor.Dialogs
{
	public class DlgBridge : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonMM;
		private System.Windows.Forms.RadioButton radioButtonToolDiameter;
		private System.Windows.Forms.Label labelBridge;
		private De.Selmerex.TextBox.TextBoxEx textBoxExIntersectMM;
		private System.Windows.Forms.Label labelMM;
		private Divelements.WizardFramework.InformationBox informationBoxInfo;
		private System.Windows.Forms.LabelWithDivider labelWithDividerInfo;


		#region public:
		public delegate void StartedEventHandler();
		#endregion

		private StartedEventHandler myStartedEventHandler;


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
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgBridge));
			this.buttonClose = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxExIntersectMM = new De.Selmerex.TextBox.TextBoxEx();
			this.informationBoxInfo = new Divelements.WizardFramework.InformationBox();
			this.labelMM = new System.Windows.Forms.Label();
			this.radioButtonMM = new System.Windows.Forms.RadioButton();
			this.radioButtonToolDiameter = new System.Windows.Forms.RadioButton();
			this.labelBridge = new System.Windows.Forms.Label();
			this.labelWithDividerInfo = new System.Windows.Forms.LabelWithDivider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.AccessibleDescription = null;
			this.buttonClose.AccessibleName = null;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.BackgroundImage = null;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Font = null;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.textBoxExIntersectMM);
			this.groupBox1.Controls.Add(this.informationBoxInfo);
			this.groupBox1.Controls.Add(this.labelMM);
			this.groupBox1.Controls.Add(this.radioButtonMM);
			this.groupBox1.Controls.Add(this.radioButtonToolDiameter);
			this.groupBox1.Controls.Add(this.labelBridge);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// textBoxExIntersectMM
			// 
			this.textBoxExIntersectMM.AccessibleDescription = null;
			this.textBoxExIntersectMM.AccessibleName = null;
			resources.ApplyResources(this.textBoxExIntersectMM, "textBoxExIntersectMM");
			this.textBoxExIntersectMM.BackgroundImage = null;
			this.textBoxExIntersectMM.DecimalOnly = true;
			this.textBoxExIntersectMM.DefaultText = true;
			this.textBoxExIntersectMM.DigitOnly = false;
			this.textBoxExIntersectMM.Font = null;
			this.textBoxExIntersectMM.Name = "textBoxExIntersectMM";
			this.textBoxExIntersectMM.SignDecimalOnly = false;
			// 
			// informationBoxInfo
			// 
			this.informationBoxInfo.AccessibleDescription = null;
			this.informationBoxInfo.AccessibleName = null;
			resources.ApplyResources(this.informationBoxInfo, "informationBoxInfo");
			this.informationBoxInfo.BackgroundImage = null;
			this.informationBoxInfo.Font = null;
			this.informationBoxInfo.Name = "informationBoxInfo";
			// 
			// labelMM
			// 
			this.labelMM.AccessibleDescription = null;
			this.labelMM.AccessibleName = null;
			resources.ApplyResources(this.labelMM, "labelMM");
			this.labelMM.Font = null;
			this.labelMM.Name = "labelMM";
			// 
			// radioButtonMM
			// 
			this.radioButtonMM.AccessibleDescription = null;
			this.radioButtonMM.AccessibleName = null;
			resources.ApplyResources(this.radioButtonMM, "radioButtonMM");
			this.radioButtonMM.BackgroundImage = null;
			this.radioButtonMM.Font = null;
			this.radioButtonMM.Name = "radioButtonMM";
			this.radioButtonMM.UseVisualStyleBackColor = true;
			// 
			// radioButtonToolDiameter
			// 
			this.radioButtonToolDiameter.AccessibleDescription = null;
			this.radioButtonToolDiameter.AccessibleName = null;
			resources.ApplyResources(this.radioButtonToolDiameter, "radioButtonToolDiameter");
			this.radioButtonToolDiameter.BackgroundImage = null;
			this.radioButtonToolDiameter.Checked = true;
			this.radioButtonToolDiameter.Font = null;
			this.radioButtonToolDiameter.Name = "radioButtonToolDiameter";
			this.radioButtonToolDiameter.TabStop = true;
			this.radioButtonToolDiameter.UseVisualStyleBackColor = true;
			// 
			// labelBridge
			// 
			this.labelBridge.AccessibleDescription = null;
			this.labelBridge.AccessibleName = null;
			resources.ApplyResources(this.labelBridge, "labelBridge");
			this.labelBridge.Font = null;
			this.labelBridge.Name = "labelBridge";
			// 
			// labelWithDividerInfo
			// 
			this.labelWithDividerInfo.AccessibleDescription = null;
			this.labelWithDividerInfo.AccessibleName = null;
			resources.ApplyResources(this.labelWithDividerInfo, "labelWithDividerInfo");
			this.labelWithDividerInfo.Font = null;
			this.labelWithDividerInfo.Name = "labelWithDividerInfo";
			// 
			// DlgBridge
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.labelWithDividerInfo);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.groupBox1);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = null;
			this.Name = "DlgBridge";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		public DlgBridge()
		{
			InitializeComponent();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Setting false checks the millimetre button, which unchecks tool diameter because both
		/// radio buttons sit in groupBox1. The getter reads only the tool-diameter button.
		/// </summary>
		public bool BridgeIsToolDiameter 
		{
			get {return radioButtonToolDiameter.Checked;}
			set 
			{
				if(value) radioButtonToolDiameter.Checked = true;
				else radioButtonMM.Checked = true;
			}
		}

		/// <summary>
		/// Passes the text box content through unparsed. The box is configured with DecimalOnly, so
		/// any conversion to a number is up to the caller.
		/// </summary>
		public string BridgeIsMM 
		{
			get {return textBoxExIntersectMM.Text;}
			set {textBoxExIntersectMM.Text = value;}
		}

		/// <summary>
		/// Explicit accessors keep subscribers in myStartedEventHandler, which buttonStart_Click
		/// invokes.
		/// </summary>
		public event StartedEventHandler OnStartedEventHandler
		{
			add {myStartedEventHandler += value;}
			remove {myStartedEventHandler -= value;}
		}

		/// <summary>
		/// The null check skips the call when nobody has subscribed.
		/// </summary>
		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			if(myStartedEventHandler != null)
				myStartedEventHandler();
		}
	}
}
