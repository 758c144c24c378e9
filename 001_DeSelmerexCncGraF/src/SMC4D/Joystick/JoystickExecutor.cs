/*
 * Turns joystick deflection and button presses into machine moves through the document's
 * KeyExecutor, and stops those moves when the stick returns to centre or the button is released.
 * When the joystick setting is on, Init creates the device wrapper and starts the parent's
 * TimerJoystick; when it is off, Init tears them down. Each Execute call refreshes the device
 * data. While no program runs it may start an action; while one runs it only checks for a stop.
 * The fields myKey and myJoystick carry state between calls: the latched button, and whether the
 * current motion came from the stick.
 */
using System;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.CncGraF.Creator.Settings;

namespace De.Selmerex.CncGraF.SMC4D.Joystick
 {
  public class JoystickExecutor
   {
    /// <summary>
    /// Dead band around the stick centre. An axis whose absolute value is below 100 counts as
    /// centred, both when choosing a single-axis move and when stopping.
    /// </summary>
    private const int C_Stop = 100;
  
    private CncGraFApp myParent = null;

    private De.Selmerex.Joystick.JoystickAdmin myJoystickAdmin = null;
    /// <summary>
    /// Created once in the constructor and reused for every zero-point and park-point move started
    /// by a button.
    /// </summary>
    private Location myMove = null;
    /// <summary>
    /// True when the last started motion came from the stick and false when it came from a button.
    /// Execute uses it to choose between StopJoystick and StopKey.
    /// </summary>
    private bool myJoystick = false;
    /// <summary>
    /// Button number latched by Key, or -1 when none is latched. While it is set no further button
    /// action starts, so holding a button triggers it only once.
    /// </summary>
    private int myKey = -1;

    public JoystickExecutor (CncGraFApp aParent)
     {
      myParent = aParent;
      myMove = new Location (myParent, true);
     }

    public void Init ()
     {
      // Any exception thrown during setup or teardown is caught and ignored.
      try 
       { 
        // While the joystick is on, every Init call creates a new admin. The timer starts only if
        // CreateDevice reports success; otherwise the admin stays assigned but no timer runs.
        if (myParent.Document.Settings.Joystick.ON)
         {
          myJoystickAdmin = new De.Selmerex.Joystick.JoystickAdmin (myParent, myParent.Document.Settings.CultureName);
          if (myJoystickAdmin.CreateDevice ())
           {
            myParent.TimerJoystick.Interval = myParent.Document.Settings.Joystick.Timer;
            myParent.TimerJoystick.Start (); 
           }
         }
        else
         {
          // Switching off stops the timer and releases a device only if one was created earlier.
          if (myJoystickAdmin != null)
           {
            myParent.TimerJoystick.Stop ();
            myJoystickAdmin.Unacquire ();
            myJoystickAdmin = null;
           }
         }
       }
      catch
       { }
     }

    /// <summary>
    /// Needs myJoystickAdmin to have been created by Init. The lock keeps calls on this instance
    /// from overlapping. While idle, released buttons are unlatched first, and stick deflection
    /// takes precedence: Key runs only when Move started nothing.
    /// </summary>
    public void Execute ()
     {
      lock (this)
       {
        myJoystickAdmin.GetData ();
        if (!(myParent.Document.RunTime.IsRun ()))
         {
          ResetKey ();
          if (!(Move ()))
           {
            Key ();
           }
         }
        else
         {
          if (myJoystick)
           {
            StopJoystick ();
           }
          else
           {
            StopKey ();
           }
         }
       }
     }

    private void Key ()
     {
      // Acts only when no button is latched and some button is pressed. The checks are separate
      // ifs, so if several settings share one button number, every matching action runs in order.
      if ((myKey == -1) && (myJoystickAdmin.Button != -1))
       {
        // The speed and set-zero-point buttons act once and have no stop step in StopKey. Their
        // latch is cleared by ResetKey after release, while idle.
        if (myParent.Document.Settings.Joystick.SpeedButton == myJoystickAdmin.Button)
         {
          myKey = myJoystickAdmin.Button;
          myJoystick = false;
          myParent.Document.KeyExecutor.KeySpeedMove.Execute ();
         }
        if (myParent.Document.Settings.Joystick.SetZeroPoint == myJoystickAdmin.Button)
         {
          myKey = myJoystickAdmin.Button;
          myJoystick = false;
          MachinePositions zero = new MachinePositions (myParent);
          zero.SetNewZeroPoint (myParent, true);
         }
        if (myParent.Document.Settings.Joystick.ZPlusMove == myJoystickAdmin.Button)
         {
          myKey = myJoystickAdmin.Button;
          myJoystick = false;
          myParent.Document.KeyExecutor.KeyMove.SetIndex (7);
          myParent.Document.KeyExecutor.KeyMove.Execute ();
         }
        if (myParent.Document.Settings.Joystick.ZMinusMove == myJoystickAdmin.Button)
         {
          myKey = myJoystickAdmin.Button;
          myJoystick = false;
          myParent.Document.KeyExecutor.KeyMove.SetIndex (8);
          myParent.Document.KeyExecutor.KeyMove.Execute ();
         }
        if (myParent.Document.Settings.Joystick.ReferenceMove == myJoystickAdmin.Button)
         {
          myKey = myJoystickAdmin.Button;
          myJoystick = false;
          myParent.Document.KeyExecutor.ExecuteReference ();
         }
        if (myParent.Document.Settings.Joystick.MoveToZeroPoint == myJoystickAdmin.Button)
         {
          myKey = myJoystickAdmin.Button;
          myJoystick = false;
          myMove.MoveZero (true, true);
         }
        if (myParent.Document.Settings.Joystick.MoveToParkPoint == myJoystickAdmin.Button)
         {
          myKey = myJoystickAdmin.Button;
          myJoystick = false;
          myMove.MovePark (true, true, true, true, true);
         }
       }
     }

    /// <summary>
    /// The threshold is half of Range. Single-axis X or Y moves need the other planar axis inside
    /// the dead band, while diagonals need both axes beyond the threshold. With Range 1000: X=600,
    /// Y=50 gives index 3; X=600, Y=600 gives 17; X=600, Y=300 with Z centred matches nothing and
    /// returns false, so Key runs.
    /// </summary>
    private bool Move ()
     {
      // Deflection-to-index map: +X 3, -X 4, +Y 6, -Y 5, +Z 7, -Z 8, +X+Y 17, -X-Y 18, +X-Y 15,
      // -X+Y 16.
      if ((myJoystickAdmin.State.X > (myJoystickAdmin.Range / 2)) && (Math.Abs (myJoystickAdmin.State.Y) < C_Stop))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (3);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      if ((myJoystickAdmin.State.X < -(myJoystickAdmin.Range / 2)) && (Math.Abs (myJoystickAdmin.State.Y) < C_Stop))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (4);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      if ((myJoystickAdmin.State.Y > (myJoystickAdmin.Range / 2)) && (Math.Abs (myJoystickAdmin.State.X) < C_Stop))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (6);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      if ((myJoystickAdmin.State.Y < -(myJoystickAdmin.Range / 2)) && (Math.Abs (myJoystickAdmin.State.X) < C_Stop))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (5);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      if (myJoystickAdmin.State.Z > (myJoystickAdmin.Range / 2))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (7);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      if (myJoystickAdmin.State.Z < -(myJoystickAdmin.Range / 2))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (8);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      // Diagonals are reached only after the single-axis and Z tests have failed, so a Z
      // deflection beyond the threshold wins over them.
      if ((myJoystickAdmin.State.X > (myJoystickAdmin.Range / 2)) && (myJoystickAdmin.State.Y > (myJoystickAdmin.Range / 2)))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (17);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      if ((myJoystickAdmin.State.X < -(myJoystickAdmin.Range / 2)) && (myJoystickAdmin.State.Y < -(myJoystickAdmin.Range / 2)))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (18);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      if ((myJoystickAdmin.State.X > (myJoystickAdmin.Range / 2)) && (myJoystickAdmin.State.Y < -(myJoystickAdmin.Range / 2)))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (15);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      if ((myJoystickAdmin.State.X < -(myJoystickAdmin.Range / 2)) && (myJoystickAdmin.State.Y > (myJoystickAdmin.Range / 2)))
       {
        myParent.Document.KeyExecutor.KeyMove.SetIndex (16);
        myParent.Document.KeyExecutor.KeyMove.Execute ();
        myJoystick = true;
        return true;
       }
      return false;
     }

    /// <summary>
    /// Terminates the stick-started move only when all three axes are back inside the dead band. A
    /// stick held off-centre keeps the move going.
    /// </summary>
    private void StopJoystick ()
     {
      if ((Math.Abs (myJoystickAdmin.State.X) < C_Stop) && (Math.Abs (myJoystickAdmin.State.Y) < C_Stop) && (Math.Abs (myJoystickAdmin.State.Z) < C_Stop))
       {
        myParent.Document.KeyExecutor.KeyMove.Terminate ();
       }
     }

    /// <summary>
    /// Runs while a program is active and acts when the latched button is no longer pressed. Z
    /// moves are then terminated through KeyMove, while reference, zero-point and park moves are
    /// aborted through RunTime. Each case clears the latch.
    /// </summary>
    private void StopKey ()
     {
      if ((myParent.Document.Settings.Joystick.ZPlusMove != myJoystickAdmin.Button) & (myKey == myParent.Document.Settings.Joystick.ZPlusMove))
       {
        myKey = -1;
        myParent.Document.KeyExecutor.KeyMove.Terminate ();
       }
      if ((myParent.Document.Settings.Joystick.ZMinusMove != myJoystickAdmin.Button) & (myKey == myParent.Document.Settings.Joystick.ZMinusMove))
       {
        myKey = -1;
        myParent.Document.KeyExecutor.KeyMove.Terminate ();
       }
      if ((myParent.Document.Settings.Joystick.ReferenceMove != myJoystickAdmin.Button) & (myKey == myParent.Document.Settings.Joystick.ReferenceMove))
       {
        myKey = -1;
        myParent.Document.RunTime.Abort ();
       }
      if ((myParent.Document.Settings.Joystick.MoveToZeroPoint != myJoystickAdmin.Button) & (myKey == myParent.Document.Settings.Joystick.MoveToZeroPoint))
       {
        myKey = -1;
        myParent.Document.RunTime.Abort ();
       }
      if ((myParent.Document.Settings.Joystick.MoveToParkPoint != myJoystickAdmin.Button) & (myKey == myParent.Document.Settings.Joystick.MoveToParkPoint))
       {
        myKey = -1;
        myParent.Document.RunTime.Abort ();
       }
     }

    /// <summary>
    /// Runs while idle and only clears the latch of a released button, stopping nothing, so the
    /// next press can trigger Key again.
    /// </summary>
    private void ResetKey ()
     {
      if ((myParent.Document.Settings.Joystick.SpeedButton != myJoystickAdmin.Button) && (myKey == myParent.Document.Settings.Joystick.SpeedButton))
       {
        myKey = -1;
       }
      if ((myParent.Document.Settings.Joystick.SetZeroPoint != myJoystickAdmin.Button) && (myKey == myParent.Document.Settings.Joystick.SetZeroPoint))
       {
        myKey = -1;
       }
      if ((myParent.Document.Settings.Joystick.ZPlusMove != myJoystickAdmin.Button) && (myKey == myParent.Document.Settings.Joystick.ZPlusMove))
       {
        myKey = -1;
       }
      if ((myParent.Document.Settings.Joystick.ZMinusMove != myJoystickAdmin.Button) && (myKey == myParent.Document.Settings.Joystick.ZMinusMove))
       {
        myKey = -1;
       }
      if ((myParent.Document.Settings.Joystick.ReferenceMove != myJoystickAdmin.Button) && (myKey == myParent.Document.Settings.Joystick.ReferenceMove))
       {
        myKey = -1;
       }
      if ((myParent.Document.Settings.Joystick.MoveToZeroPoint != myJoystickAdmin.Button) && (myKey == myParent.Document.Settings.Joystick.MoveToZeroPoint))
       {
        myKey = -1;
       }
      if ((myParent.Document.Settings.Joystick.MoveToParkPoint != myJoystickAdmin.Button) && (myKey == myParent.Document.Settings.Joystick.MoveToParkPoint))
       {
        myKey = -1;
       }
     }
   }
 }
