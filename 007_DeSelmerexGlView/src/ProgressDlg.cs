using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.GlView
{
	/// <summary>
	/// Zusammenfassung für ProgressDlg.
	/// </summary>
	public class ProgressDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar progressBar;

		public ProgressDlg( int progressMax)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			// The designer sets Value to 50. It stays there until ProgressValue is first set.
			progressBar.Maximum = progressMax;
		}

		public int  ProgressValue
		{
			// Values outside Minimum..Maximum make ProgressBar throw ArgumentOutOfRangeException.
			set{ progressBar.Value = value ; }
		}

		public int ProgressMax
		{
			get{ return progressBar.Maximum; }
		}
	
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is false on the finalizer path, where managed components must not be
			// touched.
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
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 12);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(268, 23);
			this.progressBar.TabIndex = 0;
			this.progressBar.Value = 50;
			// 
			// ProgressDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 82);
			this.Controls.Add(this.progressBar);
			this.Name = "ProgressDlg";
			this.Text = "ProgressDlg";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
