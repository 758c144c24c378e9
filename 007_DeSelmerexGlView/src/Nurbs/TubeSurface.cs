/*
 * Builds a tube or cone frustum as a rational NURBS surface and rebuilds its boundary for
 * tessellation. The constructor generates the control points and knot vectors once, sets the
 * parameter spans and marks the surface closed in u. UpdateRefinement picks edge subdivision
 * counts from the chordal error, rebuilds the rectangular default boundary from four trim lines,
 * and then calls Tessellate. UniformSampling feeds that boundary's points to a Delaunay
 * triangulation, so it adds points only after UpdateRefinement has set defaultBoundary.
 */
using System;
using System.Drawing;
using De.Selmerex.GlView.Standard;
using De.Selmerex.GlView.Geometry;
using De.Selmerex.Utility;

namespace De.Selmerex.GlView.Nurbs
{
    [Serializable]
    class TubeSurface : Surface
    {
        float baseRadius;   // original radius of tube
        float topRadius;
        float height;   // original height of tube
        


        #region Constructors

        public TubeSurface(float baseRadius, float topRadius, float height, Color color)
            : base(color)
        {
            this.baseRadius = baseRadius;
            this.topRadius = topRadius;
            this.height = height;
            GenerateTube(baseRadius, topRadius, height);
            vSubdivision = 1;
            // uSpan is the base circumference, for example about 6.283 for baseRadius 1; vSpan is
            // the height.
            uSpan = baseRadius * 2.0f * (float)Math.PI;
            vSpan = height;
            closedInU = true;
        }




        #endregion Constructors

        protected void GenerateTube(float baseRadius, float topRadius, float height)
        {
            // Nine points walk once around the square that encloses the unit circle, and the ninth
            // repeats the first to close the ring. With order 3 there are 12 knots (9 + 3), and
            // the doubled interior knots make each quarter a separate quadratic arc.
            int[] xPos = { 1, 1, 0, -1, -1, -1, 0, 1, 1 };
            int[] yPos = { 0, 1, 1, 1, 0, -1, -1, -1, 0 };
            uKnots = new float[] { 0f, 0f, 0f, 0.25f, 0.25f, 0.50f, 0.50f, 0.75f, 0.75f, 1f, 1f, 1f };
            vKnots = new float[] { 0f, 0f, 1f, 1f };

            float wCircle = (float)Math.Sqrt(2.0) / 2.0f;

            int U_NUM_CONTROL_POINTS = 9;
            int V_NUM_CONTROL_POINTS = 2;

            uOrder = 3;
            vOrder = 2;
            ctrlPoints = new float[U_NUM_CONTROL_POINTS, V_NUM_CONTROL_POINTS, 4];
            for (int j = 0; j < V_NUM_CONTROL_POINTS; j++)
            {
                for (int i = 0; i < U_NUM_CONTROL_POINTS; i++)
                {
                    // Corner points (odd i) get weight sqrt(2)/2, the weight of a quarter circle
                    // as a rational quadratic, and their coordinates are stored premultiplied by
                    // the weight. Example: i = 1, j = 1 stores (0.707 r, 0.707 r, 0.707 h, 0.707)
                    // with r the topRadius, which divides back to (r, r, h).
                    float wTest = (i % 2 == 1) ? wCircle : 1.0f;
                    switch (j)
                    {
                        case 0:
                            ctrlPoints[i, j, 0] = xPos[i] * baseRadius * wTest;
                            ctrlPoints[i, j, 1] = yPos[i] * baseRadius * wTest;
                            break;
                        case 1:
                            ctrlPoints[i, j, 0] = xPos[i] * topRadius * wTest;
                            ctrlPoints[i, j, 1] = yPos[i] * topRadius * wTest;
                            break;
                    }
                    // Row j = 0 lies at z = 0 with baseRadius and row j = 1 at z = height with
                    // topRadius; order 2 in v joins them with straight lines.
                    ctrlPoints[i, j, 2] = height * j * wTest;
                    ctrlPoints[i, j, 3] = wTest;
                }
            }
        }


        protected override void UniformSampling(Delaunay del)
        {
            if (defaultBoundary != null)
            {
                float[,] polyline = defaultBoundary.GetPolyline(1);

                for (int i = 0; i < polyline.GetLength(0); i++)
                {
                    // Every row is added, including the closing copy of the first node.
                    del.AddPoint(polyline[i, 0], polyline[i, 1]);
                }
            }
        }

        public override void UpdateRefinement(float chordalErr)
        {
            //generiere kompatible Kurvenabschnitte
            uSubdivision = Arc.NumberOfSegments(baseRadius, 2.0f * (float)Math.PI * (uEnd - uStart),
                            chordalErr, Utility.Formulary.ArcDetail.Max);

            // n1 and n2 split the bottom and top edges to suit the arc lengths of the base and top
            // circles over the u range; n1 is computed the same way as uSubdivision.
            int n1 = Arc.NumberOfSegments(baseRadius, 2.0f * (float)Math.PI * (uEnd - uStart),
                            chordalErr, Utility.Formulary.ArcDetail.Max);

            int n2 = Arc.NumberOfSegments(topRadius, 2.0f * (float)Math.PI * (uEnd - uStart),
                            chordalErr, Utility.Formulary.ArcDetail.Max);

            // The lines are added bottom, right, top, left, each starting where the previous one
            // ends, because GetPolyline concatenates them and drops each end point. The curve
            // keeps spans of 1, so coordinates stay in parameter units.
            defaultBoundary = new TrimCurve(4, TrimCurve.genderType.Male);

            defaultBoundary.Add(new TrimLine(uStart, vStart, uEnd, vStart, n1));
            defaultBoundary.Add(new TrimLine(uEnd, vStart, uEnd, vEnd, vSubdivision));
            defaultBoundary.Add(new TrimLine(uEnd, vEnd, uStart, vEnd, n2));
            defaultBoundary.Add(new TrimLine(uStart, vEnd, uStart, vStart, vSubdivision));
            
            Tessellate();
        }
        
    }
}
