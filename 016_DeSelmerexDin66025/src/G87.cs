/*
 * Reads the parameters of a G87 line and passes them to a G87Arc, which builds polygons from them.
 * Set first runs Init, which writes X and Y into the given polygon and keeps Z, R, K, D, E, F and
 * H in fields. It then calls Create with this object, so the arc can read the fresh values through
 * the properties; Polygons returns the arc's list.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using De.Selmerex.TextBox;
using De.Selmerex.Utility.CNC;
using LabelGradient;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.Formulary;


namespace De.Selmerex.Din66025
{
	public class G87
	{
		private G87Arc myG87Arc=null;
		private double myZ=0;
		private double myR=0;
		private double myK=0;
		private double myD=0;
		private double myH=0;
		private double myE=0;
		private double myF=0;

		public G87(DinProperties aDinProperties)
		{
			myG87Arc = new G87Arc(aDinProperties);
		}

		public int Set(Polygon aPolygon,string aLine,int aIndex)
		{
			int index = Init(aPolygon,aLine,aIndex);
			myG87Arc.Create(aPolygon,this);
			return index;
		}

		/// <summary>
		/// Each letter is taken from its first match at or after aIndex. Values not found stay as
		/// an earlier call set them, except F, which falls back to the polygon's Speed on every
		/// call. The return is the position of H, or -1.
		/// </summary>
		private int Init(Polygon aPolygon,string aLine,int aIndex)
		{
			int index = aLine.IndexOf("X",aIndex);
			if(index != -1)
			{
				aPolygon.X=DllString.StrToF(aLine.Substring(index+1));
			}
			index = aLine.IndexOf("Y",aIndex);
			if(index != -1)
			{
				aPolygon.Y=DllString.StrToF(aLine.Substring(index+1));
			}
			index = aLine.IndexOf("Z",aIndex);
			if(index != -1)
			{
				myZ=DllString.StrToF(aLine.Substring(index+1));
			}
			index = aLine.IndexOf("R",aIndex);
			if(index != -1)
			{
				myR=DllString.StrToF(aLine.Substring(index+1));
			}
			index = aLine.IndexOf("K",aIndex);
			if(index != -1)
			{
				myK=DllString.StrToF(aLine.Substring(index+1));
			}
			index = aLine.IndexOf("D",aIndex);
			if(index != -1)
			{
				myD=DllString.StrToF(aLine.Substring(index+1));
			}
			index = aLine.IndexOf("E",aIndex);
			if(index != -1)
			{
				myE=DllString.StrToF(aLine.Substring(index+1));
			}
			myF = aPolygon.Speed;
			index = aLine.IndexOf("F",aIndex);
			if(index != -1)
			{
				myF=DllString.StrToF(aLine.Substring(index+1));
			}
			index = aLine.IndexOf("H",aIndex);
			if(index != -1)
			{
				myH=DllString.StrToF(aLine.Substring(index+1));
			}
			return index;
		}

		public ArrayList Polygons
		{
			get
			{
				return myG87Arc.GetArrayList();
			}
		}
		public double Z{ get { return myZ; } }
		public double R{ get { return myR; } }
		public double K{ get { return myK; } }
		public double D{ get { return myD; } }
		public double H{ get { return myH; } }
		public double E{ get { return myE; } }
		public double F{ get { return myF; } }
	}
}
