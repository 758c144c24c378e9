/*
 * Computes the RGB of a drawn vector and lightens its colour by depth when transparency is on.
 * Factor must run first, once the vector bounds are known, because Set uses the factor it stores.
 */
using System;
using System.Drawing;

namespace De.Selmerex.Editor.View.Basics
{
	public class ArgbVector
	{
		private const int C_MaxColor = 240;
		private const int C_Factor = 16000;
		public const int C_Transparency = 255;
		/// <summary>
		/// A Z equal to this marker is drawn in its plain colour.
		/// </summary>
		private const float C_No2DCoordinateFactor = -1e+30f;

		private int myFactor;
		private CncEditor myCncEditor;
		private int myR;
		private int myG;
		private int myB;

		public ArgbVector(CncEditor aCncEditor)
		{
			myCncEditor = aCncEditor;
		}

		public int R
		{
			get
			{
				return myR;
			}
		}

		public int G
		{
			get
			{
				return myG;
			}
		}

		public int B
		{
			get
			{
				return myB;
			}
		}

		public void Set(float aZ, Color aColor)
		{
			if(myCncEditor.Settings.View.TransparenceOn == true && myFactor > 0 && aZ != C_No2DCoordinateFactor)
			{
				// Each channel gets |Z·factor| added and is capped at 240; with factor 16 and Z of
				// -2, red 100 becomes 132.
				myR = (int)(Math.Abs(aZ*myFactor) + aColor.R);
				myG = (int)(Math.Abs(aZ*myFactor) + aColor.G);
				myB = (int)(Math.Abs(aZ*myFactor) + aColor.B);
				if(myR > C_MaxColor)
				{
					myR = C_MaxColor;
				}
				else if(myR < 0)
				{
					myR = 0;
				}
					
				if(myG > C_MaxColor)
				{
					myG = C_MaxColor;
				}
				else if(myG < 0)
				{
					myG = 0;
				}
					
				if(myB > C_MaxColor)
				{
					myB = C_MaxColor;
				}
				else if(myB < 0)
				{
					myG = 0;
				}
			}
			else
			{
				myR = aColor.R;
				myG = aColor.G;
				myB = aColor.B;
			}
		}

		public void Factor()
		{
			float distance = myCncEditor.GetVectors().Max.Z - myCncEditor.GetVectors().Min.Z;
			if(distance != 0)
			{
				// The scale is 16000 divided by the cubed Z span: a span of 10 gives 16, and a
				// span of 30 truncates to 0 and falls back to 4. A span of 0 turns shading off.
				myFactor = (int)(C_Factor / Math.Pow(distance, 3));
				if(myFactor == 0)
				{
					myFactor = 4;
				}
			}
			else
			{
				myFactor = 0;
			}
		}
	}
}
