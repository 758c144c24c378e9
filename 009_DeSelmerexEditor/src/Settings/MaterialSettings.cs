/*
 * Serializable holder of two flags, a default size of 100 by 70 by 40, a colour and a view flag.
 */
using System;
using System.Drawing;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Settings
{
	[Serializable]
	public class MaterialSettings
	{
		private bool myCentre;

		public bool Centre
		{
			get{ return myCentre; }
			set{ myCentre = value; }
		}

		private PointF3D mySize = new PointF3D(100, 70, 40);
		
		public PointF3D Size
		{
			get{ return mySize; }
			set{ mySize = value; }
		}

		private bool myLeftDown = true;

		public bool LeftDown
		{
			get{ return myLeftDown; }
			set{ myLeftDown = value; }
		}

		/// <summary>
		/// The colour is kept as an ARGB int so it serializes as a plain number; Color.FromArgb
		/// turns it back into a Color.
		/// </summary>
		private int myColor = System.Drawing.Color.LightCyan.ToArgb();

		public int Color
		{
			get{ return myColor; }
			set{ myColor = value; }
		}

		private bool myView = true;

		public bool View
		{
			get{ return myView; }
			set{ myView = value; }
		}
	}
}
