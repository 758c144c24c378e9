/*
 * Base for step classes, with IsStart deciding whether polygons of a tool may start during pause
 * execution.
 */
using De.Selmerex.Utility.CNC;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.SMC4D.Steps
{
	/// <summary>
	/// Zusammenfassung für StepBase.
	/// </summary>
	public class StepBase
	{
        protected CncGraFDoc myDocument;
        protected GeneralSettings mySettings;   
		
		public StepBase()
		{
		}

		protected bool IsStart(PolygonList aPolygonList, int aTxx)
		{
            bool result = true;

			// The result is false only when pause execution is on, the list reports a pause index
			// above -1, and that polygon's tool differs; myDocument must be set before calling.
			if (myDocument.Pause.Execute == true)
			{
				int index = aPolygonList.IsPause();
				if (index > -1)
				{
					Polygon myPolygon = aPolygonList.GetPolygon(index);
					if (myPolygon.T != aTxx)
						result = false;
				}
			}
			return result;		
		}
	}
}
