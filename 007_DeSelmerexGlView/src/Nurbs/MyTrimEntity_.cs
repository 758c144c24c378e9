/*
 * Builds closed 2D trim boundaries as polylines from straight and circular segments. A TrimCurve
 * holds a fixed-size array of TrimEntity segments, filled in order by Add. GetPolyline first asks
 * every segment for its node count and allocates one shared array with one extra row. Each segment
 * then appends its nodes at a shared running index, and the first node is copied into the last row
 * to close the loop. Each segment writes its start and interior points but not its end point, so
 * consecutive segments must meet end to start.
 */
using System;
using System.Collections;
using System.Drawing;
using De.Selmerex.GlView.Standard;
using De.Selmerex.Utility;

namespace De.Selmerex.GlView.Nurbs
{
    #region TrimLine
    [Serializable]
    class TrimLine : TrimEntity
    {
        float x1, y1;
        float x2, y2;

        /// <summary>
        /// subdivisions is the number of nodes GetNodes emits for this line; the other constructor
        /// uses 1, which emits only the start point.
        /// </summary>
        public TrimLine(float x1, float y1, float x2, float y2, int subdivisions)
        {
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            this.subdivisions = subdivisions;
        }

        public TrimLine(float x1, float y1, float x2, float y2)
        {
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            this.subdivisions = 1;
        }

        /// <summary>
        /// Emits subdivisions evenly spaced points from (x1, y1) toward (x2, y2), excluding (x2,
        /// y2), and advances the shared index once per point. Example: (0,0) to (1,0) with 4
        /// subdivisions writes x = 0, 0.25, 0.5, 0.75; with uSpan 2 these become 0, 0.125, 0.25,
        /// 0.375.
        /// </summary>
        public override void GetNodes(ref int index, ref float[,] nodes, float uSpan, float vSpan)
        {

            for (int i = 0; i < subdivisions; i++)
            {
                nodes[index, 0] = x1 + i * (x2 - x1) / subdivisions;
                nodes[index, 1] = y1 + i * (y2 - y1) / subdivisions;
                nodes[index, 0] /= uSpan;
                nodes[index, 1] /= vSpan;
                index++;
            }
        }

    }
    #endregion TrimLine

    #region TrimCurve
    [Serializable]
    class TrimCurve : IEnumerable
    {

        public enum genderType { Female, Male }

        /// <summary>
        /// The capacity is fixed at construction; index is the next free slot.
        /// </summary>
        TrimEntity[] curves;
        int index;

        genderType gender;
        float uSpan;
        float vSpan;

        #region Constructors
        public TrimCurve(int nCurves, genderType gender)
        {
            ///<summary>
            ///Ist die trimCurve im ausgewerteten Parameterraum gepspannt, d.h. bleiben die 
            ///homogenen Koordinaten der Kurvenpunkte unverändert, dann sind uSpan und vSpan
            ///auf 1 zu setzen.
            ///</summary> 
            index = 0;
            // Slots stay null until Add fills them, and GetPolyline and GetEnumerator visit every
            // slot, so all nCurves segments must be added before use.
            curves = new TrimEntity[nCurves];
            uSpan = 1.0f;
            vSpan = 1.0f;
            this.gender = gender;
        }


        public TrimCurve(int nCurves, float uSpan, float vSpan, genderType gender)
        {
            ///<summary>
            ///Wird für z.b. Zylinder (einfach gekrümmt) benötigt.
            ///<param name="uSpan">zurückskalierung des parameterwertes in u Richtung</param>
            ///<param name="vSpan">zurückskalierung des parameterwertes in v Richtung</param>
            ///</summary>
            index = 0;
            curves = new TrimEntity[nCurves];
            this.uSpan = uSpan;
            this.vSpan = vSpan;
            this.gender = gender;
        }

        #endregion Constructors

        public bool Female { get { return gender == genderType.Female; } }
        public bool Male { get { return gender == genderType.Male; } }
        public genderType Gender 
        { 
            get 
            {
                ///<summary>
                ///Das Geschlecht einer trimCurve ist wichtig für die
                ///Poly-Linien-Generierung: zusammenhängende Faces in ein und
                ///derselben Kurvenrichtung abzulaufen.
                ///</summary> 
                return gender;
            } 
        }

        public void Span(float uSpan, float vSpan )
        {
            this.uSpan = uSpan;
            this.vSpan = vSpan;
        }

        public TrimEntity[] Curves
        {
            get { return curves; }
        }

        ///<summary>
        /// Liste von ein oder mehreren
        /// trim-defining-Kurvensegmenten
        ///</summary> 
        public int Add(TrimEntity te)
        {
            // Adding more than nCurves segments throws IndexOutOfRangeException, because the array
            // never grows. The method returns the slot that was filled.
            curves[index] = te;
            return index++;
        }

        ///<summary>
        /// Liefert die Pixelkoordinaten der Randkurven.
        /// Es wird eine Unterteilung der Randkurve so eingestellt, daß
        /// der Meßfehler den Wert "chodalErr" nicht übersteigt.
        /// Diese Methode wird verwendet, um die Randkurven zu tesellieren.
        ///</summary> 
        public float[,] GetPolyline(float chodalErr)
        {
            // This pass must run before the second one. TrimArc computes its subdivision count
            // here, and its GetNodes relies on that value. Because the array is sized from these
            // counts, each segment's GetNodes must write no more rows than it reported.
            int nNodes = 0;
            foreach (TrimEntity curve in curves)
            {
                nNodes += curve.GetNodesCount(chodalErr);
            }
            // The extra row holds a copy of the first node so the polyline ends where it starts.
            float[,] polyline = new float[nNodes + 1, 2];
            int i = 0; 
            foreach (TrimEntity curve in curves)
            {
                curve.GetNodes(ref i, ref polyline, uSpan, vSpan);
            }
            int polylineLastIndex = polyline.GetLength(0);
            polyline[polylineLastIndex - 1, 0] = polyline[0, 0];
            polyline[polylineLastIndex - 1, 1] = polyline[0, 1];
            
            return polyline;
        }

        #region IEnumerable Members
        public IEnumerator GetEnumerator()
        {
            return curves.GetEnumerator();
        }
        #endregion
    }
    #endregion TrimCurve

    #region TrimArc
    [Serializable]
    class TrimArc : TrimEntity
    {

        float xCenter;
        float yCenter;
        float radius;
        float startAngle; // in degree
        float deltaAngle;

        public TrimArc(float xCenter, float yCenter, float radius,
                  float startAngle, float deltaAngle)
        {
            this.xCenter = xCenter;
            this.yCenter = yCenter;
            this.radius = radius;
            this.startAngle = startAngle;
            this.deltaAngle = deltaAngle;
        }

        public override int GetNodesCount(float chordalErr)
        {
            // Converted to radians only for Arc.NumberOfSegments; the field stays in degrees for
            // GetNodes.
            float deltaAngle = (float)(this.deltaAngle * Math.PI / 180.0f);

            // Stored in the field so the following GetNodes call emits exactly this many nodes;
            // GetNodes called first would use whatever subdivisions already holds.
            subdivisions = Arc.NumberOfSegments(radius, deltaAngle,
                            chordalErr, Utility.Formulary.ArcDetail.Max);
           
            return subdivisions;
        }

        public override void GetNodes(ref int index, ref float[,] nodes, float uSpan, float vSpan)
        {
            new Circle(radius, Color.Black);
            
            for (int i = 0; i < subdivisions; i++)
            {
                // Angles step by deltaAngle / subdivisions and stop short of the end angle.
                // Example: startAngle 0, deltaAngle 90 and 3 subdivisions give 0, 30 and 60
                // degrees; the point at 90 is left to the next segment.
                double a = (startAngle + i * deltaAngle / subdivisions) * Math.PI / 180.0;
                float[] pt = new float[3] { (float)(radius * Math.Cos(a)), (float)(radius * Math.Sin(a)), 0f };

                nodes[index, 0] = xCenter + pt[0];
                nodes[index, 1] = yCenter + pt[1];
                nodes[index, 0] /= uSpan;
                nodes[index, 1] /= vSpan;
                index++;
            }
        }

    }
    #endregion TrimArc
}
