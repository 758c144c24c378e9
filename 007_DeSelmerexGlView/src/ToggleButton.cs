/*
 * A check box drawn as a push button with centred text, so it toggles on each press.
 */
using System.Windows.Forms;

namespace De.Selmerex.GlView
{
	public class ToggleButton : CheckBox
	{
		public ToggleButton()
		{
			this.Appearance = Appearance.Button;
			this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}
	}
}
