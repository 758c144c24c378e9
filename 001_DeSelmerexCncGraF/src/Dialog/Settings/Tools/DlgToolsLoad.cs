/*
 * Manages machine tool sets; each set is a subdirectory of the document's CurrentDirectory\tools
 * holding vectortools.xml and drilltools.xml. SetListBox fills myMachineList with those directory
 * paths and the list box with their names in the same order, so one SelectedIndex addresses both.
 * OK copies the chosen set into CurrentDirectory and reloads the tools. Delete, Export and Import
 * remove or copy sets, and Delete and Import rebuild the list and the button states afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using De.Selmerex.Utility.File;

using De.Selmerex.Creator.Settings;
using De.Selmerex.CncGraF.Creator.Settings;

namespace De.Selmerex.CncGraF.Dialog.Settings.Tools
{
    // The namespace Dialog.File (Creator.File) would hide System.IO.File here.
    using File = System.IO.File;
  public partial class DlgToolsLoad : Form
  {
    private CncGraFApp myParent;
    /// <summary>
    /// Full directory paths, kept parallel to listBoxMaschinen.Items; SetListBox replaces the whole
    /// list.
    /// </summary>
    private List<string> myMachineList = new List<string>();

    #region public DlgToolsLoad
    /// <summary>
    /// InitializeComponent must run before SetListBox fills the list box. InitDialog runs last, and
    /// because the fresh list has no selection, OK and Delete start disabled.
    /// </summary>
    public DlgToolsLoad(CncGraFApp aParent)
    {
      InitializeComponent();
      myParent = aParent;
      SetListBox();
      InitDialog();
    }
    #endregion public DlgToolsLoad

    #region private void InitDialog()
    private void InitDialog()
    {
      if (listBoxMaschinen.SelectedIndex >= 0)
      {
        buttonOK.Enabled = true;
        buttonDelete.Enabled = true;
      }
      else
      {
        buttonOK.Enabled = false;
        buttonDelete.Enabled = false;
      }
    }
    #endregion private void InitDialog()

    #region CncGraF - Events
    #region private void buttonCancel_Click(object sender, System.EventArgs e)
    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      Close();
    }
    #endregion private void buttonCancel_Click(object sender, System.EventArgs e)

    #region private void buttonOK_Click(object sender, System.EventArgs e)
    /// <summary>
    /// Overwrites both tool files in CurrentDirectory with the selected set's copies, then
    /// LoadTools reloads them. The copies must finish first so that the load reads the new files.
    /// </summary>
    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      File.Copy(myMachineList[listBoxMaschinen.SelectedIndex] + "\\vectortools.xml",
        myParent.Document.CurrentDirectory + "\\vectortools.xml", true);
      File.Copy(myMachineList[listBoxMaschinen.SelectedIndex] + "\\drilltools.xml",
        myParent.Document.CurrentDirectory + "\\drilltools.xml", true);
      myParent.Document.LoadTools(null);
      Close();
    }
    #endregion private void buttonOK_Click(object sender, System.EventArgs e)
    #endregion CncGraF - Events

    #region DlgToolsLoad - Events
    #region private void listBoxMaschinen_SelectedIndexChanged(object sender, System.EventArgs e)
    /// <summary>
    /// Any selection change enables OK, Delete and Export. InitDialog, called after each list
    /// rebuild, sets OK and Delete again from the actual selection.
    /// </summary>
    private void listBoxMaschinen_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      buttonOK.Enabled = true;
      buttonDelete.Enabled = true;
      buttonExport.Enabled = true;
    }
    #endregion private void listBoxMaschinen_SelectedIndexChanged(object sender, System.EventArgs e)

    #region private void buttonDelete_Click(object sender, System.EventArgs e)
    private void buttonDelete_Click(object sender, System.EventArgs e)
    {
      if (listBoxMaschinen.SelectedIndex >= 0)
      {
        // Asks with message 102, showing the set's directory name without extension, with the
        // second button as the default. Only on a yes answer is the directory deleted recursively,
        // with all its files, and the list rebuilt.
        if (myParent.ShowYesNo("cncGraF_102",
          102,
          Path.GetFileNameWithoutExtension(myMachineList[listBoxMaschinen.SelectedIndex]),
          MessageBoxIcon.Asterisk,
          MessageBoxDefaultButton.Button2))
        {
          Directory.Delete(myMachineList[listBoxMaschinen.SelectedIndex], true);
          SetListBox();
          InitDialog();
        }
      }
    }
    #endregion private void buttonDelete_Click(object sender, System.EventArgs e)

    #region private void buttonExport_Click(object sender, System.EventArgs e)
    private void buttonExport_Click(object sender, System.EventArgs e)
    {
      if (listBoxMaschinen.SelectedIndex >= 0)
      {
        DialogResult tResult = folderBrowserDialogExportImport.ShowDialog(this);
        if (tResult == DialogResult.OK)
        {
          try
          {
            // The target folder is SelectedPath plus the list entry with its leading space
            // trimmed: " Mill" under D:\Backup gives D:\Backup\Mill. File.Copy here does not
            // overwrite, so files already there raise an exception, which is shown as a message.
            Directory.CreateDirectory(folderBrowserDialogExportImport.SelectedPath + "\\" + ((string)listBoxMaschinen.Items[listBoxMaschinen.SelectedIndex]).Trim());
            File.Copy(myMachineList[listBoxMaschinen.SelectedIndex] + "\\vectortools.xml",
              folderBrowserDialogExportImport.SelectedPath + "\\" + ((string)listBoxMaschinen.Items[listBoxMaschinen.SelectedIndex]).Trim() + "\\vectortools.xml");
            File.Copy(myMachineList[listBoxMaschinen.SelectedIndex] + "\\drilltools.xml",
              folderBrowserDialogExportImport.SelectedPath + "\\" + ((string)listBoxMaschinen.Items[listBoxMaschinen.SelectedIndex]).Trim() + "\\drilltools.xml");
          }
          catch (Exception e1)
          {
            myParent.ShowOK(e1.Message, MessageBoxIcon.Error);
          }
        }
      }
    }
    #endregion private void buttonExport_Click(object sender, System.EventArgs e)

    #region private void buttonImport_Click(object sender, System.EventArgs e)
    private void buttonImport_Click(object sender, System.EventArgs e)
    {
      DialogResult tResult = folderBrowserDialogExportImport.ShowDialog(this);
      if (tResult == DialogResult.OK)
      {
        try
        {
          this.Cursor = Cursors.WaitCursor;
          // Both files are loaded through ToolSettings before anything is created or copied, so if
          // either Load throws, nothing is written and message 128 is shown.
          ToolSettings tSettings = new ToolSettings(myParent);
          tSettings.Load(folderBrowserDialogExportImport.SelectedPath + "\\vectortools.xml");
          tSettings.Load(folderBrowserDialogExportImport.SelectedPath + "\\drilltools.xml");

          // The substring starts at the last backslash and keeps it: D:\Backup\Mill yields \Mill,
          // so the set ends up in CurrentDirectory\tools\Mill.
          Directory.CreateDirectory(myParent.Document.CurrentDirectory + "\\tools\\" +
            folderBrowserDialogExportImport.SelectedPath.Substring(folderBrowserDialogExportImport.SelectedPath.LastIndexOf('\\')));

          int tPos = folderBrowserDialogExportImport.SelectedPath.LastIndexOf('\\');
          if (tPos != -1)
          {
            string tPath = folderBrowserDialogExportImport.SelectedPath.Substring(tPos);
            File.Copy(folderBrowserDialogExportImport.SelectedPath + "\\vectortools.xml",
              myParent.Document.CurrentDirectory + "\\tools" + tPath + "\\vectortools.xml");
            File.Copy(folderBrowserDialogExportImport.SelectedPath + "\\drilltools.xml",
              myParent.Document.CurrentDirectory + "\\tools" + tPath + "\\drilltools.xml");
          }
          SetListBox();
          InitDialog();
        }
        catch (Exception e1)
        {
          myParent.ShowOK("cncGraF_128", 128,
            "vectortools.xml, drilltools.xml",
            e1.Message,
            MessageBoxIcon.Error);
        }
        finally
        {
          // Puts back the normal cursor whether the import succeeded or failed.
          this.Cursor = Cursors.Default;
        }
      }
    }
    #endregion private void buttonImport_Click(object sender, System.EventArgs e)
    #endregion DlgToolsLoad - Events

    #region private void SetListBox()
    private void SetListBox()
    {
      myMachineList = DirectoryFiles.GetDirectories(myParent.Document.CurrentDirectory + "\\tools");
      listBoxMaschinen.Items.Clear();
      foreach (string tInfo in myMachineList)
      {
        // Each entry gets a leading space, which Export trims off again. The name is read as a
        // file name, so a directory named Mill.v2 would be listed as Mill.
        string s = " " + Path.GetFileNameWithoutExtension(tInfo);
        listBoxMaschinen.Items.Add(s);
      }
    }
    #endregion private void SetListBox()
  }
}
