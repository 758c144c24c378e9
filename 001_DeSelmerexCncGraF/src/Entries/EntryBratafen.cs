using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Entries
{
	/// <summary>
	/// Summary description for EntryBratafen.
	/// </summary>
	public class EntryBratafen : System.Windows.Forms.Form, I_Entry
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EntryBratafen()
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
			// Components are released only on an explicit Dispose. The finalizer path must not
			// touch other managed objects.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EntryBratafen));
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(481, 258);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "EntryBratafen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BrataFen";
			this.TopMost = true;
		}
		#endregion

		#region I_Entry Members

		/// <summary>
		/// The splash has no border or control box, so code holding an I_Entry is meant to close
		/// it. Closing a modeless form disposes it.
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
