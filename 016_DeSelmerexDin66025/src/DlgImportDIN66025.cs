using System;
using System.Windows.Forms;

namespace De.Selmerex.Din66025 {
   public partial class DlgImportDIN66025 : Form {
		
		
		/// <summary>
		/// Die Einstellungen f¸r die Hilfe. <see cref="De.Selmerex.Help.CHM"/>
		/// </summary>
		private De.Selmerex.Help.HelpSettings myHelpSettings = null;
		
		/// <summary>
      /// Konstruktor
      /// </summary>
      /// <param name="aHelpSettings"><see cref="De.Selmerex.Help.CHM"/>Die Einstellungen f¸r die Hilfe.</param>
      public DlgImportDIN66025(De.Selmerex.Help.HelpSettings aHelpSettings)  {
         InitializeComponent();
			myHelpSettings = aHelpSettings;
      }
			/// <summary>
			/// Liefert <see cref="De.Selmerex.Din66025.FileDin66025Control"/>.
			/// </summary>
      public FileDin66025Control DIN66025
      {
         get
         {
            return fileDin66025Control;
         }
      }

		/// <summary>
		/// Every exception from the help viewer is swallowed, so help problems never end the
		/// dialog.
		/// </summary>
		private void buttonHelp_Click( object sender, EventArgs e ) {
			try {
				De.Selmerex.Help.CHM CHM = new De.Selmerex.Help.CHM();
				CHM.Show( myHelpSettings, this );
			}
			catch {
			}
		}
   }
}
