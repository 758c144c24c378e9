using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Entries
{
	/// <summary>
	/// Summary description for EntryDorlera.
	/// </summary>
	public class EntryDorlera : System.Windows.Forms.Form, I_Entry
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EntryDorlera()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The disposing flag is true only for an explicit Dispose. Then the designer
			// components can be released safely before the base form cleans up.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryDorlera));
			this.SuspendLayout();
			// 
			// EntryDorlera
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(350, 250);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EntryDorlera";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "cncGraF";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
		#region I_Entry Members

		/// <summary>
		/// The splash is reached through I_Entry. Close on a form shown with Show disposes it, so
		/// it cannot be shown again.
		/// </summary>
		void I_Entry.Show()
		{
			this.Show();
		}

		void I_Entry.Close()
		{
			this.Close();
		}

		#endregion
	}
}
