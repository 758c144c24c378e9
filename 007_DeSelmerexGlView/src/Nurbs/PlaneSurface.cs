/*
 * Builds a flat NURBS patch with degree-1 knots {0,0,1,1} in both directions and a 2×2 grid of
 * control points of weight 1, so the four corners fully define the surface. One constructor takes
 * two opposite corners of an axis-aligned rectangle; the other takes four arbitrary corners. Both
 * set the spans and sampling counts that Surface uses for tessellation.
 */
using System;
using System.Drawing;

namespace De.Selmerex.GlView.Nurbs
{
	/// <summary>
	/// A standard NURBS surface. 
	/// </summary>
	[Serializable]
	internal class PlaneSurface : Surface
	{

		public PlaneSurface(float x1, float y1, float z1, float x2, float y2, float z2, Color color)
			: base(color)
		{
			this.uKnots = new float[] { 0, 0, 1, 1 };
			this.vKnots = new float[] { 0, 0, 1, 1 };
			this.uOrder = 2;
			this.vOrder = 2;
			this.ctrlPoints = new float[2, 2, 4];
			// The first equal coordinate pair decides: z is tested before y, and y before x,
			// giving an XY, XZ or YZ patch. The spans are the signed differences along the two
			// remaining axes.
			if (z2 - z1 == 0.0F)
			{
				this.ctrlPoints = new float[,,]{{{ x1, y1, z1, 1.0F },
				  { x1, y2, z1, 1.0F }},
					{ { x2, y1, z1, 1.0F },
				  { x2, y2, z1, 1.0F }}};
				this.uSpan = (x2 - x1);
				this.vSpan = (y2 - y1);
			}
			else if (y2 - y1 == 0.0F)
			{
				this.ctrlPoints = new float[,,]{{{ x1, y1, z1, 1.0F },
				  { x1, y1, z2, 1.0F }},
					{ { x2, y1, z1, 1.0F },
				  { x2, y1, z2, 1.0F }}};
				this.uSpan = (x2 - x1);
				this.vSpan = (z2 - z1);
			}
			else if (x2 - x1 == 0)
			{
				this.ctrlPoints = new float[,,]{{{ x1, y2, z1, 1.0F },
				  { x1, y2, z2, 1.0F }},
					{ { x1, y1, z1, 1.0F },
				  { x1, y1, z2, 1.0F }}};
				uSpan = (y2 - y1);
				vSpan = (z2 - z1);
			}
			this.uSubdivision = 2;
			this.vSubdivision = 2;
		}

		public PlaneSurface(float x1, float y1, float z1, float x2, float y2, float z2, float x3, float y3, float z3, float x4, float y4, float z4, Color color)
			: base(color)
		{
			this.uKnots = new float[] { 0, 0, 1, 1 };
			this.vKnots = new float[] { 0, 0, 1, 1 };
			this.uOrder = 2;
			this.vOrder = 2;
			this.ctrlPoints = new float[2, 2, 4];
			// Corners 1 and 2 form the u edge, corners 1 and 3 the v edge, and corner 4 is
			// opposite corner 1. The spans are the straight lengths of those two edges.
			this.ctrlPoints = new float[,,]{{{ x1, y1, z1, 1.0F },
				  { x3, y3, z3, 1.0F }},
					{ { x2, y2, z2, 1.0F },
				  { x4, y4, z4, 1.0F }}};
			this.uSpan = (float)Math.Sqrt(((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1) + (z2 - z1) * (z2 - z1)));
			this.vSpan = (float)Math.Sqrt((x3 - x1) * (x3 - x1) + (y3 - y1) * (y3 - y1) + (z3 - z1) * (z3 - z1));

			this.uSubdivision = 1;
			this.vSubdivision = 1;
		}

	}

}
