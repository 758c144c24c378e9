/*
 * Switches keypad and joystick control on through their Settings dialogs and checks that each one
 * moves the X axis of the connected controller. SettingsApp opens the main window and closes modal
 * windows, handing each one first to Answer, which fills the dialog and clicks OK. The tests then
 * feed key events to the window's private key handlers by reflection, or deflect a game controller
 * attached to DirectInput. They compare the global X position before and after the move has ended.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CncGraF.Tests.CncFileEdit;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Dialog.Settings;
using SlimDX.DirectInput;
using Xunit;

namespace CncGraF.Tests.CncSettings
{
    /// <summary>
    /// Keypad and joystick as the Settings menu switches them on, moving the controller stand-in.
    /// </summary>
    public class KeypadJoystickTests : IDisposable
    {
        readonly SettingsApp myTest = new SettingsApp();

        public KeypadJoystickTests()
        {
            // Waits up to 30 seconds for the connector, because no move can run without it.
            Assert.True(FileEditApp.Pump(() => myTest.App.Document.Connector.Enabled, 30), "controller not connected");
        }

        public void Dispose()
        {
            myTest.Dispose();
        }

        /// <summary>
        /// The assertions use only the direction of change in this position, never a distance.
        /// </summary>
        int X { get { return myTest.App.Document.CoordinateAdmin.AbsolutGlobPosition.X; } }

        /// <summary>Waits for the move to end (and gives the status timer time to see the start).</summary>
        void WaitIdle()
        {
            // The fixed pause comes first so that a move that has just started is already seen as
            // running; checking IsRun at once could pass before the move begins.
            SettingsApp.Pump(0.3);
            Assert.True(FileEditApp.Pump(() => !myTest.App.Document.RunTime.IsRun(), 30), "the move did not end");
        }

        void Key(string aHandler, Keys aKey)
        {
            // Calls the handler with the window as sender, as its own key events would; the lookup
            // covers only non-public instance methods.
            typeof(CncGraFApp).GetMethod(aHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(myTest.App, new object[] { myTest.App, new KeyEventArgs(aKey) });
        }

        [Fact]
        public void KeyBoundToXPlusInTheKeypadDialogMovesXWhileHeld()
        {
            // Answer returns false for any other window, which the watch then closes.
            myTest.Answer = f =>
            {
                if (!(f is DlgKeypad)) return false;
                SettingsApp.Find<CheckBox>(f, "checkBoxON").Checked = true;
                SettingsApp.Find<ListView>(f, "listViewKeys").Items[3].Selected = true;     // function 3: move X+
                // Calling the key box's handler directly records NumPad6 for the selected
                // function, as a key press in that box would.
                typeof(DlgKeypad).GetMethod("textBoxKey_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, new KeyEventArgs(Keys.NumPad6) });
                SettingsApp.Find<Button>(f, "buttonOK").PerformClick();
                return true;
            };
            myTest.Click("keypadToolStripMenuItem");
            Assert.True(myTest.Settings.Keypad.ON);
            // The binding must be stored in the settings after OK, at the same list index that was
            // selected.
            Assert.Equal((int)Keys.NumPad6, myTest.Settings.Keypad.FunctionKeyList[3].KeyValue);

            int x = X;
            Key("CncGraFApp_KeyDown", Keys.NumPad6);
            // The key stays down for one second of pumped messages before it is released.
            SettingsApp.Pump(1);
            Key("CncGraFApp_KeyUp", Keys.NumPad6);
            WaitIdle();
            Assert.True(X > x, "X " + x + " -> " + X);

            x = X;
            // No move should start, and WaitIdle still pauses before it checks.
            Key("CncGraFApp_KeyDown", Keys.NumPad4);                                      // not bound
            WaitIdle();
            Assert.Equal(x, X);
        }

        [Fact]
        public void JoystickSwitchedOnInItsDialogMovesXWhileDeflected()
        {
            GameController stick = new GameController("Test stick", 8);
            DirectInput.Attach(stick);
            try
            {
                myTest.Answer = f =>
                {
                    if (!(f is DlgJoystick)) return false;
                    SettingsApp.Find<CheckBox>(f, "checkBoxOn").Checked = true;
                    SettingsApp.Find<Button>(f, "buttonOK").PerformClick();
                    return true;
                };
                myTest.Click("joystickToolStripMenuItem");
                Assert.True(myTest.Settings.Joystick.ON);

                int x = X;
                // The first axis goes to RawMaximum while the other two keep the value the release
                // step also uses; a second later the first axis goes back to that value and the
                // move ends.
                stick.SetAxes(GameController.RawMaximum, 32768, 32768);
                SettingsApp.Pump(1);
                stick.SetAxes(32768, 32768, 32768);
                WaitIdle();
                Assert.True(X > x, "X " + x + " -> " + X);
            }
            finally
            {
                // Runs even when an assertion fails: the joystick is switched off, the executor is
                // re-initialised and the stick is detached, so that later tests don't see it.
                myTest.Settings.Joystick.ON = false;
                myTest.App.Document.JoystickExecutor.Init();
                DirectInput.Detach(stick);
            }
        }
    }
}
