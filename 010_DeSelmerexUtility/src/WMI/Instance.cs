namespace De.Selmerex.Utility.WMI
{
	using System.Diagnostics;

	/// <summary>
	/// Which instances of a program run. Works through the process list, since the WMI query
	/// (ManagementObjectSearcher) is not available everywhere.
	/// </summary>
	public class Instance
	{
		/// <summary>
		/// True when a process of that name runs.
		/// </summary>
		public static bool One(string aProcessName, string aTitle)
		{
			return Process.GetProcessesByName(aProcessName).Length > 0;
		}

		/// <summary>
		/// Asks each process of that name to close its main window.
		/// </summary>
		public static void Close(string aProcessName, string aTitle)
		{
			foreach (Process p in Process.GetProcessesByName(aProcessName))
			{
				p.CloseMainWindow();
				p.WaitForExit(2000);
			}
		}

		/// <summary>
		/// True when a second copy of this program runs.
		/// </summary>
		public bool Two()
		{
			Process current = Process.GetCurrentProcess();
			foreach (Process p in Process.GetProcessesByName(current.ProcessName))
			{
				if (p.Id != current.Id && p.MainModule != null && current.MainModule != null && p.MainModule.FileName == current.MainModule.FileName)
					return true;
			}
			return false;
		}
	}
}
