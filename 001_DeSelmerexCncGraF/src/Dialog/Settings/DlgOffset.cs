/*
 * A modal dialog that edits an X and a Y offset in millimetres as plain text. The caller sets X
 * and Y before showing it and reads them back afterwards. The OK button carries DialogResult.OK,
 * and its Click handler checks that both texts parse as float; if either fails, it withdraws that
 * result so the form stays open. The Help button and F1 open the same help page through the
 * document passed to the constructor.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	/// <summary>
	/// Offset of the material (workpiece) in X and Y in mm. The caller fills and reads the two
	/// values as text (DialogUpdater.UpdateToDlgOffset / UpdateFromDlgOffset) and takes them only
	/// on OK.
	/// </summary>
	public class DlgOffset : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only to open help; it is assigned after InitializeComponent, so help is not
		/// reachable during layout.
		/// </summary>
		private De.Selmerex.CncGraF.Document.CncGraFDoc myDocument;
		private System.Windows.Forms.GroupBox groupBoxOffset;
		private System.Windows.Forms.Label labelX;
		private De.Selmerex.TextBox.TextBoxEx textBoxExX;
		private System.Windows.Forms.Label labelXMM;
		private System.Windows.Forms.Label labelY;
		private De.Selmerex.TextBox.TextBoxEx textBoxExY;
		private System.Windows.Forms.Label labelYMM;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonHelp;
		private System.ComponentModel.IContainer components = null;

		public DlgOffset(De.Selmerex.CncGraF.Document.CncGraFDoc aDocument)
		{
			InitializeComponent();
			myDocument = aDocument;
		}

		public string X
		{
			get { return textBoxExX.Text; }
			set { textBoxExX.Text = value; }
		}

		public string Y
		{
			get { return textBoxExY.Text; }
			set { textBoxExY.Text = value; }
		}

		/// <summary>
		/// OK is only possible with two numbers; otherwise the dialog stays open.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			float f;
			// Parsing only checks the texts, and f is discarded. TryParse without a culture uses
			// the current culture, so the decimal separator depends on the system settings.
			// Because of short-circuiting, a bad X skips the Y check.
			if (!float.TryParse(textBoxExX.Text, out f) || !float.TryParse(textBoxExY.Text, out f))
			{
				// The button has already set the form's result to OK before Click is raised, so
				// resetting it to None keeps the modal dialog open.
				this.DialogResult = DialogResult.None;
				return;
			}
			Close();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			myDocument.ShowHelp("MaterialParameters.htm", this);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so F1 reaches the form even while a text
			// box has focus.
			if (e.KeyCode == Keys.F1)
				myDocument.ShowHelp("MaterialParameters.htm", this);
			base.OnKeyDown(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgOffset));
			this.groupBoxOffset = new System.Windows.Forms.GroupBox();
			this.labelX = new System.Windows.Forms.Label();
			this.textBoxExX = new De.Selmerex.TextBox.TextBoxEx();
			this.labelXMM = new System.Windows.Forms.Label();
			this.labelY = new System.Windows.Forms.Label();
			this.textBoxExY = new De.Selmerex.TextBox.TextBoxEx();
			this.labelYMM = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBoxOffset.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxOffset
			// 
			resources.ApplyResources(this.groupBoxOffset, "groupBoxOffset");
			this.groupBoxOffset.Controls.Add(this.labelX);
			this.groupBoxOffset.Controls.Add(this.textBoxExX);
			this.groupBoxOffset.Controls.Add(this.labelXMM);
			this.groupBoxOffset.Controls.Add(this.labelY);
			this.groupBoxOffset.Controls.Add(this.textBoxExY);
			this.groupBoxOffset.Controls.Add(this.labelYMM);
			this.groupBoxOffset.Name = "groupBoxOffset";
			this.groupBoxOffset.TabStop = false;
			// 
			// labelX
			// 
			resources.ApplyResources(this.labelX, "labelX");
			this.labelX.Name = "labelX";
			// 
			// textBoxExX
			// 
			resources.ApplyResources(this.textBoxExX, "textBoxExX");
			this.textBoxExX.DecimalOnly = false;
			this.textBoxExX.DefaultText = false;
			this.textBoxExX.DigitOnly = false;
			this.textBoxExX.SignDecimalOnly = true;
			this.textBoxExX.Name = "textBoxExX";
			// 
			// labelXMM
			// 
			resources.ApplyResources(this.labelXMM, "labelXMM");
			this.labelXMM.Name = "labelXMM";
			// 
			// labelY
			// 
			resources.ApplyResources(this.labelY, "labelY");
			this.labelY.Name = "labelY";
			// 
			// textBoxExY
			// 
			resources.ApplyResources(this.textBoxExY, "textBoxExY");
			this.textBoxExY.DecimalOnly = false;
			this.textBoxExY.DefaultText = false;
			this.textBoxExY.DigitOnly = false;
			this.textBoxExY.SignDecimalOnly = true;
			this.textBoxExY.Name = "textBoxExY";
			// 
			// labelYMM
			// 
			resources.ApplyResources(this.labelYMM, "labelYMM");
			this.labelYMM.Name = "labelYMM";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// DlgOffset
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.groupBoxOffset);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgOffset";
			this.ShowInTaskbar = false;
			this.groupBoxOffset.ResumeLayout(false);
			this.groupBoxOffset.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
