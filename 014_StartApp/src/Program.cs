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
			// setup tool instead of the application.
			if (!config.Started || config.ShowThisDialogBevorAppStart || config.CNCVersion!="V5.05 Build 111031")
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
