/*
 * Keeps six work offsets for G54 to G59 as 3D points and tracks which one is active. SetG54_G59
 * fills the chosen offset from the X, Y and Z words of a line and makes it active. SetG53 makes
 * PointXYZ return a separate zero point until SetG60 or the next G54 to G59 call clears that flag.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.TextBox;
using LabelGradient;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Din66025
{
	/// <summary>
	/// Zusammenfassung für G53G60.
	/// </summary>
	public class G53G60
	{
		private bool myG53=false;

		private PointD3D myG53asZero=new PointD3D();
		private PointD3D myG54=new PointD3D();
		private PointD3D myG55=new PointD3D();
		private PointD3D myG56=new PointD3D();
		private PointD3D myG57=new PointD3D();
		private PointD3D myG58=new PointD3D();
		private PointD3D myG59=new PointD3D();
		private PointD3D myPointD3D=new PointD3D();

		public G53G60()
		{
		}

		public void SetG53()
		{
			myG53=true;
		}

		public void SetG60()
		{
			myG53=false;
		}

		/// <summary>
		/// Codes outside 54 to 59 change nothing and return aIndex unchanged; otherwise the result
		/// is Init's return value.
		/// </summary>
		public int SetG54_G59(int aG5459,string aLine,int aIndex)
		{
			switch (aG5459)
			{
				case 54: myG53=false;aIndex=Init(myG54,aLine,aIndex);myPointD3D=myG54;break;
				case 55: myG53=false;aIndex=Init(myG55,aLine,aIndex);myPointD3D=myG55;break;
				case 56: myG53=false;aIndex=Init(myG56,aLine,aIndex);myPointD3D=myG56;break;
				case 57: myG53=false;aIndex=Init(myG57,aLine,aIndex);myPointD3D=myG57;break;
				case 58: myG53=false;aIndex=Init(myG58,aLine,aIndex);myPointD3D=myG58;break;
				case 59: myG53=false;aIndex=Init(myG59,aLine,aIndex);myPointD3D=myG59;break;
			}
			return aIndex;
		}

		/// <summary>
		/// Each axis letter is searched from aIndex, and only the axes found are overwritten, so
		/// missing ones keep their earlier values; the return is the position of Z, or -1 when
		/// there is no Z.
		/// </summary>
		private int Init(PointD3D aG5459,string aLine,int aIndex)
		{
			int index = aLine.IndexOf("X",aIndex);
			if(index != -1)
			{
				aG5459.X = DllString.StrToF(aLine.Substring(index+1));
			}
			index = aLine.IndexOf("Y",aIndex);
			if(index != -1)
			{
				aG5459.Y = DllString.StrToF(aLine.Substring(index+1));
			}
			index = aLine.IndexOf("Z",aIndex);
			if(index != -1)
			{
				aG5459.Z = DllString.StrToF(aLine.Substring(index+1));
			}
			return index;
		}

		public PointD3D PointXYZ
		{ 
			get 
			{
				if(myG53)
				{
					return myG53asZero;
				}
				else
					return myPointD3D;
			} 
		}
	}
}
