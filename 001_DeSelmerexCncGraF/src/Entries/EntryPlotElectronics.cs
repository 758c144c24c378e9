/*
 * Borderless, topmost 300 by 200 splash form with a background image from resources, centered on
 * screen; the I_Entry members map Show and Close onto the form's own methods.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Entries
{
	public class EntryPlotElectronics : System.Windows.Forms.Form, I_Entry
	{
		private System.ComponentModel.Container components = null;

		public EntryPlotElectronics()
		{
			InitializeComponent();	}

		protected override void Dispose( bool disposing )
		{
			if( disposing )	{		if (components != null) 
				{				components.Dispose();			}		}		base.Dispose( disposing );
		}
		
		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryPlotElectronics));
			this.SuspendLayout();
			// 
			// EntryPlotElectronics
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EntryPlotElectronics";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "cncGraF";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion

		#region I_Entry 
		void I_Entry.Show()
		{
			base.Show();
		}

		void I_Entry.Close()
		{
			this.Close();
		}
		#endregion
		
	}
}
