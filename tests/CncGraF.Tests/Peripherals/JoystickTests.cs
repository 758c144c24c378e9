/*
 * Tests JoystickAdmin against a GameController attached to DirectInput: raw axis values map onto
 * the range from -Range to +Range, the highest pressed button number is reported, and a read after
 * detaching or after Unacquire leaves the last state unchanged.
 */
using System.Windows.Forms;
using De.Selmerex.Joystick;
using SlimDX.DirectInput;
using Xunit;

namespace CncGraF.Tests.Peripherals
{
    public class JoystickTests
    {
        [Fact]
        public void StickDeflectionMapsOntoRangeAndHighestButtonWins()
        {
            GameController stick = new GameController("Test stick", 8);
            // Paired with the Detach in finally, so a failing assertion leaves no stick attached
            // for the tests that run after it.
            DirectInput.Attach(stick);
            try
            {
                using (Form form = new Form())
                {
                    JoystickAdmin admin = new JoystickAdmin(form, "de-DE");
                    Assert.True(admin.CreateDevice());

                    // RawMaximum reads as +Range, RawMinimum as -Range, and 32768 as 0.
                    stick.SetAxes(GameController.RawMaximum, GameController.RawMinimum, 32768);
                    stick.SetButton(2, true);
                    stick.SetButton(5, true);
                    admin.GetData();
                    Assert.Equal(admin.Range, admin.State.X);       // full right
                    Assert.Equal(-admin.Range, admin.State.Y);      // full back
                    Assert.Equal(0, admin.State.Z);                 // centred
                    // Buttons 2 and 5 are both pressed; only the higher one is reported.
                    Assert.Equal(5, admin.Button);

                    stick.SetButton(2, false);
                    stick.SetButton(5, false);
                    // 49151 lies 16383 above the centre value, about half the positive span, and
                    // reads 500.
                    stick.SetAxes(49151, 32768, 32768);
                    admin.GetData();
                    // -1 means that no button is pressed.
                    Assert.Equal(-1, admin.Button);
                    Assert.Equal(500, admin.State.X);               // half way: the jog threshold

                    // unplugged: the device can't be acquired, the last state stays
                    DirectInput.Detach(stick);
                    // If these zero axes were read, X would change; X staying at 500 shows that no
                    // reading took place.
                    stick.SetAxes(0, 0, 0);
                    admin.GetData();
                    Assert.Equal(500, admin.State.X);

                    admin.Unacquire();
                    DirectInput.Attach(stick);
                    // After Unacquire, attaching again is not enough to get data; GetData changes
                    // nothing.
                    admin.GetData();                                // released: no reading at all
                    Assert.Equal(500, admin.State.X);
                }
            }
            finally
            {
                DirectInput.Detach(stick);
            }
        }
    }
}
