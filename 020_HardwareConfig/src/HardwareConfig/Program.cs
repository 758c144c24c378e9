/*
 * Loads the settings, runs the hardware dialog as the main form, and saves the settings after it
 * closes; an exception from the dialog skips the save and is shown on the console and in a message
 * box.
 */
using System;
using System.Windows.Forms;

namespace HardwareConfig
{
  static class Program
  {
    /// <summary>
    /// Der Haupteinstiegspunkt für die Anwendung.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      Config config = Config.Load();
      try
      {
        Application.Run(new DlgHardwareConfig(config));
        Config.Save(config);
      }
      catch (Exception e)
      {
        Console.WriteLine("Exception: " + e.Message + e.InnerException);
        MessageBox.Show("Exception: " + e.Message + e.InnerException, "Error!");
      }
    }
  }
}
