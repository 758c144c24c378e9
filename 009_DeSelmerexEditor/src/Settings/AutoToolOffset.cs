/*
 * A serializable pair of a view flag and a PointF offset. MemberwiseClone fully copies both fields
 * because they are value types.
 */
using System;
using System.Drawing;

namespace De.Selmerex.Editor.Settings
{
	[Serializable]
	public class AutoToolOffset : ICloneable
	{
		private bool myView = true;

		private PointF myOffset = new PointF(0, 0);

		public object Clone()
		{
			return MemberwiseClone();
		}

		public bool View
		{
			get{ return myView; }
			set{ myView = value; }
		}

		public PointF Offset
		{
			get{ return myOffset; }
			set{ myOffset = value; }
		}
	}
}
