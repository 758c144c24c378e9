/*
 * Serializable raster options: a View flag (off by default), a Millimeter flag (on by default),
 * and X and Y values that start at 10.0.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.Editor.Dialogs;

namespace De.Selmerex.Editor.Settings
{
	[Serializable()]
	public class RasterSettings
	{
		private bool myView;
		private bool myMillimeter = true;
		private float myX = 10.0f;
		private float myY = 10.0f;

        public RasterSettings()
        { }
		
        /// <summary>
        /// Integer X and Y are stored as floats, and both flags keep their defaults.
        /// </summary>
        public RasterSettings(int aX, int aY)
		{
			myX = aX;
			myY = aY;
		}

		public bool Millimeter
		{
			get { return myMillimeter; }
			set { myMillimeter = value; }
		}

		public bool View
		{
			get { return myView; }
			set { myView = value; }
		}

		public float X
		{
			get { return myX; }
			set { myX = value; }
		}

		public float Y
		{
			get { return myY; }
			set { myY = value; }
		}
	}
}
