/*
 * Turns a list of pen points into a corrected point stream: each pen-down vertex is replaced by
 * points on a circle of radius Offset around it, swept from the direction of the previous move to
 * the direction of the next, and each point is stored as a byte array. SkalpCorrection keeps the
 * walk state in fields. Create shifts and scales each input point, SetCase picks one of sixteen
 * angle mappings from the previous and current move quadrants, and ArcPlus or ArcMinus write the
 * arc points. SkalpPosition supplies the shift that lifts negative coordinates above zero, and an
 * optional SkalpAlignment adds a leading stroke after the walk. Results are read with GeResult
 * after Create has run.
 */
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using System;
using System.Collections.Generic;

namespace De.Selmerex.Skalp
{
    public class SkalpCorrection
    {
        /// <summary>
        /// Null unless SetAlignment was called; Create adds the leading stroke only while this is
        /// set.
        /// </summary>
        private SkalpAlignment myAlignment;
        private SkalpSettings mySettings = new SkalpSettings();
        private SkalpPosition myPosition = new SkalpPosition();
        private PolygonList myInputList;
        /// <summary>
        /// Current point after shifting; it stays null when the input list is empty, which makes
        /// Create's extra final pass break at once.
        /// </summary>
        private Polygon myPolygon;
        /// <summary>
        /// Direction of the latest move in the widened range used by the case methods; the pen-up
        /// branch of Create uses it to place the closing point of a run.
        /// </summary>
        private double m_Alfa;
        /// <summary>
        /// Raw angle of the current move from Math.Asin of a non-negative ratio, so it lies within
        /// 0 to π/2; SetCase supplies the quadrant from the signs.
        /// </summary>
        private double m_bAlfa;
        /// <summary>
        /// Raw angle of the previous move; it starts at π/2, which fixes where the first arc
        /// begins.
        /// </summary>
        private double m_aAlfa = Math.PI / 2.0;
        /// <summary>
        /// True until the first arc point of a run is written; that point is set up, later ones are
        /// set down.
        /// </summary>
        private bool myStartLine = true;
        private List<Byte[]> myResultList = new List<Byte[]>();
        /// <summary>
        /// Scaled vertex that the arc methods draw around; Create copies it from its locals before
        /// SetCase runs.
        /// </summary>
        private long m_altX;
        private long m_altY;
        /// <summary>
        /// Quadrant index 0 to 3 of the previous non-zero move, written by SetCase.
        /// </summary>
        private int myDeltaA;
        /// <summary>
        /// T value of the latest pen-down input point, copied into every written point.
        /// </summary>
        private byte myTxx;

        /// <summary>
        /// The step angle of every arc comes from aStartAngle through MathEx.Radian; a scale of
        /// zero keeps the default of 1, so the coordinates are not all multiplied to zero.
        /// </summary>
        public SkalpCorrection(PolygonList aInputList, float aStartAngle, float aOffset, float aScale)
        {
            myInputList = aInputList;
            mySettings.Offset = aOffset;
            mySettings.StartAngle = (float)MathEx.Radian(aStartAngle);
            if (aScale != 0)
                mySettings.Scale = aScale;
        }

        /// <summary>
        /// Returns the field list itself, the one that Create and InsertAlignment fill, so it is
        /// empty before Create runs.
        /// </summary>
        public List<byte[]> GeResult()
        {
            return myResultList;
        }

        public void SetAlignment(float aDistance, float aLength)
        {
            myAlignment = new SkalpAlignment();
            myAlignment.Distance = aDistance;
            myAlignment.Length = aLength;
        }

        public void DelAlignment()
        {
            myAlignment = null;
        }

        /// <summary>
        /// Runs Count + 1 passes: the extra pass turns the last point into a pen-up at 0,0, so an
        /// open run still gets its closing point.
        /// </summary>
        public void Create()
        {
            long altX = 0;
            long altY = 0;
            float min = myPosition.GetMin(myInputList);
            for (int i = 0; i <= myInputList.List.Count; i++)
            {
                if (i == myInputList.List.Count)
                {
                    if (myPolygon == null)
                        break;
                    SetEndPolygon();
                }
                else
                {
                    SetNextPolygon(i, min);
                }

                // The cast to long truncates: X 12.75 with Scale 10 gives 127.
                long x = (long)(myPolygon.X * mySettings.Scale);
                long y = (long)(myPolygon.Y * mySettings.Scale);
                if (myPolygon.IsDown())
                {
                    myTxx = myPolygon.T;
                    // Arcs are drawn around the previous vertex, not the new point.
                    m_altX = altX;
                    m_altY = altY;
                    // Differences are previous minus current. A repeated point gives zero and
                    // writes nothing, leaving the vertex and angles as they were.
                    long dx = altX - x;
                    long dy = altY - y;
                    if (dx != 0 || dy != 0)
                    {
                        // Example: dx -3 and dy -4 give asin(4/5) ≈ 0.927. The signs, not this
                        // value, decide the quadrant.
                        m_bAlfa = Math.Asin(Math.Abs(dy) / Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2)));
                        SetCase(dx, dy);
                        altX = x;
                        altY = y;
                        // The raw angle is kept, so the next SetCase can rebuild the previous
                        // direction from myDeltaA.
                        m_aAlfa = m_bAlfa;
                    }

                }
                else
                {
                    if (!myStartLine)
                    {
                        // The closing point sits Offset away from the last vertex along m_Alfa and
                        // is written as pen-down to finish the run.
                        Polygon PolyUp = new Polygon((float)(altX + Math.Cos(m_Alfa) * (mySettings.Offset)),
                                                     (float)(altY + Math.Sin(m_Alfa) * (mySettings.Offset)), 0, myTxx);
                        PolyUp.SetDown();
                        myResultList.Add(PolyUp.ToByteArray());
                    }
                    // Resetting here makes the next arc start with a pen-up point. The up position
                    // becomes the vertex that the next move's direction is measured from.
                    myStartLine = true;

                    altX = x;
                    altY = y;
                }
            }

            if (myAlignment != null)
                InsertAlignment();

        }

        /// <summary>
        /// The outer switch follows myDeltaA, the previous quadrant, and the inner tests give the
        /// current one. Each quadrant maps a raw angle r this way: 0 keeps r, 1 gives π − r, 2
        /// gives 2π − r and 3 gives π + r. The case methods add 2π where needed so the sweep
        /// between the two angles stays within π. myDeltaA is then set to the current quadrant.
        /// </summary>
        private void SetCase(long dx, long dy)
        {
            switch (myDeltaA) 
            {
                case 0:
                    // Boundaries: dx 0 with dy negative lands in quadrant 0, dx negative with dy 0
                    // in quadrant 2, and dx 0 with dy positive falls through to quadrant 3.
                    if (dx <= 0 && dy < 0)
                    {
                        I();
                        myDeltaA = 0;
                    }
                    else if (dx > 0 && dy <= 0)
                    {
                        II();
                        myDeltaA = 1;
                    }
                    else if (dx < 0 && dy >= 0)
                    {
                        III();
                        myDeltaA = 2;
                    }
                    else
                    {
                        IV();
                        myDeltaA = 3;
                    }
                    break;
                case 1:
                    if (dx <= 0 && dy < 0)
                    {
                        V();
                        myDeltaA = 0;
                    }
                    else if (dx > 0 && dy <= 0)
                    {
                        VI();
                        myDeltaA = 1;
                    }
                    else if (dx < 0 && dy >= 0)
                    {
                        VII();
                        myDeltaA = 2;
                    }
                    else
                    {
                        VIII();
                        myDeltaA = 3;
                    }
                    break;
                case 2:
                    if (dx <= 0 && dy < 0)
                    {
                        IX();
                        myDeltaA = 0;
                    }
                    else if (dx > 0 && dy <= 0)
                    {
                        X();
                        myDeltaA = 1;
                    }
                    else if (dx < 0 && dy >= 0)
                    {
                        XI();
                        myDeltaA = 2;
                    }
                    else
                    {
                        XII();
                        myDeltaA = 3;
                    }
                    break;
                case 3:
                    if (dx <= 0 && dy < 0)
                    {
                        XIII();
                        myDeltaA = 0;
                    }
                    else if (dx > 0 && dy <= 0)
                    {
                        XIV();
                        myDeltaA = 1;
                    }
                    else if (dx < 0 && dy >= 0)
                    {
                        XV();
                        myDeltaA = 2;
                    }
                    else
                    {
                        XVI();
                        myDeltaA = 3;
                    }
                    break;
            }
        }

        /// <summary>
        /// The last point becomes a pen-up at 0,0, so Create takes its pen-up branch and writes the
        /// closing point of any open run.
        /// </summary>
        private void SetEndPolygon()
        {
            myPolygon.SetUp();
            myPolygon.X = 0;
            myPolygon.Y = 0;
        }

        /// <summary>
        /// Copies the input point and shifts both axes by the same GetMin amount; scaling happens
        /// later in Create.
        /// </summary>
        private void SetNextPolygon(int aIndex, float aMin)
        {
            myPolygon = new Polygon(myInputList.List[aIndex]);
            myPolygon.X += aMin;
            myPolygon.Y += aMin;
        }

        /// <summary>
        /// Both moves are in quadrant 0, so the raw angles compare directly and the larger one sets
        /// the sweep direction.
        /// </summary>
        private void I()
        {
            m_Alfa = m_bAlfa;
            if (m_aAlfa < m_bAlfa)
                ArcPlus(m_aAlfa, m_bAlfa);
            else
                ArcMinus(m_aAlfa, m_bAlfa);
        }

        private void II()
        {
            // The end angle π − r is at least π/2 and the previous raw angle at most π/2, so this
            // sweep always runs upward.
            double b_alfa = Math.PI - m_bAlfa;
            m_Alfa = b_alfa;
            ArcPlus(m_aAlfa, b_alfa);
        }

        private void III()
        {
            // Lifting the quadrant 0 start by 2π places it above the end 2π − r, so the sweep runs
            // downward.
            double a_alfa = (2 * Math.PI) + m_aAlfa;
            double b_alfa = (2 * Math.PI) - m_bAlfa;
            m_Alfa = b_alfa;
            ArcMinus(a_alfa, b_alfa);
        }

        private void IV()
        {
            double a_alfa, b_alfa;
            // Either branch keeps the turn to π + r within π: downward from a + 2π when a is
            // smaller, upward from a otherwise.
            if (m_aAlfa < m_bAlfa)
            {
                a_alfa = (2 * Math.PI) + m_aAlfa;
                b_alfa = Math.PI + m_bAlfa;
                m_Alfa = b_alfa;
                ArcMinus(a_alfa, b_alfa);
            }
            else
            {
                a_alfa = m_aAlfa;
                b_alfa = Math.PI + m_bAlfa;
                m_Alfa = b_alfa;
                ArcPlus(a_alfa, b_alfa);
            }
        }

        private void V()
        {
            double a_alfa = Math.PI - m_aAlfa;
            m_Alfa = m_bAlfa;
            ArcMinus(a_alfa, m_bAlfa);
        }

        private void VI()
        {
            double a_alfa = Math.PI - m_aAlfa;
            double b_alfa = Math.PI - m_bAlfa;
            m_Alfa = b_alfa;
            if (a_alfa < b_alfa)
                ArcPlus(a_alfa, b_alfa);
            else
                ArcMinus(a_alfa, b_alfa);
        }

        private void VII()
        {
            double a_alfa, b_alfa;
            // The branch picks between π − a and 3π − a as the start so that the end 2π − r is
            // reached by a turn of at most π.
            if (m_aAlfa < m_bAlfa)
            {
                a_alfa = Math.PI - m_aAlfa;
                b_alfa = (2 * Math.PI) - m_bAlfa;
                m_Alfa = b_alfa;
                ArcPlus(a_alfa, b_alfa);
            }
            else
            {
                a_alfa = ((3 * Math.PI) - m_aAlfa);
                b_alfa = (2 * Math.PI) - m_bAlfa;
                m_Alfa = b_alfa;
                ArcMinus(a_alfa, b_alfa);
            }
        }

        private void VIII()
        {
            double a_alfa = Math.PI - m_aAlfa;
            double b_alfa = Math.PI + m_bAlfa;
            m_Alfa = b_alfa;
            ArcPlus(a_alfa, b_alfa);
        }

        private void IX()
        {
            double a_alfa = (2 * Math.PI) - m_aAlfa;
            double b_alfa = Math.PI * 2 + m_bAlfa;
            m_Alfa = b_alfa;
            ArcPlus(a_alfa, b_alfa);
        }

        private void X()
        {
            double a_alfa, b_alfa;
            if (m_aAlfa < m_bAlfa)
            {
                a_alfa = (2 * Math.PI) - m_aAlfa;
                // 3π − r is the quadrant 1 angle lifted by 2π, which keeps it above the start 2π −
                // a when a is the smaller raw angle.
                b_alfa = ((3 * Math.PI) - m_bAlfa);
                m_Alfa = b_alfa;
                ArcPlus(a_alfa, b_alfa);
            }
            else
            {
                a_alfa = (2 * Math.PI) - m_aAlfa;
                b_alfa = Math.PI - m_bAlfa;
                m_Alfa = b_alfa;
                ArcMinus(a_alfa, b_alfa);
            }
        }

        private void XI()
        {
            double a_alfa = (2 * Math.PI) - m_aAlfa;
            double b_alfa = (2 * Math.PI) - m_bAlfa;
            m_Alfa = b_alfa;
            if (a_alfa < b_alfa)
                ArcPlus(a_alfa, b_alfa);
            else
                ArcMinus(a_alfa, b_alfa);
        }

        private void XII()
        {
            double a_alfa = (2 * Math.PI) - m_aAlfa;
            double b_alfa = Math.PI + m_bAlfa;
            m_Alfa = b_alfa;
            ArcMinus(a_alfa, b_alfa);
        }

        private void XIII()
        {
            double a_alfa, b_alfa;
            // The quadrant 3 start π + a is swept down to r or up to 2π + r, depending on which
            // way keeps the turn within π.
            if (m_aAlfa < m_bAlfa)
            {
                a_alfa = Math.PI + m_aAlfa;
                b_alfa = m_bAlfa;
                m_Alfa = b_alfa;
                ArcMinus(a_alfa, b_alfa);
            }
            else
            {
                a_alfa = Math.PI + m_aAlfa;
                b_alfa = (2 * Math.PI) + m_bAlfa;
                m_Alfa = b_alfa;
                ArcPlus(a_alfa, b_alfa);
            }
        }

        private void XIV()
        {
            double a_alfa = Math.PI + m_aAlfa;
            double b_alfa = Math.PI - m_bAlfa;
            m_Alfa = b_alfa;
            ArcMinus(a_alfa, b_alfa);
        }

        private void XV()
        {
            double a_alfa = Math.PI + m_aAlfa;
            double b_alfa = (2 * Math.PI) - m_bAlfa;
            m_Alfa = b_alfa;
            ArcPlus(a_alfa, b_alfa);
        }

        private void XVI()
        {
            double a_alfa = Math.PI + m_aAlfa;
            double b_alfa = Math.PI + m_bAlfa;
            m_Alfa = b_alfa;
            if (a_alfa < b_alfa)
                ArcPlus(a_alfa, b_alfa);
            else
                ArcMinus(a_alfa, b_alfa);
        }

        /// <summary>
        /// Steps upward from a_alfa by the step angle while below b_alfa and writes a point at
        /// Offset from the vertex each time. b_alfa itself is not written by the loop. Example:
        /// from 0 to 0.5 with step 0.14 writes points at 0, 0.14, 0.28 and 0.42.
        /// </summary>
        private void ArcPlus(double a_alfa, double b_alfa)
        {
            Polygon myPoly = new Polygon(myTxx);
            // For a turn no larger than one step, or a step that is not positive, only the end
            // point is written.
            if (mySettings.StartAngle > 0 && Math.Abs(a_alfa - b_alfa) > mySettings.StartAngle)
            {
                for (double i = a_alfa; i < b_alfa; i += mySettings.StartAngle)
                {
                    myPoly.X = (float)(m_altX + Math.Cos(i) * mySettings.Offset);
                    myPoly.Y = (float)(m_altY + Math.Sin(i) * mySettings.Offset);
                    // Only the first point after a reset is set up, so the tool moves to the arc
                    // start without drawing.
                    if (myStartLine)
                    {
                        myPoly.SetUp();
                        myStartLine = false;
                    }
                    else
                        myPoly.SetDown();

                    myResultList.Add(myPoly.ToByteArray());
                }
            }
            else
            {
                myPoly.X = (float)(m_altX + Math.Cos(b_alfa) * mySettings.Offset);
                myPoly.Y = (float)(m_altY + Math.Sin(b_alfa) * mySettings.Offset);
                if (myStartLine)
                {
                    myPoly.SetUp();
                    myStartLine = false;
                }
                else
                    myPoly.SetDown();

                myResultList.Add(myPoly.ToByteArray());
            }
        }

        /// <summary>
        /// Mirror of ArcPlus: it steps downward while above b_alfa, or writes only the end point
        /// for a small turn or a step that is not positive.
        /// </summary>
        private void ArcMinus(double a_alfa, double b_alfa)
        {
            Polygon myPoly = new Polygon(myTxx);
            if (mySettings.StartAngle > 0 && Math.Abs(a_alfa - b_alfa) > mySettings.StartAngle)
            {
                for (double i = a_alfa; i > b_alfa; i -= mySettings.StartAngle)
                {
                    myPoly.X = (float)(m_altX + Math.Cos(i) * mySettings.Offset);
                    myPoly.Y = (float)(m_altY + Math.Sin(i) * mySettings.Offset);
                    if (myStartLine)
                    {
                        myPoly.SetUp();
                        myStartLine = false;
                    }
                    else
                        myPoly.SetDown();

                    myResultList.Add(myPoly.ToByteArray());
                }
            }
            else
            {
                myPoly.X = (float)(m_altX + Math.Cos(b_alfa) * mySettings.Offset);
                myPoly.Y = (float)(m_altY + Math.Sin(b_alfa) * mySettings.Offset);
                if (myStartLine)
                {
                    myPoly.SetUp();
                    myStartLine = false;
                }
                else
                    myPoly.SetDown();

                myResultList.Add(myPoly.ToByteArray());
            }
        }

        /// <summary>
        /// Acts only with more than two written points. It takes whichever of the first two points
        /// has the smaller X + Y, the first on a tie, and puts a pen-up point with Distance added
        /// to X, then a pen-down point Length further in Y, at the front. Example: first (5,5),
        /// second (3,4), Distance 2, Length 5 give (5,4) up, then (5,9) down.
        /// </summary>
        private void InsertAlignment()
        {
            if (myResultList.Count > 2)
            {
                Polygon first = new Polygon(myResultList[0]);
                Polygon second = new Polygon(myResultList[1]);
                float x;
                float y;

                if (first.X + first.Y > second.X + second.Y)
                {
                    x = second.X;
                    y = second.Y;
                }
                else
                {
                    x = first.X;
                    y = first.Y;
                }

                Polygon AlignF = new Polygon(x + myAlignment.Distance, y, 0, first.T);
                AlignF.SetUp();
                myResultList.Insert(0, AlignF.ToByteArray());
                AlignF.Y += myAlignment.Length;
                AlignF.SetDown();
                myResultList.Insert(1, AlignF.ToByteArray());
            }
        }
    }

    /// <summary>
    /// Settings holder; SkalpCorrection's constructor always sets Offset and StartAngle, and sets
    /// Scale only when the given scale is non-zero.
    /// </summary>
    [Serializable()]
    public class SkalpSettings
    {
        private string myHpglHead = "IN;SP1;SV10;";
        private float myScale = 1;
        /// <summary>
        /// Within SkalpCorrection this default is always replaced by the converted constructor
        /// argument.
        /// </summary>
        private float myStartAngle = 8;
        private float myOffset = 0.3f;
        private float myDistance = 0;
        private float myLength = 5;
        private bool myAlign = false;

        public SkalpSettings()
        { }

        public string Head
        {
            get { return myHpglHead; }
            set { myHpglHead = value; }
        }
        public float Scale
        {
            get { return myScale; }
            set { myScale = value; }
        }
        public float StartAngle
        {
            get { return myStartAngle; }
            set { myStartAngle = value; }
        }
        public float Offset
        {
            get { return myOffset; }
            set { myOffset = value; }
        }
        public float Distance
        {
            get { return myDistance; }
            set { myDistance = value; }
        }
        public float Length
        {
            get { return myLength; }
            set { myLength = value; }
        }
        public bool Align
        {
            get { return myAlign; }
            set { myAlign = value; }
        }
    }

    /// <summary>
    /// InsertAlignment adds Distance to X and Length to Y when it builds the leading stroke.
    /// </summary>
    public class SkalpAlignment
    {
        private float myDistance;
        private float myLength;

        public SkalpAlignment()
        { }

        public float Distance
        {
            get { return myDistance; }
            set { myDistance = value; }
        }

        public float Length
        {
            get { return myLength; }
            set { myLength = value; }
        }
    }

    public class SkalpPosition
    {
        public SkalpPosition()
        { }

        /// <summary>
        /// Returns one shift for both axes that lifts the chosen negative minimum 0.1 above zero,
        /// or 0 when neither minimum is negative. Examples: Min (-3,-1) gives 3.1; Min (2,-1) gives
        /// 1.1; Min (-2,-2) fails the strict X test, takes the Y branch and gives 2.1.
        /// </summary>
        public float GetMin(PolygonList aPolygonList)
        {
            if (aPolygonList.Min.X < aPolygonList.Min.Y &&
               aPolygonList.Min.X < 0)
            {
                return Math.Abs(aPolygonList.Min.X) + 0.1f;
            }
            else if (aPolygonList.Min.Y < 0)
            {
                return Math.Abs(aPolygonList.Min.Y) + 0.1f;
            }
            else
                return 0;


        }
    }
}
