/*
 * Lets the user pick a .macro file, loads it to check that it reads as a Macro, and copies it into
 * the macros folder of the current directory. If the load returns null, nothing is copied and no
 * message is shown here. Copy errors, including a missing macros folder, are shown in an error
 * box.
 */
using System;

namespace De.Selmerex.CncGraF.Creator.File
{
  public class MacroImport
  {
    private const string                OpenFilter         = "Macro (*.macro)|*.macro";

    private CncGraFApp                  myParent;

    public MacroImport(CncGraFApp aParent)
    {
      myParent                      = aParent;
    }

    public void Import()
    {
      System.Windows.Forms.OpenFileDialog
                                  aDialog               
                                        = new System.Windows.Forms.OpenFileDialog ();

      aDialog.Filter                    = OpenFilter;
      
      System.Windows.Forms.DialogResult
                                  aResult               
                                        = aDialog.ShowDialog ();
      
      if (aResult == System.Windows.Forms.DialogResult.OK)
      {
        // The loaded macro is used only to decide whether the file is copied.
        MacroFile                 aFile                 = new MacroFile(myParent, aDialog.FileName);
        De.Selmerex.CncGraF.Settings.Macro
                                  aMacro                = aFile.Load();

        if (aMacro == null)
        {
          return;
        }

        try
        {
          // Overwrite is on, so a macro with the same file name is replaced.
          System.IO.File.Copy(aDialog.FileName, 
                              myParent.Document.CurrentDirectory + "\\macros\\"
                              + System.IO.Path.GetFileName(aDialog.FileName), true);
        }
        catch (Exception aEx)
        {
          System.Windows.Forms.MessageBox.Show(myParent,
                                         aEx.Message, 
                                         "NC-EAS(Y)",
                                         System.Windows.Forms.MessageBoxButtons.OK, 
                                         System.Windows.Forms.MessageBoxIcon.Error);
        }
      }
    }
  }
}
