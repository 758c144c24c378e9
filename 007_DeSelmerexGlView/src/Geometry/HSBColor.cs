using System;
using System.Drawing;

namespace De.Selmerex.GlView.Geometry
{
	/// <summary>
	/// Colour in hue, saturation and brightness (HSB): the brightness of a colour is its largest
	/// channel, 0 to 255.
	/// </summary>
	public class HSBColor
	{
		/// <summary>
		/// Lowers the brightness by aShift (0 to 255, a negative shift raises it), keeping hue,
		/// saturation and alpha; the result stays between black and full brightness. For example
		/// (200, 100, 0) shifted by 100 gives (100, 50, 0).
		/// </summary>
		public static Color ShiftBrighness(Color aColor, float aShift)
		{
			int max = Math.Max(aColor.R, Math.Max(aColor.G, aColor.B));
			if (max == 0)
			{
				// Black has no hue to keep; raising it gives grey.
				int grey = (int)Math.Max(0, Math.Min(255, -aShift));
				return Color.FromArgb(aColor.A, grey, grey, grey);
			}
			float brightness = Math.Max(0, Math.Min(255, max - aShift));
			float f = brightness / max;
			return Color.FromArgb(aColor.A,
				(int)Math.Min(255, Math.Round(aColor.R * f)),
				(int)Math.Min(255, Math.Round(aColor.G * f)),
				(int)Math.Min(255, Math.Round(aColor.B * f)));
		}
	}
}
