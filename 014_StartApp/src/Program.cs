using System;
using System.Diagnostics;
using System.Windows.Forms;
using HardwareConfig;

namespace StartApp
{
	internal class Program
	{
		private static void Main()
		{
			var config=Config.Load();

			// Exact, case-sensitive match: any other version string, including null, opens the
			// setup tool instead of the application. hc.exe writes this version (cnc.exe's).
			if (!config.Started || config.ShowThisDialogBevorAppStart || config.CNCVersion!="V3.06 Build 111118")
			{
				try
				{
					Process.Start(config.HCFile);
				}
				catch (Exception ex)
				{
					Console.WriteLine(@"Exception: "+ex.Message+ex.InnerException);
					MessageBox.Show(@"Exception: " +ex.Message+ ex.InnerException, @"Error!");
				}
			}
			else
			{
				try
				{
					Process.Start(config.AppFile);
				}
				catch
				{
				}
			}
		}
	}
}
