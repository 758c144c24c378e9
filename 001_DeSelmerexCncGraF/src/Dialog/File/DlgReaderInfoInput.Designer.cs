namespace De.Selmerex.CncGraF.Dialog.File
{
	using System.Drawing;
	using System.Windows.Forms;
	using System.Threading;

	/// <summary>
	/// Dialog that hosts an input control while a file is read.
	/// </summary>
	public class DlgReaderInfoInput : System.Windows.Forms.Form
	{

		private const int C_Box = 25;
		private System.Windows.Forms.Panel panelInput;
		private System.ComponentModel.IContainer components;
		private bool myAborted;

		public DlgReaderInfoInput(Thread aThread, object aInterprObject, string aFileName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public bool Aborted 
		{
			get { return myAborted; }
			set { myAborted = value; }
		}
		public Control InputControl
		{
			set 
			{
				this.Size = new Size(value.Width, value.Height + C_Box);
				this.panelInput.Controls.Add(value);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgReaderInfoInput));
			this.panelInput = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panelInput
			// 
			this.panelInput.AccessibleDescription = null;
			this.panelInput.AccessibleName = null;
			resources.ApplyResources(this.panelInput, "panelInput");
			this.panelInput.BackgroundImage = null;
			this.panelInput.Font = null;
			this.panelInput.Name = "panelInput";
			// 
			// DlgReaderInfoInput
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.panelInput);
			this.Cursor = System.Windows.Forms.Cursors.AppStarting;
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgReaderInfoInput";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
