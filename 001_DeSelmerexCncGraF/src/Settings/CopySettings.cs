/*
 * Serializable copy settings: an X/Y distance as a PointF, defaulting to 10 by 10, and an X/Y
 * count as a Point, defaulting to 1 by 1.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace De.Selmerex.CncGraF.Settings
{
	[ Serializable() ]
	public class CopySettings
	{
		#region Membervariable

		private PointF						myDistance			= new PointF( 10f, 10f );
		private Point						myNumber			= new Point( 1, 1 );

		#endregion 

		#region Konstruktor...

		public CopySettings() {}

		#endregion 

		#region Property...
		
		public PointF Distance
		{
			get{ return myDistance; }
			set{ myDistance = value; }
		}
		public Point Number
		{
			get{ return myNumber; }
			set{ myNumber = value; }
		}

		#endregion
	}
}
