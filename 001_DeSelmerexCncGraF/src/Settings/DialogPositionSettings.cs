/*
 * Serializable holder for a dialog's saved state: whether it is shown maximized, and its size,
 * which starts as an empty Size.
 */
using System;
using System.Drawing;

namespace De.Selmerex.CncGraF.Settings
{
	[Serializable]
	public class DialogPositionSettings
	{
		private bool myViewMaximized;
		private Size mySize = new Size();
		
		public DialogPositionSettings()
		{
		}

		public bool ViewMaximized
		{
			get
			{
				return myViewMaximized;
			}
			set 
			{
				myViewMaximized = value;
			}
		}

		public Size Size
		{
			get
			{
				return mySize;
			}
			set 
			{
				mySize = value;
			}
		}
	}	
}
