/*
 * A borderless, top-most 350×350 form centred on screen, with a background image and a wait
 * cursor, opened and closed through I_Entry.
 */
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Entries {
	public class EntryJalvevioLaser : System.Windows.Forms.Form, I_Entry {	
		private System.ComponentModel.Container components = null;

		public	 EntryJalvevioLaser()	{
			InitializeComponent();
			this.Text = "NC-EAS(Y)";
		}


		protected override void Dispose( bool disposing )	{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Explicit I_Entry members forward to the Form's own Show and Close.
		/// </summary>
		void I_Entry.Show() {
			base.Show();
		}
		void I_Entry.Close() {
			Close();
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryJalvevioLaser));
			this.SuspendLayout();
			// 
			// EntryJalvevioLaser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(350, 350);
			this.ControlBox = false;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EntryJalvevioLaser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NC-EAS(Y)";
			this.TopMost = true;
			this.UseWaitCursor = true;
			this.ResumeLayout(false);

		}
	}
}
