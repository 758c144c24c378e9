using System.Runtime.InteropServices;
using System.Drawing;

namespace De.Selmerex.CncGraF.Dialog.File.OS
{
	#region Structs
	/// <summary>
	/// Describes a 2D-Point in the blank coordinate system.
	/// 
	/// NOTE: Used as value type in .NET 1.1 
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]  
		public struct POINT  
	{
		/// <summary>
		/// Sequential layout keeps x before y as two 32-bit ints. Reordering the fields changes the
		/// native layout.
		/// </summary>
		public int x;
		public int y;
		public POINT(int x, int y)
		{
			this.x = x;
			this.y = y;
		}
		public POINT(Point point)
		{
			x = point.X;
			y = point.Y;
		}
	}

	/// <summary>
	/// Describes a rectangle via (x,y)-coordinates of it's top-left and bottem-right-corner()  
	/// 
	/// NOTE: Used as value type in .NET 1.1 
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]  
		public struct RECT
	{
		/// <summary>
		/// The x-coordinate of the top-left corner 
		/// </summary>
		public uint left;
		/// <summary>
		/// The y-coordinate of the top-left corner
		/// </summary>
		public uint top;
		/// <summary>
		/// The x-coordinate of the bottom-right corner 
		/// </summary>
		public uint right;
		/// <summary>
		/// The y-coordinate of the bottom-right corner
		/// </summary>
		public uint bottom;

		/// <summary>
		/// Gets/Sets the (x,y)-coordinates of the rectangle's top-left corner.<br>
		/// 
		/// NOTE: Fixes right and bottom-coordinates 
		/// </summary>
		public POINT Location
		{
			get { return new POINT((int) left,(int)top); }
			set 
			{
				// Right and bottom move by the same offset as left and top, so width and height
				// are kept. They must be updated before left and top are overwritten, because they
				// use the old values. Unsigned wraparound gives the right result: left 10, right
				// 50, new x 30 gives right 70.
				right -= left - (uint) value.x;
				bottom -= top - (uint) value.y;
				left = (uint) value.x;
				top = (uint) value.y;
			}
		}

		/// <summary>
		/// Gets/Sets the width of the rectangle.
		/// </summary>
		public uint Width
		{
			// Assumes right >= left. Otherwise the unsigned difference wraps to a very large
			// value.
			get { return right - left; }
			// Only right moves; left stays fixed.
			set { right = left + value; }
		}
		
		/// <summary>
		/// Gets/Sets the height of the rectangle.
		/// </summary>
		public uint Height
		{
			get { return bottom - top; }
			set { bottom = top + value; }
		}

		/// <summary>
		/// Transforms the object instance to a human readable string  
		/// </summary>
		/// <returns>Left:Top:Right:Bottom in user friendly format.</returns>
		public override string ToString()
		{
			// Example: "10:20:50:80".
			return left + ":" + top + ":" + right + ":" + bottom;
		}
	}
	#endregion
}
