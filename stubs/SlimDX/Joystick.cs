// Stand-in for SlimDX.DirectInput.Joystick, DeviceObjectInstance, ObjectProperties and
// JoystickState of the SlimDX library: an opened game controller. Its axes report the raw
// position of the attached GameController mapped linearly onto the range set per axis.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SlimDX.DirectInput
{
    public class DeviceObjectInstance
    {
        private readonly ObjectDeviceType myObjectType;
        private readonly string myName;

        internal DeviceObjectInstance(ObjectDeviceType aType, int aInstance, string aName)
        {
            myObjectType = (ObjectDeviceType)((int)aType | (aInstance << 8));
            myName = aName;
        }

        public ObjectDeviceType ObjectType { get { return myObjectType; } }

        public string Name { get { return myName; } }
    }

    /// <summary>Properties of one device object; for an axis its reported range.</summary>
    public class ObjectProperties
    {
        private readonly Joystick myJoystick;
        private readonly int myAxis;

        internal ObjectProperties(Joystick aJoystick, int aAxis)
        {
            myJoystick = aJoystick;
            myAxis = aAxis;
        }

        public void SetRange(int aLowerBound, int aUpperBound)
        {
            if (myAxis < 0)
                throw new DirectInputException("The object has no range: it is not an axis.");
            myJoystick.SetAxisRange(myAxis, aLowerBound, aUpperBound);
        }
    }

    public class JoystickState
    {
        private int myX;
        private int myY;
        private int myZ;
        private bool[] myButtons = new bool[128];

        public int X { get { return myX; } }
        public int Y { get { return myY; } }
        public int Z { get { return myZ; } }

        /// <summary>One entry per button (128, as DirectInput's state holds), true while pressed.</summary>
        public bool[] GetButtons()
        {
            return (bool[])myButtons.Clone();
        }

        internal void Set(int aX, int aY, int aZ, bool[] aButtons)
        {
            myX = aX;
            myY = aY;
            myZ = aZ;
            myButtons = new bool[128];
            Array.Copy(aButtons, myButtons, Math.Min(aButtons.Length, myButtons.Length));
        }
    }

    public class Joystick : IDisposable
    {
        private GameController myController;
        private readonly int[] myLower;
        private readonly int[] myUpper;
        private bool myCooperativeSet;
        private bool myAcquired;

        public Joystick(DirectInput aDirectInput, Guid aInstanceGuid)
        {
            myController = DirectInput.Find(aInstanceGuid);
            if (myController == null)
                throw new DirectInputException("No attached device has this instance guid.");
            myLower = new int[GameController.AxisCount];
            myUpper = new int[GameController.AxisCount];
            // Without SetRange an axis reports its raw range, as DirectInput does.
            for (int i = 0; i < GameController.AxisCount; i++)
            {
                myLower[i] = GameController.RawMinimum;
                myUpper[i] = GameController.RawMaximum;
            }
        }

        public Result SetCooperativeLevel(Control aControl, CooperativeLevel aFlags)
        {
            if (!DirectInput.IsAttached(myController))
                throw new DirectInputException("The device is no longer attached.");
            myCooperativeSet = true;
            return Result.Record(true);
        }

        /// <summary>The controller's axes (X, Y, Z) and its buttons.</summary>
        public IList<DeviceObjectInstance> GetObjects()
        {
            List<DeviceObjectInstance> result = new List<DeviceObjectInstance>();
            string[] axisNames = { "X Axis", "Y Axis", "Z Axis" };
            for (int i = 0; i < GameController.AxisCount; i++)
                result.Add(new DeviceObjectInstance(ObjectDeviceType.AbsoluteAxis, i, axisNames[i]));
            for (int i = 0; i < myController.ButtonCount; i++)
                result.Add(new DeviceObjectInstance(ObjectDeviceType.PushButton, i, "Button " + i));
            return result;
        }

        /// <summary>aId is a DeviceObjectInstance.ObjectType value: type flags and instance number.</summary>
        public ObjectProperties GetObjectPropertiesById(int aId)
        {
            int instance = (aId >> 8) & 0xFFFF;
            bool isAxis = (aId & (int)ObjectDeviceType.Axis) != 0;
            return new ObjectProperties(this, isAxis && instance < GameController.AxisCount ? instance : -1);
        }

        internal void SetAxisRange(int aAxis, int aLower, int aUpper)
        {
            myLower[aAxis] = aLower;
            myUpper[aAxis] = aUpper;
        }

        public Result Acquire()
        {
            // Reading needs the device still plugged in and its cooperative level set.
            myAcquired = myController != null && myCooperativeSet && DirectInput.IsAttached(myController);
            return Result.Record(myAcquired);
        }

        public Result Unacquire()
        {
            myAcquired = false;
            return Result.Record(true);
        }

        public Result Poll()
        {
            if (myController == null || !DirectInput.IsAttached(myController))
                myAcquired = false;
            return Result.Record(myAcquired);
        }

        /// <summary>The state after the last Poll; Result.Last tells whether it could be read.</summary>
        public JoystickState GetCurrentState()
        {
            JoystickState state = new JoystickState();
            if (!myAcquired)
            {
                Result.Record(false);
                return state;
            }
            int[] raw = myController.GetAxes();
            state.Set(map(0, raw[0]), map(1, raw[1]), map(2, raw[2]), myController.GetButtons());
            Result.Record(true);
            return state;
        }

        private int map(int aAxis, int aRaw)
        {
            // Linear from the raw range onto the set range; the midpoint of the raw range goes to
            // the midpoint of the set range (rounded).
            double t = (double)(aRaw - GameController.RawMinimum) / (GameController.RawMaximum - GameController.RawMinimum);
            return (int)Math.Round(myLower[aAxis] + t * (myUpper[aAxis] - myLower[aAxis]));
        }

        public void Dispose()
        {
            myAcquired = false;
            myController = null;
        }
    }
}
