// Part of the stand-in for SlimDX.DirectInput: the joystick hardware itself, which the real
// library reaches through the system. A caller (a test) makes one, sets its stick position and
// buttons, and plugs it in with DirectInput.Attach.
using System;

namespace SlimDX.DirectInput
{
    public class GameController
    {
        /// <summary>Raw axis positions run from 0 to 65535, 32767/32768 being the centre.</summary>
        public const int RawMinimum = 0;
        public const int RawMaximum = 65535;
        internal const int AxisCount = 3;

        private readonly Guid myInstanceGuid = Guid.NewGuid();
        private readonly string myName;
        private readonly int[] myAxes = { 32768, 32768, 32768 };
        private readonly bool[] myButtons;

        public GameController(string aName, int aButtonCount)
        {
            myName = aName;
            myButtons = new bool[aButtonCount];
        }

        public Guid InstanceGuid { get { return myInstanceGuid; } }
        public string Name { get { return myName; } }
        public int ButtonCount { get { return myButtons.Length; } }

        /// <summary>Moves the stick: raw positions of X, Y and Z between RawMinimum and RawMaximum.</summary>
        public void SetAxes(int aX, int aY, int aZ)
        {
            lock (this)
            {
                myAxes[0] = clamp(aX);
                myAxes[1] = clamp(aY);
                myAxes[2] = clamp(aZ);
            }
        }

        public void SetButton(int aButton, bool aPressed)
        {
            lock (this)
            {
                myButtons[aButton] = aPressed;
            }
        }

        internal int[] GetAxes()
        {
            lock (this)
            {
                return (int[])myAxes.Clone();
            }
        }

        internal bool[] GetButtons()
        {
            lock (this)
            {
                return (bool[])myButtons.Clone();
            }
        }

        private static int clamp(int aValue)
        {
            return Math.Max(RawMinimum, Math.Min(RawMaximum, aValue));
        }
    }
}
