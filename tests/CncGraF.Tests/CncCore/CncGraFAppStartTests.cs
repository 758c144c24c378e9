using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.ApplicationConfiguration;
using De.Selmerex.CncGraF.Creator.File;
using De.Selmerex.CncGraF.Settings;
using Xunit;

namespace CncGraF.Tests.CncCore
{
    /// <summary>
    /// cnc.exe's start as Program.Main does it: splash screen, settings from config.xml in the settings
    /// folder (under a fresh XDG_DATA_HOME), the main window shown. The text editor's language file is
    /// looked up under Application.StartupPath (the runner's folder): it is put there and removed again.
    /// </summary>
    public class CncGraFAppStartTests : IDisposable
    {
        readonly string myData = Path.Combine(Path.GetTempPath(), "cnc-" + Guid.NewGuid().ToString("N"));
        readonly string myOldData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        readonly Action myRemoveLanguages = CncFileEdit.FileEditApp.Languages();

        public CncGraFAppStartTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", myData);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", myOldData);
            if (Directory.Exists(myData)) Directory.Delete(myData, true);
            myRemoveLanguages();
        }

        [Fact]
        public void StartsFromTheStoredSettingsToTheMainWindowWithMenusAndDockingWindows()
        {
            string folder = new C_cncGraF().ConfigDirectory;
            Directory.CreateDirectory(folder);
            var stored = new GeneralSettings();
            stored.Options.Minutes = 7;
            stored.Reference.ReferenceAfterStart = false;   // the simulated controller would ask for its reference run
            new SettingFile().Save(folder + "\\config.xml", stored);

            object entry = De.Selmerex.CncGraF.Entries.Entry.Get();
            ((Form)entry).Show();
            GeneralSettings settings = new SettingFile().Load(folder + "\\config.xml");
            var app = new CncGraFApp(entry, new string[0], settings);
            try
            {
                app.Show();
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }

                Assert.True(((Form)entry).IsDisposed);                 // the splash screen is closed
                Assert.Same(settings, app.Document.Settings);
                Assert.Equal(7, app.Document.Settings.Options.Minutes);
                Assert.NotNull(app.Document.CncEditor);                 // the 2D view
                Assert.Equal(new[] { "fileToolStripMenuItem", "editToolStripMenuItem", "ViewToolStripMenuItem", "moveToolStripMenuItem", "settingsToolStripMenuItem", "helpToolStripMenuItem" },
                    app.MainMenuStrip.Items.Cast<ToolStripItem>().Take(6).Select(i => i.Name));
                Assert.True(app.ToolStripTop.Items.Count > 30);
                string layout = app.SandDockManager.GetLayout();
                foreach (string window in new[] { "9d552113-924e-4719-b16c-f258a8166a12", "2a70ab8e-1f17-4d30-8e91-e2205a4d30f0" })
                    Assert.Contains(window, layout);                     // manual move, tracer
                Assert.True(app.DockableWindowEditor.IsOpen);
                Assert.NotNull(app.Document3DView);
            }
            finally
            {
                // The timers stop and the queued redraws of the 2D view run out before the window
                // goes: a redraw queued after it is gone would fail on a pool thread.
                foreach (object owner in new object[] { app, app.CNCEditor })
                    foreach (var field in owner.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                        if (field.GetValue(owner) is Timer timer) timer.Stop();
                for (int i = 0; i < 25; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                app.Close();
                app.Dispose();
            }
            Assert.True(File.Exists(Path.Combine(folder, "config.xml")));
        }
    }
}
