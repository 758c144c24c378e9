// Stand-in for SlimDX.DirectInput of the SlimDX library (DirectInput, the device enumeration).
// No joystick hardware is reached: enumeration finds only the controllers a caller attached with
// DirectInput.Attach (a test does so and sets their state), and none otherwise.
using System;
using System.Collections.Generic;

namespace SlimDX.DirectInput
{
    public enum DeviceClass
    {
        All = 0,
        Device = 1,
        Pointer = 2,
        Keyboard = 3,
        GameController = 4
    }

    [Flags]
    public enum DeviceEnumerationFlags
    {
        AllDevices = 0,
        AttachedOnly = 1,
        ForceFeedback = 0x100
    }

    /// <summary>Cooperative level of a device towards the other programs.</summary>
    [Flags]
    public enum CooperativeLevel
    {
        Exclusive = 1,
        Nonexclusive = 2,
        Foreground = 4,
        Background = 8,
        NoWinKey = 16
    }

    /// <summary>
    /// Type of a device object. The value of a DeviceObjectInstance.ObjectType also carries the
    /// object's instance number in bits 8..23, as DirectInput's object ids do.
    /// </summary>
    [Flags]
    public enum ObjectDeviceType
    {
        All = 0,
        RelativeAxis = 1,
        AbsoluteAxis = 2,
        Axis = 3,
        PushButton = 4,
        ToggleButton = 8,
        Button = 12,
        PointOfViewController = 16
    }

    public class DirectInputException : Exception
    {
        public DirectInputException(string aMessage) : base(aMessage)
        {
        }
    }

    public class DeviceInstance
    {
        private readonly GameController myController;

        internal DeviceInstance(GameController aController)
        {
            myController = aController;
        }

        public Guid InstanceGuid { get { return myController.InstanceGuid; } }

        public string InstanceName { get { return myController.Name; } }

        public DeviceClass Type { get { return DeviceClass.GameController; } }
    }

    public class DirectInput : IDisposable
    {
        private static readonly List<GameController> theAttached = new List<GameController>();

        /// <summary>Plugs a controller in: from now on the enumeration finds it.</summary>
        public static void Attach(GameController aController)
        {
            lock (theAttached)
            {
                if (!theAttached.Contains(aController))
                    theAttached.Add(aController);
            }
        }

        /// <summary>Unplugs a controller: devices opened on it fail from now on.</summary>
        public static void Detach(GameController aController)
        {
            lock (theAttached)
            {
                theAttached.Remove(aController);
            }
        }

        internal static GameController Find(Guid aInstanceGuid)
        {
            lock (theAttached)
            {
                foreach (GameController c in theAttached)
                {
                    if (c.InstanceGuid == aInstanceGuid)
                        return c;
                }
            }
            return null;
        }

        internal static bool IsAttached(GameController aController)
        {
            lock (theAttached)
            {
                return theAttached.Contains(aController);
            }
        }

        /// <summary>
        /// The attached controllers of the class asked for; keyboards and mice are not stood in
        /// for, so every other class finds nothing.
        /// </summary>
        public IList<DeviceInstance> GetDevices(DeviceClass aDeviceClass, DeviceEnumerationFlags aFlags)
        {
            List<DeviceInstance> result = new List<DeviceInstance>();
            if (aDeviceClass != DeviceClass.GameController && aDeviceClass != DeviceClass.All)
                return result;
            lock (theAttached)
            {
                foreach (GameController c in theAttached)
                    result.Add(new DeviceInstance(c));
            }
            return result;
        }

        public void Dispose()
        {
        }
    }
}
