/*
 * An option page for an external editor path and a size limit in megabytes. Both properties read
 * and write the controls directly and keep no state of their own. The path can be typed or picked
 * through a file dialog that lists .exe files first. The size spinner is limited to 1..255 with a
 * default of 5, which matches the byte property.
 */
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
	/// <summary>
	/// Option page "Text editor": the external editor program and the largest file size (MB) the
	/// built-in syntax editor opens; larger files go to the external editor.
	/// </summary>
	public class TextControl : System.Windows.Forms.UserControl
	{
		private CncGraFApp myParent;
		private System.ComponentModel.IContainer components = null;
		private LabelGradient.LabelGradient labelGradientTextEditor;
		private System.Windows.Forms.GroupBox groupBoxTextEditor;
		private System.Windows.Forms.Label labelExternalEditor;
		private System.Windows.Forms.TextBox textBoxExternalEditor;
		private System.Windows.Forms.Button buttonExternalEditor;
		private System.Windows.Forms.Label labelFileSize;
		private System.Windows.Forms.NumericUpDown numericUpDownFileSize;
		private System.Windows.Forms.Label labelFileSizeMB;

		public TextControl(CncGraFApp aParent)
		{
			myParent = aParent;
			InitializeComponent();
		}

		#region Properties
		/// <summary>Full path of the external editor, empty for none</summary>
		public string ExternalEditor
		{
			get { return textBoxExternalEditor.Text; }
			set { textBoxExternalEditor.Text = value; }
		}

		/// <summary>Largest file (MB) the syntax editor loads</summary>
		public byte FileSize
		{
			// Within the spinner's 1..255 range the value fits in a byte; for example, 5 reads
			// back as 5.
			get { return (byte)numericUpDownFileSize.Value; }
			// NumericUpDown.Value throws if it is set outside Minimum..Maximum, so the value is
			// clamped first; for example, 0 becomes 1.
			set { numericUpDownFileSize.Value = System.Math.Max(numericUpDownFileSize.Minimum, System.Math.Min(numericUpDownFileSize.Maximum, value)); }
		}
		#endregion

		private void buttonExternalEditor_Click(object sender, System.EventArgs e)
		{
			using (OpenFileDialog aDlg = new OpenFileDialog())
			{
				aDlg.Filter = "*.exe|*.exe|*.*|*.*";
				// The dialog starts at the current path. On Cancel the text is left as it was.
				aDlg.FileName = textBoxExternalEditor.Text;
				if (aDlg.ShowDialog(this) == DialogResult.OK)
					textBoxExternalEditor.Text = aDlg.FileName;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextControl));
			this.labelGradientTextEditor = new LabelGradient.LabelGradient();
			this.groupBoxTextEditor = new System.Windows.Forms.GroupBox();
			this.labelExternalEditor = new System.Windows.Forms.Label();
			this.textBoxExternalEditor = new System.Windows.Forms.TextBox();
			this.buttonExternalEditor = new System.Windows.Forms.Button();
			this.labelFileSize = new System.Windows.Forms.Label();
			this.numericUpDownFileSize = new System.Windows.Forms.NumericUpDown();
			this.labelFileSizeMB = new System.Windows.Forms.Label();
			this.groupBoxTextEditor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFileSize)).BeginInit();
			this.SuspendLayout();
			// 
			// labelGradientTextEditor
			// 
			resources.ApplyResources(this.labelGradientTextEditor, "labelGradientTextEditor");
			this.labelGradientTextEditor.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientTextEditor.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientTextEditor.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientTextEditor.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientTextEditor.Name = "labelGradientTextEditor";
			// 
			// groupBoxTextEditor
			// 
			resources.ApplyResources(this.groupBoxTextEditor, "groupBoxTextEditor");
			this.groupBoxTextEditor.Controls.Add(this.labelExternalEditor);
			this.groupBoxTextEditor.Controls.Add(this.textBoxExternalEditor);
			this.groupBoxTextEditor.Controls.Add(this.buttonExternalEditor);
			this.groupBoxTextEditor.Controls.Add(this.labelFileSize);
			this.groupBoxTextEditor.Controls.Add(this.numericUpDownFileSize);
			this.groupBoxTextEditor.Controls.Add(this.labelFileSizeMB);
			this.groupBoxTextEditor.Name = "groupBoxTextEditor";
			this.groupBoxTextEditor.TabStop = false;
			// 
			// labelExternalEditor
			// 
			resources.ApplyResources(this.labelExternalEditor, "labelExternalEditor");
			this.labelExternalEditor.Name = "labelExternalEditor";
			// 
			// textBoxExternalEditor
			// 
			resources.ApplyResources(this.textBoxExternalEditor, "textBoxExternalEditor");
			this.textBoxExternalEditor.Name = "textBoxExternalEditor";
			// 
			// buttonExternalEditor
			// 
			resources.ApplyResources(this.buttonExternalEditor, "buttonExternalEditor");
			this.buttonExternalEditor.Name = "buttonExternalEditor";
			this.buttonExternalEditor.Click += new System.EventHandler(this.buttonExternalEditor_Click);
			// 
			// labelFileSize
			// 
			resources.ApplyResources(this.labelFileSize, "labelFileSize");
			this.labelFileSize.Name = "labelFileSize";
			// 
			// numericUpDownFileSize
			// 
			resources.ApplyResources(this.numericUpDownFileSize, "numericUpDownFileSize");
			this.numericUpDownFileSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownFileSize.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numericUpDownFileSize.Value = new decimal(new int[] { 5, 0, 0, 0 });
			this.numericUpDownFileSize.Name = "numericUpDownFileSize";
			// 
			// labelFileSizeMB
			// 
			resources.ApplyResources(this.labelFileSizeMB, "labelFileSizeMB");
			this.labelFileSizeMB.Name = "labelFileSizeMB";
			// 
			// TextControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxTextEditor);
			this.Controls.Add(this.labelGradientTextEditor);
			this.Name = "TextControl";
			this.groupBoxTextEditor.ResumeLayout(false);
			this.groupBoxTextEditor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFileSize)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
