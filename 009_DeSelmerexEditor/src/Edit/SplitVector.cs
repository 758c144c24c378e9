/*
 * Breaks long cutting moves of a 2D vector list into shorter ones. Split walks the list and hands
 * every down entry, together with the entry before it, to the private Split. That method converts
 * both ends to millimetres and works out a step equal to the configured segment length along the
 * longer axis. GetPercentaged then moves the start point toward the end one step at a time. The
 * new list replaces the editor's list only after an undo point has been saved.
 */
using System;
using System.Collections.Generic;

using De.Selmerex.Utility.CNC;

using De.Selmerex.Editor.Settings;
using De.Selmerex.Utility.Formulary;
using System.Windows.Forms;

namespace De.Selmerex.Editor.Edit
{
    /* ******************************************
     *
     * This class is for all the things 
     * that are for to split vectors
     *
     * ******************************************
     */
    public class SplitVector
    {
        private CncEditor myCncEditor;
        /// <summary>
        /// Result list of the latest Split run, rebuilt from scratch on each call.
        /// </summary>
        private List<byte[]> myList = new List<byte[]>();

        public SplitVector(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }

        public void Split()
        {
            if (myCncEditor.GetVectors().GetDimension() == Dimension.Level2D)
            {
                new De.Selmerex.Utility.Formulary.Split();
                // _First holds the previous entry, so segments are only formed from the second
                // entry on.
                Polygon _First = null;
                bool _WasSplit = false;
                myList = new List<byte[]>();
                
                for (int i = 0; i < myCncEditor.GetVectors().List.Count; i++)
                {
                    Polygon _Last = new Polygon(myCncEditor.GetVectors().List[i]);
                    // Only down moves are split; up moves and the first entry are copied
                    // unchanged.
                    if (_Last.IsDown() && _First != null)
                    {
                        // This is set for any down segment, even one short enough to stay whole.
                        // So the list is replaced, with an undo point, whenever a down move
                        // follows another entry.
                        _WasSplit = true;
                        myList.AddRange(Split(_First, _Last));
                    }
                    else
                        myList.Add(_Last.ToByteArray());
                    // The original end point, not the last inserted step, starts the next segment.
                    _First = _Last.Clone();
                }
                if (_WasSplit)
                {
                    // The undo point is taken before the list is replaced, so the previous list
                    // can be restored.
                    myCncEditor.Edit.Undo.Save();
                    myCncEditor.GetVectors().List = myList;
                }
            }
        }

        private List<byte[]> Split(Polygon aFirst, Polygon aLast)
        {
            List<byte[]> _List = new List<byte[]>();
            // Both ends are taken into millimetres so their length can be compared with the
            // VectorSegment.Split setting in the same unit.
            PointD _First = myCncEditor.Calculation.GetPointFFromFileToMM(myCncEditor.Settings.Unit,
                myCncEditor.Settings.Factor.GetSelectedFactorXY(), aFirst.X, aFirst.Y);
            PointD _Last = myCncEditor.Calculation.GetPointFFromFileToMM(myCncEditor.Settings.Unit,
                myCncEditor.Settings.Factor.GetSelectedFactorXY(), aLast.X, aLast.Y);
            double _Length = MathEx.VectorLength(_First, _Last);

            // A segment no longer than the setting keeps only its end point.
            if (_Length > myCncEditor.Settings.VectorSegment.Split)
            {
                double _X = Math.Abs(_First.X - _Last.X);
                double _Y = Math.Abs(_First.Y - _Last.Y);

                double _SplitX;
                double _SplitY;
                // The longer axis gets the full step and the other a proportional one, so each
                // inserted point stays on the line. For a move of 30 mm in X and 10 mm in Y with a
                // setting of 5, the steps are 5 and about 1.667.
                if (_X > _Y)
                {
                    _SplitX = myCncEditor.Settings.VectorSegment.Split;
                    _SplitY = (_Y * _SplitX) / _X;
                }
                else
                {
                    _SplitY = myCncEditor.Settings.VectorSegment.Split;
                    _SplitX = (_X * _SplitY) / _Y;
                }

                // The steps are converted back to file units with the X and Y factor each.
                _SplitX = myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit,
                    myCncEditor.Settings.Factor.GetSelectedFactorXY().X, _SplitX);
                _SplitY = myCncEditor.Calculation.GetNumberFromMMToFile(myCncEditor.Settings.Unit,
                    myCncEditor.Settings.Factor.GetSelectedFactorXY().Y, _SplitY);

                // The start copy is marked down, so every inserted point is written as a cutting
                // move.
                aFirst.SetDown();

                // Each call moves aFirst one step and the same object is serialised again. From 0
                // to 30 with step 5 this adds 5, 10, 15, 20 and 25, and 30 comes from aLast below.
                while (GetPercentaged(aFirst, aLast, (float)_SplitX, (float)_SplitY) != null)
                {
                    _List.Add(aFirst.ToByteArray());
                }
            }
            _List.Add(aLast.ToByteArray());
            return _List;
        }

        /// <summary>
        /// Steps aFirst toward aLast by the given amounts and returns it, or returns null once a
        /// step would reach or pass aLast on any moving axis. The eight branches cover the signs of
        /// the X and Y difference. An axis with no difference is left alone, and identical points
        /// fall through to null.
        /// </summary>
        private Polygon GetPercentaged(Polygon aFirst, Polygon aLast, float aSplitX, float aSplitY)
        {
            if (aFirst.X - aLast.X < 0 && aFirst.Y - aLast.Y < 0)
            {
                if (aFirst.X + aSplitX < aLast.X && aFirst.Y + aSplitY < aLast.Y)
                {
                    aFirst.X += aSplitX;
                    aFirst.Y += aSplitY;
                    return aFirst;
                }
                return null;
            }
            else if (aFirst.X - aLast.X > 0 && aFirst.Y - aLast.Y > 0)
            {
                if (aFirst.X - aSplitX > aLast.X && aFirst.Y - aSplitY > aLast.Y)
                {
                    aFirst.X -= aSplitX;
                    aFirst.Y -= aSplitY;
                    return aFirst;
                }
                return null;
            }
            else if (aFirst.X - aLast.X < 0 && aFirst.Y - aLast.Y > 0)
            {
                if (aFirst.X + aSplitX < aLast.X && aFirst.Y - aSplitY > aLast.Y)
                {
                    aFirst.X += aSplitX;
                    aFirst.Y -= aSplitY;
                    return aFirst;
                }
                return null;
            }
            else if (aFirst.X - aLast.X > 0 && aFirst.Y - aLast.Y < 0)
            {
                if (aFirst.X - aSplitX > aLast.X && aFirst.Y + aSplitY < aLast.Y)
                {
                    aFirst.X -= aSplitX;
                    aFirst.Y += aSplitY;
                    return aFirst;
                }
                return null;
            }
            else if (aFirst.X - aLast.X < 0 && aFirst.Y - aLast.Y == 0)
            {
                if (aFirst.X + aSplitX < aLast.X)
                {
                    aFirst.X += aSplitX;
                    return aFirst;
                }
                return null;
            }
            else if (aFirst.X - aLast.X > 0 && aFirst.Y - aLast.Y == 0)
            {
                if (aFirst.X - aSplitX > aLast.X)
                {
                    aFirst.X -= aSplitX;
                    return aFirst;
                }
                return null;
            }
            else if (aFirst.X - aLast.X == 0 && aFirst.Y - aLast.Y < 0)
            {
                if (aFirst.Y + aSplitY < aLast.Y)
                {
                    aFirst.Y += aSplitY;
                    return aFirst;
                }
                return null;
            }
            else if (aFirst.X - aLast.X == 0 && aFirst.Y - aLast.Y > 0)
            {
                if (aFirst.Y - aSplitY > aLast.Y)
                {
                    aFirst.Y -= aSplitY;
                    return aFirst;
                }
                return null;
            }
            return null;
        }
    }
}
