/*
 * Lets the user pick which of two USB controllers is installed, detect it, and copy the matching
 * driver files next to the executable before launching the main application. The constructor reads
 * the shared Config object into the controls, and OnClosed writes the controls back into it, so
 * the caller sees the choices after Application.Run returns. CopyStart is the common step behind
 * Apply and Start. It stops if the main application is still running, copies the files for the
 * selected index, and records a version string.
 */
using System;
using System.Windows.Forms;
using System.IO;
using De.Selmerex.Utility;
using WMI = De.Selmerex.Utility.WMI;

namespace HardwareConfig
{
	public partial class DlgHardwareConfig : Form
	{
    const string C_SMC4D_UL = "\\smc4d-ul\\";
    const string C_SMC4D_U2 = "\\smc4d-u2\\";
    Config myConfig;

		public DlgHardwareConfig(Config aConfig)
		{
			InitializeComponent();
      
      buttonStartSoftware.Text = De.Selmerex.Utility.Parser.StringInsert.Get(buttonStartSoftware.Text, Config.C_NameofCncGraF);

			// The two entries replace the designer's items; their order makes index 0 the UL
			// controller and index 1 the U2 controller, which Copy and buttonTest_Click rely on.
			comboBoxHardwareList.Items.Clear();
      comboBoxHardwareList.Items.Add("Tarnwerk USB Controller UL");
      comboBoxHardwareList.Items.Add("Tarnwerk USB Controller U2");

      myConfig = aConfig;
      Init();
    }

    private void Init()
    {
      myConfig.Started = true;
      
      checkBoxShowThisWindow.Checked = myConfig.ShowThisDialogBevorAppStart;
      comboBoxHardwareList.SelectedIndex = myConfig.SelectedVersion;
    }


    protected override void OnClosed(EventArgs e)
    {
      myConfig.ShowThisDialogBevorAppStart = checkBoxShowThisWindow.Checked;
      myConfig.SelectedVersion = comboBoxHardwareList.SelectedIndex;      

      base.OnClosed(e);
    }

    private void buttonStartSoftware_Click(object sender, EventArgs e)
		{
      if (CopyStart())
      {
        try
        {
          System.Diagnostics.Process.Start(myConfig.AppFile);
        }
        catch { }

        // The dialog closes even if starting the process fails, but stays open when CopyStart
        // returned false.
        Close();
      }
		}

    private void buttonOK_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void buttonApply_Click(object sender, EventArgs e)
    {
      CopyStart();
    }

    public bool CopyStart()
    {
			Cursor = Cursors.WaitCursor;
      try
      {
        try
        {
          WMI.Instance.Close("cnc", Config.C_NameofCncGraF);
          if (WMI.Instance.One("cnc", Config.C_NameofCncGraF))
          {
            MessageBox.Show("Please close " + Config.C_NameofCncGraF, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
          }

          // With no selection nothing is copied, yet the method still returns true.
          if (comboBoxHardwareList.SelectedIndex != -1)
          {
            Copy();
          }

          myConfig.CNCVersion = "V3.06 Build 111118";
        }
        catch (IOException exceptionFileAlreadyExists)
        {
          MessageBox.Show("Error: " + exceptionFileAlreadyExists.Message);
          return false;
        }
      }
      finally
			{
				Cursor = Cursors.Default;
			}

      return true;
    }

    private void Copy()
    {
			string startUpPath = Path.GetDirectoryName(Application.ExecutablePath);

			if (comboBoxHardwareList.SelectedIndex == 0)
			{
				File.Copy(startUpPath + C_SMC4D_UL + "smc4d.dll", startUpPath + "\\smc4d.dll", true);

				string[] directs = Directory.GetDirectories(startUpPath + C_SMC4D_UL);
				foreach (string pathCurrent in directs)
				{
					// Example: with startUpPath C:\App and subfolder C:\App plus C_SMC4D_UL plus
					// Data, the prefix is C:\App, then a backslash and Data are added, so the
					// files land in C:\App\Data. Only files directly inside each first-level
					// subfolder are copied, and existing files are overwritten.
					string pathTarget = pathCurrent.Substring(0, pathCurrent.IndexOf(C_SMC4D_UL));
					pathTarget += "\\";
					pathTarget += pathCurrent.Substring(pathCurrent.IndexOf(C_SMC4D_UL) + C_SMC4D_UL.Length);

					string[] fileNames = Directory.GetFiles(pathCurrent);
					foreach (string fileNameCurrent in fileNames)
					{
						Directory.CreateDirectory(pathTarget);
						File.Copy(fileNameCurrent, pathTarget + "\\" + Path.GetFileName(fileNameCurrent), true);
					}
				}
			}
			else
				if (comboBoxHardwareList.SelectedIndex == 1)
				{
          File.Copy(startUpPath + C_SMC4D_U2 + "smc4d.dll", startUpPath + "\\smc4d.dll", true);

          string[] directs = Directory.GetDirectories(startUpPath + C_SMC4D_U2);
					foreach (string pathCurrent in directs)
					{
						string pathTarget = pathCurrent.Substring(0, pathCurrent.IndexOf(C_SMC4D_U2));
						pathTarget += "\\";
						pathTarget += pathCurrent.Substring(pathCurrent.IndexOf(C_SMC4D_U2) + C_SMC4D_U2.Length);

						string[] fileNames = Directory.GetFiles(pathCurrent);
						foreach (string fileNameCurrent in fileNames)
						{
							Directory.CreateDirectory(pathTarget);
							File.Copy(fileNameCurrent, pathTarget + "\\" + Path.GetFileName(fileNameCurrent), true);
						}
					}
				}
    }

    private void buttonTest_Click(object sender, EventArgs e)
    {
      bool ok = false;

      // ok is never set, so the body runs once; each break jumps to the not-found result below.
      do
      {
        //  USB-Stick mit USB 1.1 Controller
        if (USB.USBDLL.Init(0) == 1)
        {
          comboBoxHardwareList.SelectedIndex = 0;
          buttonTest.ImageIndex = 0;
          return;
        }

        //  USB-Stick mit USB 2.0 Controller
        if (!USB.USBDLL2.UsbSetLicense(Application.StartupPath + "\\usb2.dat"))
          break;
        // Init only runs after the license call succeeded; if either fails, no controller is
        // reported.
        if (!USB.USBDLL2.Init(0))
          break;  

        if (USB.USBDLL2.DevicePresent(0))
        {
          comboBoxHardwareList.SelectedIndex = 1;
          buttonTest.ImageIndex = 0;
          return;
        }
      }
      while (ok);

      comboBoxHardwareList.SelectedIndex = -1;
      buttonTest.ImageIndex = 1;
    }
	}
}
