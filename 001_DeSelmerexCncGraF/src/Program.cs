/*
 * Starts the application. It returns at once when Utility.WMI.Instance().Two() is true. Otherwise
 * it installs a dialog for unhandled UI-thread exceptions, shows the splash entry, makes sure the
 * config folders and config.xml exist, and loads the settings. Finally it runs CncGraFApp with the
 * splash object, the arguments and the settings, which are null if loading failed.
 */
namespace De.Selmerex.CncGraF {

    #region using
    using System;
    using System.Resources;
    using System.Windows.Forms;
    #endregion

    static class Program {

        #region private member
        /// <summary>
        /// Set by ShowSplashScreen and passed to CncGraFApp, so ShowSplashScreen must run before
        /// Application.Run.
        /// </summary>
        static object myEntry;
        #endregion

        #region public static void Main(string[] args)
        [STAThread]
        static void Main(string[] args) {

            if (new Utility.WMI.Instance().Two()) {
                return;
            }

            Application.SetCompatibleTextRenderingDefault(false);
            // .NET shows an exception left by an event handler in this dialog and goes on; Mono
            // would end the program.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) {
                // Choosing Abort ends the application; any other result lets it continue.
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) {
                    Application.Exit();
                }
            };
            ShowSplashScreen();

            Creator.File.SettingFile myFile = new Creator.File.SettingFile();
            Settings.GeneralSettings vSettings = null;

            // Any exception while creating folders or loading leaves vSettings null and shows a
            // message built from resource cncGraF_9 with the exception text.
            try {
                CheckSettingDirectories();
                vSettings = myFile.Load(new C_cncGraF().ConfigDirectory + "\\config.xml");
            }
            catch (System.Exception ex) {
                MessageBox.Show(Utility.Parser.StringInsert.Get(GetRes("cncGraF_9"), ex.Message), "NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Visual styles stay on when no settings could be loaded.
            if (vSettings == null || vSettings.XPStyle) {
                Application.EnableVisualStyles();
            }

            Application.Run(new CncGraFApp(myEntry, args, vSettings));
        }

        public static void ShowSplashScreen() {
            myEntry = Entries.Entry.Get();

            Entries.I_Entry entry = (Entries.I_Entry)myEntry;
            entry.Show();
            // Under X11 a window paints only from the message loop, which runs after the start.
            Application.DoEvents();
        }

        public static void CheckSettingDirectories() {
            // Each call creates a new C_cncGraF to read ConfigDirectory, and paths are joined with
            // a backslash.
            if (!System.IO.Directory.Exists(new C_cncGraF().ConfigDirectory)) {
                System.IO.Directory.CreateDirectory(new C_cncGraF().ConfigDirectory);
            }
            if (!System.IO.Directory.Exists(new C_cncGraF().ConfigDirectory + "\\machine")) {
                System.IO.Directory.CreateDirectory(new C_cncGraF().ConfigDirectory + "\\machine");
            }
            // A first start begins with the default settings.
            if (!System.IO.File.Exists(new C_cncGraF().ConfigDirectory + "\\config.xml")) {
                new Creator.File.SettingFile().Save(new C_cncGraF().ConfigDirectory + "\\config.xml", new Settings.GeneralSettings());
            }
        }

        public static string GetRes(string aName) {
            string vResult;

            try {
                ResourceManager vRM = new ResourceManager("De.Selmerex.CncGraF.WinFormStrings", typeof(CncGraFApp).Assembly);

                // Strings are always looked up for en-GB, whatever the system culture. GetString
                // returns null for an unknown name instead of throwing; the catch covers failures
                // such as a missing resource set.
                return vRM.GetString(aName, new System.Globalization.CultureInfo("en-GB"));
            }
            catch {
                vResult = "Resource error, string " + aName + " not found!";
            }
            return vResult;
        }
        #endregion
    }
}
