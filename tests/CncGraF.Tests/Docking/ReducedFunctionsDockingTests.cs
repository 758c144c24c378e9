/*
 * Toggles reduced functions twice from the Settings menu, then applies the default docking layout,
 * checking a docking window's state at each step. The window is read from a private field of the
 * app. Exceptions raised on the UI thread are collected and must stay empty.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CncGraF.Tests.CncSettings;
using De.Selmerex.CncGraF;
using TD.SandDock;
using Xunit;

namespace CncGraF.Tests.Docking
{
    /// <summary>
    /// Settings → reduced functions closes the docking windows; switching back reopens them, and the
    /// default layout puts them back at their edges.
    /// </summary>
    public class ReducedFunctionsDockingTests : IDisposable
    {
        readonly SettingsApp myTest = new SettingsApp();

        public void Dispose()
        {
            myTest.Dispose();
        }

        DockableWindow Window(string aName)
        {
            // GetField returns null for an unknown name, and GetValue on that null then throws, so
            // a renamed field fails the test at once.
            return (DockableWindow)typeof(CncGraFApp).GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(myTest.App);
        }

        [Fact]
        public void FullFunctionsAgainReopenTheWindowsCollapsedUsableAndTheDefaultLayoutCollapsesThem()
        {
            List<Exception> errors = new List<Exception>();
            // Exceptions thrown in Windows Forms event handlers go to Application.ThreadException,
            // not to the test, so they are gathered here and asserted empty at the end.
            ThreadExceptionEventHandler handler = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += handler;
            try
            {
                myTest.Click("activeDeactiveFunctionsToolStripMenuItem");
                Assert.True(myTest.App.IsReducedFunctions);
                Assert.False(Window("dockableWindowPath").IsOpen);

                myTest.Click("activeDeactiveFunctionsToolStripMenuItem");
                Assert.False(myTest.App.IsReducedFunctions);
                DockableWindow path = Window("dockableWindowPath");
                Assert.True(path.IsOpen && path.Collapsed);
                // Opens and expands the window, then pumps messages until it is visible and larger
                // than 40 by 40, with 30 as the limit; the bounds go into the failure message.
                path.OpenDocked(WindowOpenMethod.OnScreenActivate);
                path.Collapsed = false;
                Assert.True(CncFileEdit.FileEditApp.Pump(() => path.Visible && path.Width > 40 && path.Height > 40, 30), path.Bounds.ToString());

                myTest.Click("dockingWindowsSetDefaultToolStripMenuItem");
                Assert.True(path.IsOpen && path.Collapsed && !path.Visible);
                Assert.Empty(errors);
            }
            finally
            {
                // Removed in finally so the handler does not outlive this test.
                Application.ThreadException -= handler;
            }
        }
    }
}
