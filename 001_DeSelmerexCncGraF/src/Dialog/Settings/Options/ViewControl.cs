/*
 * An option page for three display switches and two coordinate fonts. The check box properties
 * pass straight through to the controls. The fonts are kept in fields, because their labels only
 * show a description. Each font button opens a FontDialog seeded with the current font. It stores
 * the result through the property setter, which also refreshes the matching label, so the field
 * and the label never drift apart.
 */
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
	/// <summary>
	/// Option page "View": which coordinates the status bar shows (absolute, relative), the fonts
	/// of the two coordinate displays, and the shadow (transparence) of the 2D drawing. The fonts
	/// are chosen with a font dialog; each label shows the font it stands for.
	/// </summary>
	public class ViewControl : System.Windows.Forms.UserControl
	{
		private CncGraFApp myParent;
		/// <summary>
		/// Null until the caller assigns a font; FontText then shows an empty label.
		/// </summary>
		private Font myAbsFont;
		private Font myRelFont;
		private System.ComponentModel.IContainer components = null;
		private LabelGradient.LabelGradient labelGradientView;
		private System.Windows.Forms.GroupBox groupBoxCoordinates;
		private System.Windows.Forms.CheckBox checkBoxViewAbs;
		private System.Windows.Forms.CheckBox checkBoxViewRel;
		private System.Windows.Forms.Label labelAbsFont;
		private System.Windows.Forms.Button buttonAbsFont;
		private System.Windows.Forms.Label labelRelFont;
		private System.Windows.Forms.Button buttonRelFont;
		private System.Windows.Forms.GroupBox groupBox2DView;
		private System.Windows.Forms.CheckBox checkBoxShadow;

		public ViewControl(CncGraFApp aParent)
		{
			myParent = aParent;
			InitializeComponent();
		}

		#region Properties
		/// <summary>Font of the absolute coordinates in the status bar</summary>
		public Font AbsFont
		{
			get { return myAbsFont; }
			set
			{
				myAbsFont = value;
				// The label is rebuilt on every set; for example, Arial at 12 pt shows "Arial, 12
				// pt" and at 10.5 pt shows "Arial, 10.5 pt".
				labelAbsFont.Text = FontText(value);
			}
		}

		/// <summary>Font of the relative coordinates in the status bar</summary>
		public Font RelFont
		{
			get { return myRelFont; }
			set
			{
				myRelFont = value;
				labelRelFont.Text = FontText(value);
			}
		}

		public bool ViewAbs
		{
			get { return checkBoxViewAbs.Checked; }
			set { checkBoxViewAbs.Checked = value; }
		}

		public bool ViewRel
		{
			get { return checkBoxViewRel.Checked; }
			set { checkBoxViewRel.Checked = value; }
		}

		public bool Shadow
		{
			get { return checkBoxShadow.Checked; }
			set { checkBoxShadow.Checked = value; }
		}
		#endregion

		private static string FontText(Font aFont)
		{
			// The "0.#" format drops the decimal for whole sizes and keeps at most one digit.
			return aFont == null ? "" : aFont.Name + ", " + aFont.SizeInPoints.ToString("0.#") + " pt";
		}

		/// <summary>
		/// Offers the font of one coordinate display; it is taken only on OK.
		/// </summary>
		private Font ChooseFont(Font aFont)
		{
			using (FontDialog aDlg = new FontDialog())
			{
				// With no current font, the dialog keeps its own default.
				if (aFont != null)
					aDlg.Font = aFont;
				// Hides the strikeout, underline and colour choices.
				aDlg.ShowEffects = false;
				if (aDlg.ShowDialog(this) == DialogResult.OK)
					return aDlg.Font;
			}
			// On Cancel the old font comes back, so the setter rewrites the same value and label.
			return aFont;
		}

		private void buttonAbsFont_Click(object sender, System.EventArgs e)
		{
			// Assigning through the property, not the field, keeps the label in step.
			AbsFont = ChooseFont(myAbsFont);
		}

		private void buttonRelFont_Click(object sender, System.EventArgs e)
		{
			RelFont = ChooseFont(myRelFont);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewControl));
			this.labelGradientView = new LabelGradient.LabelGradient();
			this.groupBoxCoordinates = new System.Windows.Forms.GroupBox();
			this.checkBoxViewAbs = new System.Windows.Forms.CheckBox();
			this.checkBoxViewRel = new System.Windows.Forms.CheckBox();
			this.labelAbsFont = new System.Windows.Forms.Label();
			this.buttonAbsFont = new System.Windows.Forms.Button();
			this.labelRelFont = new System.Windows.Forms.Label();
			this.buttonRelFont = new System.Windows.Forms.Button();
			this.groupBox2DView = new System.Windows.Forms.GroupBox();
			this.checkBoxShadow = new System.Windows.Forms.CheckBox();
			this.groupBoxCoordinates.SuspendLayout();
			this.groupBox2DView.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelGradientView
			// 
			resources.ApplyResources(this.labelGradientView, "labelGradientView");
			this.labelGradientView.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientView.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientView.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientView.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientView.Name = "labelGradientView";
			// 
			// groupBoxCoordinates
			// 
			resources.ApplyResources(this.groupBoxCoordinates, "groupBoxCoordinates");
			this.groupBoxCoordinates.Controls.Add(this.checkBoxViewAbs);
			this.groupBoxCoordinates.Controls.Add(this.labelAbsFont);
			this.groupBoxCoordinates.Controls.Add(this.buttonAbsFont);
			this.groupBoxCoordinates.Controls.Add(this.checkBoxViewRel);
			this.groupBoxCoordinates.Controls.Add(this.labelRelFont);
			this.groupBoxCoordinates.Controls.Add(this.buttonRelFont);
			this.groupBoxCoordinates.Name = "groupBoxCoordinates";
			this.groupBoxCoordinates.TabStop = false;
			// 
			// checkBoxViewAbs
			// 
			resources.ApplyResources(this.checkBoxViewAbs, "checkBoxViewAbs");
			this.checkBoxViewAbs.Name = "checkBoxViewAbs";
			this.checkBoxViewAbs.UseVisualStyleBackColor = true;
			// 
			// labelAbsFont
			// 
			resources.ApplyResources(this.labelAbsFont, "labelAbsFont");
			this.labelAbsFont.Name = "labelAbsFont";
			// 
			// buttonAbsFont
			// 
			resources.ApplyResources(this.buttonAbsFont, "buttonAbsFont");
			this.buttonAbsFont.Name = "buttonAbsFont";
			this.buttonAbsFont.Click += new System.EventHandler(this.buttonAbsFont_Click);
			// 
			// checkBoxViewRel
			// 
			resources.ApplyResources(this.checkBoxViewRel, "checkBoxViewRel");
			this.checkBoxViewRel.Name = "checkBoxViewRel";
			this.checkBoxViewRel.UseVisualStyleBackColor = true;
			// 
			// labelRelFont
			// 
			resources.ApplyResources(this.labelRelFont, "labelRelFont");
			this.labelRelFont.Name = "labelRelFont";
			// 
			// buttonRelFont
			// 
			resources.ApplyResources(this.buttonRelFont, "buttonRelFont");
			this.buttonRelFont.Name = "buttonRelFont";
			this.buttonRelFont.Click += new System.EventHandler(this.buttonRelFont_Click);
			// 
			// groupBox2DView
			// 
			resources.ApplyResources(this.groupBox2DView, "groupBox2DView");
			this.groupBox2DView.Controls.Add(this.checkBoxShadow);
			this.groupBox2DView.Name = "groupBox2DView";
			this.groupBox2DView.TabStop = false;
			// 
			// checkBoxShadow
			// 
			resources.ApplyResources(this.checkBoxShadow, "checkBoxShadow");
			this.checkBoxShadow.Name = "checkBoxShadow";
			this.checkBoxShadow.UseVisualStyleBackColor = true;
			// 
			// ViewControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2DView);
			this.Controls.Add(this.groupBoxCoordinates);
			this.Controls.Add(this.labelGradientView);
			this.Name = "ViewControl";
			this.groupBoxCoordinates.ResumeLayout(false);
			this.groupBox2DView.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
