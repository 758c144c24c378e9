/*
 * A user control that collects a password change and the settings for reduced functions, inside
 * the SMC settings dialog passed to its constructor. The stored password is read from the parent's
 * document at Document.Settings.Password.Name. InitControl uses it to set the starting state of
 * the text boxes. Typing in the old-password box unlocks the new, repeat and clause boxes only
 * while the typed text matches the stored password. The public properties hand the raw text and
 * check state back to the parent, and nothing here compares the new password with its repeat.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
	public class Password : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// The owning dialog. Its document holds the stored password, which both InitControl and
		/// the old-password handler read.
		/// </summary>
		private DlgSMCSettings myParent;
		private System.Windows.Forms.GroupBox groupBoxPassword;
		private System.Windows.Forms.Label labelOldPassword;
		private System.Windows.Forms.Label labelNewPassword;
		private System.Windows.Forms.Label labelRepeatNewPassword;
		private System.Windows.Forms.TextBox textBoxOldPassword;
		private System.Windows.Forms.TextBox textBoxNewPassword;
		private System.Windows.Forms.TextBox textBoxRepeatNewPassword;
		private LabelGradient.LabelGradient labelGradientScanHeigh;
		private System.Windows.Forms.Label labelClause;
		private System.Windows.Forms.TextBox textBoxClause;
		private System.Windows.Forms.GroupBox groupBoxReduceFunctions;
		private System.Windows.Forms.TextBox textBoxReduceCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxReduceUserName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxReduceFunctions;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
    private CheckBox checkBoxViewPassword;

    /// <summary>
    /// myParent is set before InitializeComponent because applying resources can set
    /// textBoxOldPassword.Text and raise TextChanged, and that handler reads myParent.
    /// </summary>
    public Password(DlgSMCSettings aParent)
		{
			myParent = aParent;
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			InitControl();
		}

		/// <summary>
		/// This runs on every edit and uses an exact, case-sensitive comparison. With a stored
		/// "abcde", typing "abcd" keeps the three boxes disabled, and the last "e" enables them.
		/// </summary>
		private void textBoxOldPassword_TextChanged(object sender, System.EventArgs e)
		{
			if (textBoxOldPassword.Text.Equals(myParent.Document.Settings.Password.Name))
			{
				textBoxNewPassword.Enabled  = true;
				textBoxRepeatNewPassword.Enabled  = true;
				textBoxClause.Enabled  = true;
			}
			else
			{
				textBoxNewPassword.Enabled  = false;
				textBoxRepeatNewPassword.Enabled  = false;
				textBoxClause.Enabled  = false;
			}
		}

		/// <summary>
		/// Public so the parent can reset the page. With a stored password of 3 characters, the old
		/// box is emptied and disabled and the other three boxes are left as they are. With 5 or
		/// more characters, the new, repeat and clause boxes are emptied and locked until the old
		/// password is typed.
		/// </summary>
		public void InitControl()
		{
			if ((myParent.Document.Settings.Password.Name).Length < 5)
			{
				textBoxOldPassword.Text = "";
				
				textBoxOldPassword.Enabled = false;
			}
			else
			{
				textBoxOldPassword.Enabled = true;
				
				textBoxNewPassword.Text = "";
				textBoxRepeatNewPassword.Text = "";
				textBoxClause.Text = "";

				textBoxNewPassword.Enabled  = false;
				textBoxRepeatNewPassword.Enabled  = false;
				textBoxClause.Enabled  = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		
		/// <summary>
		/// These return the text as typed, so the caller must check the old password and make sure
		/// the new password equals RepeatNewPassword.
		/// </summary>
		public string OldPassword
		{
			get {return textBoxOldPassword.Text;}
		}

		public string NewPassword
		{
			get {return textBoxNewPassword.Text;}
		}

		public string Cause
		{
			get {return textBoxClause.Text;}
		}

		/// <summary>
		/// The reduce properties can be read and written so the parent can both fill the page from
		/// settings and read it back.
		/// </summary>
		public bool ReduceFunctions
		{
			get {return checkBoxReduceFunctions.Checked;}
			set {checkBoxReduceFunctions.Checked = value;}
		}
		
		public string ReduceUserName
		{
			get {return textBoxReduceUserName.Text;}
			set {textBoxReduceUserName.Text = value;}
		}
		public string ReduceCode
		{
			get {return textBoxReduceCode.Text;}
			set {textBoxReduceCode.Text = value;}
		}

		public string RepeatNewPassword
		{
			get {return textBoxRepeatNewPassword.Text;}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Password));
      this.groupBoxPassword = new System.Windows.Forms.GroupBox();
      this.textBoxClause = new System.Windows.Forms.TextBox();
      this.labelClause = new System.Windows.Forms.Label();
      this.textBoxRepeatNewPassword = new System.Windows.Forms.TextBox();
      this.textBoxNewPassword = new System.Windows.Forms.TextBox();
      this.textBoxOldPassword = new System.Windows.Forms.TextBox();
      this.labelRepeatNewPassword = new System.Windows.Forms.Label();
      this.labelNewPassword = new System.Windows.Forms.Label();
      this.labelOldPassword = new System.Windows.Forms.Label();
      this.groupBoxReduceFunctions = new System.Windows.Forms.GroupBox();
      this.checkBoxViewPassword = new System.Windows.Forms.CheckBox();
      this.checkBoxReduceFunctions = new System.Windows.Forms.CheckBox();
      this.textBoxReduceCode = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.textBoxReduceUserName = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.labelGradientScanHeigh = new LabelGradient.LabelGradient();
      this.groupBoxPassword.SuspendLayout();
      this.groupBoxReduceFunctions.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBoxPassword
      // 
      this.groupBoxPassword.AccessibleDescription = null;
      this.groupBoxPassword.AccessibleName = null;
      resources.ApplyResources(this.groupBoxPassword, "groupBoxPassword");
      this.groupBoxPassword.BackgroundImage = null;
      this.groupBoxPassword.Controls.Add(this.textBoxClause);
      this.groupBoxPassword.Controls.Add(this.labelClause);
      this.groupBoxPassword.Controls.Add(this.textBoxRepeatNewPassword);
      this.groupBoxPassword.Controls.Add(this.textBoxNewPassword);
      this.groupBoxPassword.Controls.Add(this.textBoxOldPassword);
      this.groupBoxPassword.Controls.Add(this.labelRepeatNewPassword);
      this.groupBoxPassword.Controls.Add(this.labelNewPassword);
      this.groupBoxPassword.Controls.Add(this.labelOldPassword);
      this.groupBoxPassword.Font = null;
      this.groupBoxPassword.Name = "groupBoxPassword";
      this.groupBoxPassword.TabStop = false;
      // 
      // textBoxClause
      // 
      this.textBoxClause.AccessibleDescription = null;
      this.textBoxClause.AccessibleName = null;
      resources.ApplyResources(this.textBoxClause, "textBoxClause");
      this.textBoxClause.BackgroundImage = null;
      this.textBoxClause.Font = null;
      this.textBoxClause.Name = "textBoxClause";
      // 
      // labelClause
      // 
      this.labelClause.AccessibleDescription = null;
      this.labelClause.AccessibleName = null;
      resources.ApplyResources(this.labelClause, "labelClause");
      this.labelClause.Font = null;
      this.labelClause.Name = "labelClause";
      // 
      // textBoxRepeatNewPassword
      // 
      this.textBoxRepeatNewPassword.AccessibleDescription = null;
      this.textBoxRepeatNewPassword.AccessibleName = null;
      resources.ApplyResources(this.textBoxRepeatNewPassword, "textBoxRepeatNewPassword");
      this.textBoxRepeatNewPassword.BackgroundImage = null;
      this.textBoxRepeatNewPassword.Font = null;
      this.textBoxRepeatNewPassword.Name = "textBoxRepeatNewPassword";
      // 
      // textBoxNewPassword
      // 
      this.textBoxNewPassword.AccessibleDescription = null;
      this.textBoxNewPassword.AccessibleName = null;
      resources.ApplyResources(this.textBoxNewPassword, "textBoxNewPassword");
      this.textBoxNewPassword.BackgroundImage = null;
      this.textBoxNewPassword.Font = null;
      this.textBoxNewPassword.Name = "textBoxNewPassword";
      // 
      // textBoxOldPassword
      // 
      this.textBoxOldPassword.AccessibleDescription = null;
      this.textBoxOldPassword.AccessibleName = null;
      resources.ApplyResources(this.textBoxOldPassword, "textBoxOldPassword");
      this.textBoxOldPassword.BackgroundImage = null;
      this.textBoxOldPassword.Font = null;
      this.textBoxOldPassword.Name = "textBoxOldPassword";
      this.textBoxOldPassword.TextChanged += new System.EventHandler(this.textBoxOldPassword_TextChanged);
      // 
      // labelRepeatNewPassword
      // 
      this.labelRepeatNewPassword.AccessibleDescription = null;
      this.labelRepeatNewPassword.AccessibleName = null;
      resources.ApplyResources(this.labelRepeatNewPassword, "labelRepeatNewPassword");
      this.labelRepeatNewPassword.Font = null;
      this.labelRepeatNewPassword.Name = "labelRepeatNewPassword";
      // 
      // labelNewPassword
      // 
      this.labelNewPassword.AccessibleDescription = null;
      this.labelNewPassword.AccessibleName = null;
      resources.ApplyResources(this.labelNewPassword, "labelNewPassword");
      this.labelNewPassword.Font = null;
      this.labelNewPassword.Name = "labelNewPassword";
      // 
      // labelOldPassword
      // 
      this.labelOldPassword.AccessibleDescription = null;
      this.labelOldPassword.AccessibleName = null;
      resources.ApplyResources(this.labelOldPassword, "labelOldPassword");
      this.labelOldPassword.Font = null;
      this.labelOldPassword.Name = "labelOldPassword";
      // 
      // groupBoxReduceFunctions
      // 
      this.groupBoxReduceFunctions.AccessibleDescription = null;
      this.groupBoxReduceFunctions.AccessibleName = null;
      resources.ApplyResources(this.groupBoxReduceFunctions, "groupBoxReduceFunctions");
      this.groupBoxReduceFunctions.BackgroundImage = null;
      this.groupBoxReduceFunctions.Controls.Add(this.checkBoxViewPassword);
      this.groupBoxReduceFunctions.Controls.Add(this.checkBoxReduceFunctions);
      this.groupBoxReduceFunctions.Controls.Add(this.textBoxReduceCode);
      this.groupBoxReduceFunctions.Controls.Add(this.label1);
      this.groupBoxReduceFunctions.Controls.Add(this.textBoxReduceUserName);
      this.groupBoxReduceFunctions.Controls.Add(this.label2);
      this.groupBoxReduceFunctions.Font = null;
      this.groupBoxReduceFunctions.Name = "groupBoxReduceFunctions";
      this.groupBoxReduceFunctions.TabStop = false;
      // 
      // checkBoxViewPassword
      // 
      this.checkBoxViewPassword.AccessibleDescription = null;
      this.checkBoxViewPassword.AccessibleName = null;
      resources.ApplyResources(this.checkBoxViewPassword, "checkBoxViewPassword");
      this.checkBoxViewPassword.BackgroundImage = null;
      this.checkBoxViewPassword.Font = null;
      this.checkBoxViewPassword.Name = "checkBoxViewPassword";
      this.checkBoxViewPassword.UseVisualStyleBackColor = true;
      this.checkBoxViewPassword.CheckedChanged += new System.EventHandler(this.checkBoxViewPassword_CheckedChanged);
      // 
      // checkBoxReduceFunctions
      // 
      this.checkBoxReduceFunctions.AccessibleDescription = null;
      this.checkBoxReduceFunctions.AccessibleName = null;
      resources.ApplyResources(this.checkBoxReduceFunctions, "checkBoxReduceFunctions");
      this.checkBoxReduceFunctions.BackgroundImage = null;
      this.checkBoxReduceFunctions.Font = null;
      this.checkBoxReduceFunctions.Name = "checkBoxReduceFunctions";
      this.checkBoxReduceFunctions.UseVisualStyleBackColor = true;
      // 
      // textBoxReduceCode
      // 
      this.textBoxReduceCode.AccessibleDescription = null;
      this.textBoxReduceCode.AccessibleName = null;
      resources.ApplyResources(this.textBoxReduceCode, "textBoxReduceCode");
      this.textBoxReduceCode.BackgroundImage = null;
      this.textBoxReduceCode.Font = null;
      this.textBoxReduceCode.Name = "textBoxReduceCode";
      this.textBoxReduceCode.UseSystemPasswordChar = true;
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      // 
      // textBoxReduceUserName
      // 
      this.textBoxReduceUserName.AccessibleDescription = null;
      this.textBoxReduceUserName.AccessibleName = null;
      resources.ApplyResources(this.textBoxReduceUserName, "textBoxReduceUserName");
      this.textBoxReduceUserName.BackgroundImage = null;
      this.textBoxReduceUserName.Font = null;
      this.textBoxReduceUserName.Name = "textBoxReduceUserName";
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Font = null;
      this.label2.Name = "label2";
      // 
      // labelGradientScanHeigh
      // 
      this.labelGradientScanHeigh.AccessibleDescription = null;
      this.labelGradientScanHeigh.AccessibleName = null;
      resources.ApplyResources(this.labelGradientScanHeigh, "labelGradientScanHeigh");
      this.labelGradientScanHeigh.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
      this.labelGradientScanHeigh.Font = null;
      this.labelGradientScanHeigh.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.labelGradientScanHeigh.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
      this.labelGradientScanHeigh.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
      this.labelGradientScanHeigh.Name = "labelGradientScanHeigh";
      // 
      // Password
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.groupBoxReduceFunctions);
      this.Controls.Add(this.labelGradientScanHeigh);
      this.Controls.Add(this.groupBoxPassword);
      this.Font = null;
      this.Name = "Password";
      this.groupBoxPassword.ResumeLayout(false);
      this.groupBoxPassword.PerformLayout();
      this.groupBoxReduceFunctions.ResumeLayout(false);
      this.groupBoxReduceFunctions.PerformLayout();
      this.ResumeLayout(false);

		}

    #endregion

    /// <summary>
    /// When checked, the mask is removed and the reduce code shows as plain text; unchecking masks
    /// it again.
    /// </summary>
    private void checkBoxViewPassword_CheckedChanged(object sender, System.EventArgs e)
    {
      textBoxReduceCode.UseSystemPasswordChar = !checkBoxViewPassword.Checked;
    }
  }
}
