/*
 * A password prompt that closes with DialogResult.OK only when the typed text exactly matches the
 * Name of the PasswordSettings passed to the constructor. Pressing Enter anywhere in the form and
 * clicking OK run the same case-sensitive comparison. On a mismatch the dialog simply stays open,
 * with no message. The Abort button closes the dialog with DialogResult.Abort, and Password
 * returns whatever was typed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D
{
	public class DlgLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.GroupBox groupBoxLogin;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.TextBox textBoxPassword;
		private		De.Selmerex.CncGraF.Settings.SMC4D.PasswordSettings myPasswordSettings;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Panel panel;
		private System.ComponentModel.IContainer components;

		public DlgLogin(De.Selmerex.CncGraF.Settings.SMC4D.PasswordSettings aPasswordSettings)
		{
			InitializeComponent();
			myPasswordSettings   = aPasswordSettings;
			// This must run after InitializeComponent, because it replaces the panel tooltip that
			// the designer code loads from resources with the Clause text.
			toolTip.SetToolTip(panel, myPasswordSettings.Clause);
		}


		/// <summary>
		/// The designer sets KeyPreview to true, so the form sees Enter even while the text box has
		/// focus. When the text does not match, the key is still passed on to the base handler.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (textBoxPassword.Text.Equals(myPasswordSettings.Name) == true)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			base.OnKeyDown (e);
		}


		/// <summary>
		/// This returns the raw typed text, not the stored value.
		/// </summary>
		public String Password
		{
			get
			{
				return textBoxPassword.Text;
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

		#region Vom Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DlgLogin));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.groupBoxLogin = new System.Windows.Forms.GroupBox();
			this.panel = new System.Windows.Forms.Panel();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelText = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxLogin.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = resources.GetString("buttonOK.AccessibleDescription");
			this.buttonOK.AccessibleName = resources.GetString("buttonOK.AccessibleName");
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonOK.Anchor")));
			this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOK.BackgroundImage")));
			this.buttonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonOK.Dock")));
			this.buttonOK.Enabled = ((bool)(resources.GetObject("buttonOK.Enabled")));
			this.buttonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonOK.FlatStyle")));
			this.buttonOK.Font = ((System.Drawing.Font)(resources.GetObject("buttonOK.Font")));
			this.buttonOK.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Image")));
			this.buttonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.ImageAlign")));
			this.buttonOK.ImageIndex = ((int)(resources.GetObject("buttonOK.ImageIndex")));
			this.buttonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonOK.ImeMode")));
			this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonOK.RightToLeft")));
			this.buttonOK.Size = ((System.Drawing.Size)(resources.GetObject("buttonOK.Size")));
			this.buttonOK.TabIndex = ((int)(resources.GetObject("buttonOK.TabIndex")));
			this.buttonOK.Text = resources.GetString("buttonOK.Text");
			this.buttonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonOK.TextAlign")));
			this.toolTip.SetToolTip(this.buttonOK, resources.GetString("buttonOK.ToolTip"));
			this.buttonOK.Visible = ((bool)(resources.GetObject("buttonOK.Visible")));
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonAbort
			// 
			this.buttonAbort.AccessibleDescription = resources.GetString("buttonAbort.AccessibleDescription");
			this.buttonAbort.AccessibleName = resources.GetString("buttonAbort.AccessibleName");
			this.buttonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonAbort.Anchor")));
			this.buttonAbort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAbort.BackgroundImage")));
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonAbort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonAbort.Dock")));
			this.buttonAbort.Enabled = ((bool)(resources.GetObject("buttonAbort.Enabled")));
			this.buttonAbort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonAbort.FlatStyle")));
			this.buttonAbort.Font = ((System.Drawing.Font)(resources.GetObject("buttonAbort.Font")));
			this.buttonAbort.Image = ((System.Drawing.Image)(resources.GetObject("buttonAbort.Image")));
			this.buttonAbort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonAbort.ImageAlign")));
			this.buttonAbort.ImageIndex = ((int)(resources.GetObject("buttonAbort.ImageIndex")));
			this.buttonAbort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonAbort.ImeMode")));
			this.buttonAbort.Location = ((System.Drawing.Point)(resources.GetObject("buttonAbort.Location")));
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonAbort.RightToLeft")));
			this.buttonAbort.Size = ((System.Drawing.Size)(resources.GetObject("buttonAbort.Size")));
			this.buttonAbort.TabIndex = ((int)(resources.GetObject("buttonAbort.TabIndex")));
			this.buttonAbort.Text = resources.GetString("buttonAbort.Text");
			this.buttonAbort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonAbort.TextAlign")));
			this.toolTip.SetToolTip(this.buttonAbort, resources.GetString("buttonAbort.ToolTip"));
			this.buttonAbort.Visible = ((bool)(resources.GetObject("buttonAbort.Visible")));
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
			// 
			// groupBoxLogin
			// 
			this.groupBoxLogin.AccessibleDescription = resources.GetString("groupBoxLogin.AccessibleDescription");
			this.groupBoxLogin.AccessibleName = resources.GetString("groupBoxLogin.AccessibleName");
			this.groupBoxLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxLogin.Anchor")));
			this.groupBoxLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxLogin.BackgroundImage")));
			this.groupBoxLogin.Controls.Add(this.panel);
			this.groupBoxLogin.Controls.Add(this.textBoxPassword);
			this.groupBoxLogin.Controls.Add(this.labelText);
			this.groupBoxLogin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxLogin.Dock")));
			this.groupBoxLogin.Enabled = ((bool)(resources.GetObject("groupBoxLogin.Enabled")));
			this.groupBoxLogin.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxLogin.Font")));
			this.groupBoxLogin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxLogin.ImeMode")));
			this.groupBoxLogin.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxLogin.Location")));
			this.groupBoxLogin.Name = "groupBoxLogin";
			this.groupBoxLogin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxLogin.RightToLeft")));
			this.groupBoxLogin.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxLogin.Size")));
			this.groupBoxLogin.TabIndex = ((int)(resources.GetObject("groupBoxLogin.TabIndex")));
			this.groupBoxLogin.TabStop = false;
			this.groupBoxLogin.Text = resources.GetString("groupBoxLogin.Text");
			this.toolTip.SetToolTip(this.groupBoxLogin, resources.GetString("groupBoxLogin.ToolTip"));
			this.groupBoxLogin.Visible = ((bool)(resources.GetObject("groupBoxLogin.Visible")));
			// 
			// panel
			// 
			this.panel.AccessibleDescription = resources.GetString("panel.AccessibleDescription");
			this.panel.AccessibleName = resources.GetString("panel.AccessibleName");
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel.Anchor")));
			this.panel.AutoScroll = ((bool)(resources.GetObject("panel.AutoScroll")));
			this.panel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel.AutoScrollMargin")));
			this.panel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel.AutoScrollMinSize")));
			this.panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel.BackgroundImage")));
			this.panel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel.Dock")));
			this.panel.Enabled = ((bool)(resources.GetObject("panel.Enabled")));
			this.panel.Font = ((System.Drawing.Font)(resources.GetObject("panel.Font")));
			this.panel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel.ImeMode")));
			this.panel.Location = ((System.Drawing.Point)(resources.GetObject("panel.Location")));
			this.panel.Name = "panel";
			this.panel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel.RightToLeft")));
			this.panel.Size = ((System.Drawing.Size)(resources.GetObject("panel.Size")));
			this.panel.TabIndex = ((int)(resources.GetObject("panel.TabIndex")));
			this.panel.Text = resources.GetString("panel.Text");
			this.toolTip.SetToolTip(this.panel, resources.GetString("panel.ToolTip"));
			this.panel.Visible = ((bool)(resources.GetObject("panel.Visible")));
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.AccessibleDescription = resources.GetString("textBoxPassword.AccessibleDescription");
			this.textBoxPassword.AccessibleName = resources.GetString("textBoxPassword.AccessibleName");
			this.textBoxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textBoxPassword.Anchor")));
			this.textBoxPassword.AutoSize = ((bool)(resources.GetObject("textBoxPassword.AutoSize")));
			this.textBoxPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textBoxPassword.BackgroundImage")));
			this.textBoxPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textBoxPassword.Dock")));
			this.textBoxPassword.Enabled = ((bool)(resources.GetObject("textBoxPassword.Enabled")));
			this.textBoxPassword.Font = ((System.Drawing.Font)(resources.GetObject("textBoxPassword.Font")));
			this.textBoxPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textBoxPassword.ImeMode")));
			this.textBoxPassword.Location = ((System.Drawing.Point)(resources.GetObject("textBoxPassword.Location")));
			this.textBoxPassword.MaxLength = ((int)(resources.GetObject("textBoxPassword.MaxLength")));
			this.textBoxPassword.Multiline = ((bool)(resources.GetObject("textBoxPassword.Multiline")));
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = ((char)(resources.GetObject("textBoxPassword.PasswordChar")));
			this.textBoxPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textBoxPassword.RightToLeft")));
			this.textBoxPassword.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textBoxPassword.ScrollBars")));
			this.textBoxPassword.Size = ((System.Drawing.Size)(resources.GetObject("textBoxPassword.Size")));
			this.textBoxPassword.TabIndex = ((int)(resources.GetObject("textBoxPassword.TabIndex")));
			this.textBoxPassword.Text = resources.GetString("textBoxPassword.Text");
			this.textBoxPassword.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textBoxPassword.TextAlign")));
			this.toolTip.SetToolTip(this.textBoxPassword, resources.GetString("textBoxPassword.ToolTip"));
			this.textBoxPassword.Visible = ((bool)(resources.GetObject("textBoxPassword.Visible")));
			this.textBoxPassword.WordWrap = ((bool)(resources.GetObject("textBoxPassword.WordWrap")));
			// 
			// labelText
			// 
			this.labelText.AccessibleDescription = resources.GetString("labelText.AccessibleDescription");
			this.labelText.AccessibleName = resources.GetString("labelText.AccessibleName");
			this.labelText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelText.Anchor")));
			this.labelText.AutoSize = ((bool)(resources.GetObject("labelText.AutoSize")));
			this.labelText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelText.Dock")));
			this.labelText.Enabled = ((bool)(resources.GetObject("labelText.Enabled")));
			this.labelText.Font = ((System.Drawing.Font)(resources.GetObject("labelText.Font")));
			this.labelText.Image = ((System.Drawing.Image)(resources.GetObject("labelText.Image")));
			this.labelText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelText.ImageAlign")));
			this.labelText.ImageIndex = ((int)(resources.GetObject("labelText.ImageIndex")));
			this.labelText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelText.ImeMode")));
			this.labelText.Location = ((System.Drawing.Point)(resources.GetObject("labelText.Location")));
			this.labelText.Name = "labelText";
			this.labelText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelText.RightToLeft")));
			this.labelText.Size = ((System.Drawing.Size)(resources.GetObject("labelText.Size")));
			this.labelText.TabIndex = ((int)(resources.GetObject("labelText.TabIndex")));
			this.labelText.Text = resources.GetString("labelText.Text");
			this.labelText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelText.TextAlign")));
			this.toolTip.SetToolTip(this.labelText, resources.GetString("labelText.ToolTip"));
			this.labelText.Visible = ((bool)(resources.GetObject("labelText.Visible")));
			// 
			// DlgLogin
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBoxLogin);
			this.Controls.Add(this.buttonAbort);
			this.Controls.Add(this.buttonOK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.KeyPreview = true;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DlgLogin";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBoxLogin.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (textBoxPassword.Text.Equals(myPasswordSettings.Name) == true)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// The designer sets this button's DialogResult to Abort, so the dialog reports Abort when
		/// it closes.
		/// </summary>
		private void buttonAbort_Click(object sender, System.EventArgs e)
		{
			Close();
		}

	}
}
