/*
 * Rotates drill and vector lists in place about a centre, by default the centre of each list's
 * bounding box. The public methods take an undo snapshot, clear the radius list and raise the
 * radius-deleted event around the work. RotateList does none of this and turns one list about a
 * given point. RotateAll turns vectors and drills each about its own box centre, so the two lists
 * can shift relative to each other.
 */
using System;
using System.Drawing;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.Selector;

namespace De.Selmerex.Editor.Edit
{
	/// <summary>
	/// Summary description for Rotate.
	/// </summary>
	public class Rotate
	{
		/// <summary>
		/// Entries with this marker in X or Y are left where they are.
		/// </summary>
		private const float				C_NoCoordinate	= -1e+30f;

		private CncEditor				myCncEditor;

		public Rotate(CncEditor aCncEditor)
		{
			myCncEditor				= aCncEditor;
		}

		public void RotateAll(float aAngle, bool aRight)
		{
			// When both lists are empty nothing happens, not even the undo snapshot.
			if (myCncEditor.GetVectors().List.Count > 0 || myCncEditor.GetDrills().List.Count > 0)
			{
				myCncEditor.Edit.Undo.Save();
				myCncEditor.RadiusListClear();

				Create(myCncEditor.GetVectors(), aAngle, aRight);
				Create(myCncEditor.GetDrills(), aAngle, aRight);

				myCncEditor.RadiusListDeletedEvent();
			}
		}

		public void RotateDrills(float aAngle, bool aRight)
		{
			if (myCncEditor.GetDrills().List.Count > 0)
			{
				myCncEditor.Edit.Undo.Save();
				myCncEditor.RadiusListClear();

				Create(myCncEditor.GetDrills(), aAngle, aRight);
				
				myCncEditor.RadiusListDeletedEvent();
			}
		}

		public void RotateVectors(float aAngle, bool aRight)
		{
			if (myCncEditor.GetVectors().List.Count > 0)
			{
				myCncEditor.Edit.Undo.Save();
				myCncEditor.RadiusListClear();

				Create(myCncEditor.GetVectors(), aAngle, aRight);

				myCncEditor.RadiusListDeletedEvent();
			}
		}

		public void RotateList(PolygonList aList, PointF aPoint, float aAngle, bool aRight, bool aDrills)
		{
			if (aList.List.Count > 0)
			{
				Create(aList, aPoint, aAngle, aRight);
			}
		}


		private void Create(PolygonList aList, float aWinkel, bool aRight)
		{
			PointF				myCentre				= MathEx.GetCentre(aList.Max.X, aList.Max.Y, aList.Min.X, aList.Min.Y);
			Create(aList, myCentre, aWinkel, aRight);
		}

		/// <summary>
		/// The angle is in degrees and negated when aRight is false. Example: 90 with aRight gives
		/// cos 0 and sin 1, so a point 1 unit right of the centre moves to 1 unit below it, a
		/// clockwise turn with Y growing upward.
		/// </summary>
		private void Create(PolygonList aList, PointF aPoint, float aWinkel, bool aRight)
		{
			if (!aRight)
				aWinkel				= -aWinkel;

			float CosA				= (float) Math.Cos(MathEx.Radian(aWinkel));
			float SinA				= (float) Math.Sin(MathEx.Radian(aWinkel));

			for (int i = 0; i < aList.List.Count; i++)
			{
				float		myX			= Polygon.GetX((byte[]) aList.List[i]);
				float		myY			= Polygon.GetY((byte[]) aList.List[i]);

				if (myX != C_NoCoordinate && myY != C_NoCoordinate)
				{
					// Both new values use the original myX and myY read above, so writing X first
					// does not change Y.
					float	Xt			= (myX - aPoint.X) * CosA + (myY - aPoint.Y) * SinA + aPoint.X;
					Polygon.SetX((byte[]) aList.List[i], Xt);
				}
				if (myX != C_NoCoordinate && myY != C_NoCoordinate)
				{
					float	Yt			= (myY - aPoint.Y) * CosA - (myX - aPoint.X) * SinA + aPoint.Y;
					Polygon.SetY((byte[]) aList.List[i], Yt);
				}
			}
			// Bounds are refreshed once all entries have moved.
			aList.UpdateMinMax();
		}
	}
}
