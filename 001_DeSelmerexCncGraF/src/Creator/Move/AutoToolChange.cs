using De.Selmerex.CncGraF.SMC4D.AutoTool;
using De.Selmerex.CncGraF.SMC4D.Positions;

namespace De.Selmerex.CncGraF.Creator.Move
{
	/// <summary>
	/// Werkzeugwechsel aus dem Menü. With the automatic tool changer on, the tool in the spindle
	/// is put off into its place (reference first when the changer settings ask for it); without
	/// it the machine moves to the park point, where the tool is changed by hand.
	/// </summary>
	public class AutoToolChange
	{
		private CncGraFApp myParent;

		public AutoToolChange(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		public void Change()
		{
			if (myParent.Document.Settings.Editor.AutoTool.On)
			{
				AutoToolPutOff aPutOff = new AutoToolPutOff(myParent, true, false);
				myParent.Document.RunTime.Set(aPutOff);
				aPutOff.PutOff(myParent.Document.Settings.AutoToolChange.Reference,
					myParent.Document.Settings.AutoToolChange.SpeedReference,
					true);
			}
			else
			{
				Location aLocation = new Location(myParent, true, true);
				myParent.Document.RunTime.Set(aLocation);
				aLocation.MovePark(true, true, true, true, true);
			}
		}
	}
}
