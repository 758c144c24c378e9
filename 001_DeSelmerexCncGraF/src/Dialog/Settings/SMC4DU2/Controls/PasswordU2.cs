/*
 * Provides the password page of the settings dialog: one group for changing the stored password,
 * and one group with a reduce-functions switch, a user name and a masked code. InitControl sets
 * the starting state from the stored password in the parent's document settings. After that, each
 * edit of the old-password box unlocks or locks the new-password, repeat and clause boxes. The
 * entered values are only exposed through properties for the parent dialog to read, and nothing
 * here writes the stored password.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
	/// <summary>
	/// Zusammenfassung für Password.
	/// </summary>
	public class PasswordU2 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Owner dialog. Its Document.Settings.Password.Name is the stored password that
		/// InitControl and the old-password check compare against.
		/// </summary>
		private De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.DlgSMCSettingsU2    myParent         = null;

		private System.Windows.Forms.GroupBox groupBoxPassword;
		private System.Windows.Forms.Label labelOldPassword;
		private System.Windows.Forms.Label labelNewPassword;
		private System.Windows.Forms.Label labelRepeatNewPassword;
		private System.Windows.Forms.TextBox textBoxOldPassword;
		private System.Windows.Forms.TextBox textBoxNewPassword;
		private System.Windows.Forms.TextBox textBoxRepeatNewPassword;
		private LabelGradient.LabelGradient	labelGradientScanHeigh;
		private System.Windows.Forms.Label labelClause;
		private System.Windows.Forms.TextBox textBoxClause;

		private System.Windows.Forms.GroupBox groupBoxReduceFunctions;
		private System.Windows.Forms.TextBox textBoxReduceCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxReduceUserName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBoxReduceFunctions;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        private CheckBox checkBoxViewPassword;

		public PasswordU2(DlgSMCSettingsU2 aParent)
		{
			myParent = aParent;

			// Dieser Aufruf ist für den Komponenten-Designer erforderlich.
			InitializeComponent();
			InitControl();
	
		}

		//
		// textBoxOldPassword_TextChanged
		//
		private void textBoxOldPassword_TextChanged(object sender, System.EventArgs e)
		{
            // Uses an exact, case-sensitive comparison, so the three boxes unlock only when the
            // full stored password has been typed. Any later keystroke that breaks the match locks
            // them again.
            if ( textBoxOldPassword.Text.Equals( myParent.Document.Settings.Password.Name))
			{
				textBoxNewPassword.Enabled     = true;
				textBoxRepeatNewPassword.Enabled = true;
				textBoxClause.Enabled = true;

			}
			else
			{
				textBoxNewPassword.Enabled     = false;
				textBoxRepeatNewPassword.Enabled = false;
				textBoxClause.Enabled = false;
			}
		}// private void textBoxOldPassword_TextChanged(object sender, System.EventArgs e)


		//
		// InitControl
		//
		public void InitControl()
		{
            // A stored password shorter than five characters counts as none. With four characters,
            // the old box is cleared and disabled and the other boxes keep their current state.
            // With five or more, the user must type the old password before the rest unlock.
            if (myParent.Document.Settings.Password.Name.Length < 5) // no password
			{
				// Clearing a non-empty box raises TextChanged, which runs the comparison above
				// again against the stored value.
				textBoxOldPassword.Text       = "";
				textBoxOldPassword.Enabled    = false;
			}
			else
			{
				textBoxOldPassword.Enabled   = true;
				// The new-password fields are emptied here, but any text already in the
				// old-password box is kept.
				textBoxNewPassword.Text       = "";
				textBoxRepeatNewPassword.Text = "";
				textBoxClause.Text        = "";
				textBoxNewPassword.Enabled   = false;
				textBoxRepeatNewPassword.Enabled = false;
				textBoxClause.Enabled    = false;
			}
		}//		public void InitControl()
	

		//
		// Dispose
		//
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

		public string OldPassword
		{
			get
			{
				return textBoxOldPassword.Text;
			}
		}
		public string NewPassword
		{
			get
			{
				return textBoxNewPassword.Text;
			}
		}
		public string Cause
		{
			get
			{
				return textBoxClause.Text;
			}
		}
		public bool ReduceFunctions
		{
			get
			{
				return checkBoxReduceFunctions.Checked;
			}
			set
			{
				checkBoxReduceFunctions.Checked = value;
			}
		}
		public string ReduceUserName
		{
			get
			{
				return textBoxReduceUserName.Text;
			}
			set
			{
				textBoxReduceUserName.Text = value;
			}
		}
		public string ReduceCode
		{
			get
			{
				return textBoxReduceCode.Text;
			}
			set
			{
				textBoxReduceCode.Text = value;
			}
		}

		public string RepeatNewPassword
		{
			get
			{
				return textBoxRepeatNewPassword.Text;
			}
		}

		#region Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordU2));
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
			this.groupBoxPassword.Controls.Add(this.textBoxClause);
			this.groupBoxPassword.Controls.Add(this.labelClause);
			this.groupBoxPassword.Controls.Add(this.textBoxRepeatNewPassword);
			this.groupBoxPassword.Controls.Add(this.textBoxNewPassword);
			this.groupBoxPassword.Controls.Add(this.textBoxOldPassword);
			this.groupBoxPassword.Controls.Add(this.labelRepeatNewPassword);
			this.groupBoxPassword.Controls.Add(this.labelNewPassword);
			this.groupBoxPassword.Controls.Add(this.labelOldPassword);
			resources.ApplyResources(this.groupBoxPassword, "groupBoxPassword");
			this.groupBoxPassword.Name = "groupBoxPassword";
			this.groupBoxPassword.TabStop = false;
			// 
			// textBoxClause
			// 
			resources.ApplyResources(this.textBoxClause, "textBoxClause");
			this.textBoxClause.Name = "textBoxClause";
			// 
			// labelClause
			// 
			resources.ApplyResources(this.labelClause, "labelClause");
			this.labelClause.Name = "labelClause";
			// 
			// textBoxRepeatNewPassword
			// 
			resources.ApplyResources(this.textBoxRepeatNewPassword, "textBoxRepeatNewPassword");
			this.textBoxRepeatNewPassword.Name = "textBoxRepeatNewPassword";
			// 
			// textBoxNewPassword
			// 
			resources.ApplyResources(this.textBoxNewPassword, "textBoxNewPassword");
			this.textBoxNewPassword.Name = "textBoxNewPassword";
			// 
			// textBoxOldPassword
			// 
			resources.ApplyResources(this.textBoxOldPassword, "textBoxOldPassword");
			this.textBoxOldPassword.Name = "textBoxOldPassword";
			this.textBoxOldPassword.TextChanged += new System.EventHandler(this.textBoxOldPassword_TextChanged);
			// 
			// labelRepeatNewPassword
			// 
			resources.ApplyResources(this.labelRepeatNewPassword, "labelRepeatNewPassword");
			this.labelRepeatNewPassword.Name = "labelRepeatNewPassword";
			// 
			// labelNewPassword
			// 
			resources.ApplyResources(this.labelNewPassword, "labelNewPassword");
			this.labelNewPassword.Name = "labelNewPassword";
			// 
			// labelOldPassword
			// 
			resources.ApplyResources(this.labelOldPassword, "labelOldPassword");
			this.labelOldPassword.Name = "labelOldPassword";
			// 
			// groupBoxReduceFunctions
			// 
			this.groupBoxReduceFunctions.Controls.Add(this.checkBoxViewPassword);
			this.groupBoxReduceFunctions.Controls.Add(this.checkBoxReduceFunctions);
			this.groupBoxReduceFunctions.Controls.Add(this.textBoxReduceCode);
			this.groupBoxReduceFunctions.Controls.Add(this.label1);
			this.groupBoxReduceFunctions.Controls.Add(this.textBoxReduceUserName);
			this.groupBoxReduceFunctions.Controls.Add(this.label2);
			resources.ApplyResources(this.groupBoxReduceFunctions, "groupBoxReduceFunctions");
			this.groupBoxReduceFunctions.Name = "groupBoxReduceFunctions";
			this.groupBoxReduceFunctions.TabStop = false;
			// 
			// checkBoxViewPassword
			// 
			resources.ApplyResources(this.checkBoxViewPassword, "checkBoxViewPassword");
			this.checkBoxViewPassword.Name = "checkBoxViewPassword";
			this.checkBoxViewPassword.UseVisualStyleBackColor = true;
			this.checkBoxViewPassword.CheckedChanged += new System.EventHandler(this.checkBoxViewPassword_CheckedChanged);
			// 
			// checkBoxReduceFunctions
			// 
			resources.ApplyResources(this.checkBoxReduceFunctions, "checkBoxReduceFunctions");
			this.checkBoxReduceFunctions.Name = "checkBoxReduceFunctions";
			this.checkBoxReduceFunctions.UseVisualStyleBackColor = true;
			// 
			// textBoxReduceCode
			// 
			resources.ApplyResources(this.textBoxReduceCode, "textBoxReduceCode");
			this.textBoxReduceCode.Name = "textBoxReduceCode";
			this.textBoxReduceCode.UseSystemPasswordChar = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBoxReduceUserName
			// 
			resources.ApplyResources(this.textBoxReduceUserName, "textBoxReduceUserName");
			this.textBoxReduceUserName.Name = "textBoxReduceUserName";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// labelGradientScanHeigh
			// 
			this.labelGradientScanHeigh.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientScanHeigh.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientScanHeigh.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientScanHeigh.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			resources.ApplyResources(this.labelGradientScanHeigh, "labelGradientScanHeigh");
			this.labelGradientScanHeigh.Name = "labelGradientScanHeigh";
			// 
			// PasswordU2
			// 
			this.Controls.Add(this.groupBoxReduceFunctions);
			this.Controls.Add(this.labelGradientScanHeigh);
			this.Controls.Add(this.groupBoxPassword);
			resources.ApplyResources(this, "$this");
			this.Name = "PasswordU2";
			this.groupBoxPassword.ResumeLayout(false);
			this.groupBoxPassword.PerformLayout();
			this.groupBoxReduceFunctions.ResumeLayout(false);
			this.groupBoxReduceFunctions.PerformLayout();
			this.ResumeLayout(false);

		}

        #endregion

        private void checkBoxViewPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Only the reduce code box is unmasked by this check box; the three password boxes are
            // not changed.
            textBoxReduceCode.UseSystemPasswordChar = !checkBoxViewPassword.Checked;
        }
	}// public class PasswordU2 : System.Windows.Forms.UserControl
}
