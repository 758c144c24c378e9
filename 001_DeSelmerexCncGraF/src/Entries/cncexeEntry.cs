/*
 * Two borderless, top-most, screen-centred forms with no control box or taskbar entry. Each shows
 * a background image loaded from its own resources. Both implement I_Entry by forwarding Show and
 * Close to the Form methods. They differ only in client size and image.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Entries
{
	public class EntryCNCPlus : System.Windows.Forms.Form, I_Entry
	{

		private System.ComponentModel.Container components = null;

		public EntryCNCPlus()
		{
			InitializeComponent();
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryCNCPlus));
			this.SuspendLayout();
			// 
			// EntryCNCPlus
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(287, 154);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EntryCNCPlus";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "cncGraF";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
	
		#region I_Entry Members

		/// <summary>
		/// This is an explicit interface implementation, reachable only through an I_Entry
		/// reference. It shows the form modelessly.
		/// </summary>
		void I_Entry.Show()
		{
			base.Show();
		}
		void I_Entry.Close()
		{
			Close();
		}

		#endregion

	}


	/// <summary>
	/// Same behaviour as EntryCNCPlus, but with a 395×303 client area and its own background image.
	/// </summary>
	public class EntrySelmerex : System.Windows.Forms.Form, I_Entry
	{
		private System.ComponentModel.Container components = null;

		public EntrySelmerex()
		{
			InitializeComponent();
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntrySelmerex));
			this.SuspendLayout();
			// 
			// EntrySelmerex
			// 
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(395, 303);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EntrySelmerex";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "cncGraF";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		#region I_Entry Members

		void I_Entry.Show()
		{
			base.Show();
		}
		void I_Entry.Close()
		{
			Close();
		}

		#endregion
	}
}
