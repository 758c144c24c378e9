/*
 * Wraps one DirectInput game controller for a WinForms control: CreateDevice picks and acquires a
 * device, GetData refreshes the cached state and pressed button, and Unacquire releases the
 * device. All three share the myJoystick field, so GetData does nothing until CreateDevice returns
 * true, and nothing again after Unacquire.
 */
using System;
using System.Text;
using System.Windows.Forms;

using SlimDX;
using SlimDX.DirectInput;

namespace De.Selmerex.Joystick
{
  public class JoystickAdmin
  {
    public const string C_ResourceLink = "De.Selmerex.Joystick.Res.WinFormStrings";

    private SlimDX.DirectInput.Joystick myJoystick;
    private string myCultureName;

    private Control myControl;

    private JoystickState myState = new JoystickState();
    private int myRange = 1000;
    /// <summary>
    /// Index of the highest pressed button from the last successful read, or -1 when none is
    /// pressed.
    /// </summary>
    private int myButton = -1;

    public JoystickAdmin (Control aControl, string aCultureName)
    {
      myControl = aControl;
      myCultureName = aCultureName; // z.B.: "de-DE"
    }

    public int Range     { get { return myRange; } set { myRange = value; } }
    public JoystickState State { get { return myState; } }
    public int Button    { get { return myButton; } }

    public bool CreateDevice()
    {
      DirectInput directInput = new DirectInput();

      // Uses the first attached controller that accepts exclusive foreground access; a device that
      // throws is disposed and the loop tries the next one.
      foreach (DeviceInstance deviceInstance in directInput.GetDevices(DeviceClass.GameController, DeviceEnumerationFlags.AttachedOnly))
      {
        try
        {
          myJoystick = new SlimDX.DirectInput.Joystick(directInput, deviceInstance.InstanceGuid);
          myJoystick.SetCooperativeLevel(myControl, CooperativeLevel.Exclusive | CooperativeLevel.Foreground);
          break;
        }
        catch (DirectInputException)
        {
          if (myJoystick != null)
          {
            myJoystick.Dispose();
          }
          myJoystick = null;
        }
      }

      // No usable controller was found, so a message and caption are looked up for the
      // constructor's culture name and shown.
      if (myJoystick == null)
      {
        System.Resources.ResourceManager myResourceManager = new System.Resources.ResourceManager(C_ResourceLink, typeof(JoystickAdmin).Assembly);
        MessageBox.Show(myControl, myResourceManager.GetString("joystick_1", new System.Globalization.CultureInfo(myCultureName)),
                                   myResourceManager.GetString("joystick_2", new System.Globalization.CultureInfo(myCultureName)),
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

        return false;
      }

      foreach (DeviceObjectInstance deviceObjectInstance in myJoystick.GetObjects())
      {
        if ((deviceObjectInstance.ObjectType & ObjectDeviceType.Axis) != 0)
        {
          // Every axis object is given the range -1000 to 1000 before the device is acquired.
          myJoystick.GetObjectPropertiesById((Int32)deviceObjectInstance.ObjectType).SetRange(-1000, 1000);
        }
      }

      myJoystick.Acquire();

      return true;
    }

    public void Unacquire()
    {
      if (myJoystick != null)
      {
        myJoystick.Unacquire();
        myJoystick.Dispose();
      }

      myJoystick = null;
    }

    public void GetData()
    {
      if (myJoystick == null)
      {
        return;
      }

      Result result;

      // Acquire runs on every read because foreground access is lost when the window loses focus;
      // any failing step returns early and leaves State and Button as they were.
      result = myJoystick.Acquire();
      if (result.IsFailure)
      {
        return;
      }

      result = myJoystick.Poll();
      if (result.IsFailure)
      {
        return;
      }

      myState = myJoystick.GetCurrentState();
      if (Result.Last.IsFailure)
      {
        return;
      }

      // Later indices overwrite earlier ones, so with buttons 2 and 5 held, Button becomes 5.
      myButton = -1;

      Boolean[] buttons = myState.GetButtons();

      for (int i = 0; i < buttons.Length; i++)
      {
        if (buttons[i])
        {
          myButton = i;
        }
      }
    }

  }
}
