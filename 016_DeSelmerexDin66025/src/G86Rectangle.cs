/*
 * Owns a polygon list that GetArrayList returns as the same instance on every call, so all callers
 * share its contents.
 */
using System.Collections;
using System.Windows.Forms;
using De.Selmerex.TextBox;
using De.Selmerex.Utility.CNC;
using LabelGradient;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Din66025
{
	public class G86Rectangle
	{
		private ArrayList myPolygonList=new ArrayList();

		public G86Rectangle()
		{
		}


		public void Create(Polygon aPolygon,G86 aG86)
		{
		}

		public ArrayList GetArrayList()
		{
			return myPolygonList;
		}

	}
}
