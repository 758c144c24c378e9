namespace De.Selmerex.Utility.WMI
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;

	/// <summary>
	/// Which instances of a program run. Works through the process list, since the WMI query
	/// (ManagementObjectSearcher) is not available everywhere.
	/// </summary>
	public class Instance
	{
		static readonly bool ourMono = Type.GetType("Mono.Runtime") != null;

		/// <summary>
		/// True when a process of that name runs.
		/// </summary>
		public static bool One(string aProcessName, string aTitle)
		{
			return Find(aProcessName).Length > 0;
		}

		/// <summary>
		/// Asks each process of that name to close its main window. Under Mono CloseMainWindow
		/// ends the process with SIGTERM, as a kill would, so there nothing is asked.
		/// </summary>
		public static void Close(string aProcessName, string aTitle)
		{
			if (ourMono)
				return;
			foreach (Process p in Find(aProcessName))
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
			foreach (Process p in Find(current.ProcessName))
			{
				// Under Mono the main module is the runtime, the same for every program; there Find
				// already compares the .exe files.
				if (p.Id != current.Id && (ourMono || p.MainModule != null && current.MainModule != null && p.MainModule.FileName == current.MainModule.FileName))
					return true;
			}
			return false;
		}

		/// <summary>
		/// The processes of that program. Under Mono every program runs in a process named after
		/// the runtime, so there they are found by the .exe they run: the one of that name beside
		/// this program's own.
		/// </summary>
		static Process[] Find(string aProcessName)
		{
			if (!ourMono)
				return Process.GetProcessesByName(aProcessName);
			Process current = Process.GetCurrentProcess();
			string exe = Path.Combine(Path.GetDirectoryName(Exe(current.Id)), aProcessName + ".exe");
			List<Process> found = new List<Process>();
			foreach (Process p in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(current.MainModule.FileName)))
			{
				if (Exe(p.Id) == exe)
					found.Add(p);
			}
			return found.ToArray();
		}

		/// <summary>
		/// Under Mono: the .exe a process runs, as its command line names it (mono [options]
		/// dir/name.exe ...), with the full path under which the process maps that file; null when
		/// it runs none or has ended.
		/// </summary>
		static string Exe(int aId)
		{
			try
			{
				foreach (string arg in File.ReadAllText("/proc/" + aId + "/cmdline").Split('\0'))
				{
					if (arg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
					{
						foreach (string line in File.ReadAllLines("/proc/" + aId + "/maps"))
						{
							if (line.EndsWith("/" + Path.GetFileName(arg)))
								return line.Substring(line.IndexOf('/'));
						}
						return arg;
					}
				}
			}
			catch (Exception) { }    // ended meanwhile, or another user's
			return null;
		}
	}
}
