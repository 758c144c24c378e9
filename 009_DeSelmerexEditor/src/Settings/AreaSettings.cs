/*
 * Serializable settings holder with one flag, View, which starts as true.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.Editor.Settings
{
	[Serializable()]
	public class AreaSettings
	{
		#region privates:
		private bool myView = true;
		#endregion

		#region propertys:
		public bool View 
		{
			get {return myView;}
			set {myView = value;}
		}
		#endregion
	}
}
