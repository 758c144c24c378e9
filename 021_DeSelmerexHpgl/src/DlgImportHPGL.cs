using System;
using System.Windows.Forms;
using De.Selmerex.Help;

namespace De.Selmerex.Hpgl {
	public partial class DlgImportHPGL : Form {		
	    private FileHpglControl fileHpglControl;
	    private System.Windows.Forms.Button buttonHelp;
	    private System.Windows.Forms.Button buttonOK;

		HelpSettings myHelpSettings = null;


		public DlgImportHPGL(HelpSettings aHelpSettings) {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			myHelpSettings = aHelpSettings;

			// Wenn kein Aufruf in der CD-Umgebung, dann verstecken.
			if (myHelpSettings==null) buttonHelp.Visible = false;
		}

		/// <summary>
		/// ImportHpgl copies the settings into and out of the dialog through this control.
		/// </summary>
		public FileHpglControl HPGL { get { return fileHpglControl; } }

		void buttonHelp_Click(object sender, EventArgs e)	{
			// Any exception from opening help is swallowed, so the dialog stays usable.
			try {								
				CHM chm = new CHM();
				chm.Show(myHelpSettings,this);
			} catch {
			}
		}
	}
}
