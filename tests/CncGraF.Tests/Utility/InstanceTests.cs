using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.ApplicationConfiguration;
using Xunit;

namespace CncGraF.Tests.Utility
{
    /// <summary>
    /// cnc.exe's check for a second copy of itself (Program.Main, Instance.Two) with the real programs
    /// beside the tests, started on the runtime that runs the tests, their settings in a fresh XDG_DATA_HOME.
    /// </summary>
    public class InstanceTests : IDisposable
    {
        readonly string myData = Path.Combine(Path.GetTempPath(), "inst-" + Guid.NewGuid().ToString("N"));
        readonly List<Process> myStarted = new List<Process>();

        Process Start(string aExe)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(CncGraFApp).Assembly.Location), aExe);
            var info = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + exe + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["XDG_DATA_HOME"] = myData;
            Process p = Process.Start(info);
            myStarted.Add(p);
            return p;
        }

        public void Dispose()
        {
            foreach (Process p in myStarted)
                if (!p.HasExited) { p.Kill(); p.WaitForExit(); }
            if (Directory.Exists(myData)) Directory.Delete(myData, true);
        }

        [Fact]
        public void SecondCncEndsAtOnceWhileTheSetupToolBesideOneDoesNotCount()
        {
            Start("hc.exe");
            Process first = Start("cnc.exe");
            // Past its check the first copy writes its settings.
            string config = Path.Combine(myData, "Tarnwerk Systems", C_cncGraF.C_NameofCncGraF, "config.xml");
            for (int i = 0; i < 1200 && !File.Exists(config) && !first.HasExited; i++) Thread.Sleep(100);
            Assert.True(File.Exists(config));

            Process second = Start("cnc.exe");
            Assert.True(second.WaitForExit(120000));
            Assert.Equal(0, second.ExitCode);
            Assert.False(first.HasExited);
        }
    }
}
