using System;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.GlView.Geometry;

namespace De.Selmerex.GlView.Standard
{
    /// <summary>
    /// descripes an arc in 3D, with attributes for different display depending on orientation in space
    /// </summary>
    [Serializable]
    public class Arc : EntityProfessional
    {
        /// <summary>
        /// OpenGL capability for lighting
        /// </summary>
        private const int GL_LIGHTING = 2896;
        /// <summary>
        /// OpenGL primitive mode for connected line segments
        /// </summary>
        private const int GL_LINE_STRIP = 3;

        /// <summary>
        /// medium value for Xcenter
        /// </summary>
        protected float xCenter;
        /// <summary>
        /// medium value for Ycenter
        /// </summary>
        protected float yCenter;
        /// <summary>
        /// medium value for Zcenter
        /// </summary>
        protected float zCenter;
        /// <summary>
        /// medium value for Radius
        /// </summary>
        protected float radius;

        /// <summary>
        /// transformation in space to reorient and translate Arc
        /// </summary>
        protected Transformation t;        

        /// <summary>
        /// medium value for StartAngle
        /// </summary>
        protected float startAngle;
        /// <summary>
        /// medium value for endAngle
        /// </summary>
        protected float endAngle;               
       
        /// <summary>
        /// patent approach for solving number of segments on arc when refining vertices
        /// </summary>
        private ArcDetail mySolution=ArcDetail.Low;

        /// <summary>
        /// constructor initializing property fields value including transformation
        /// </summary>
        /// <param name="xCenter"></param>
        /// <param name="yCenter"></param>
        /// <param name="zCenter"></param>
        /// <param name="radius"></param>
        /// <param name="startAngle"></param>
        /// <param name="endAngle"></param>
        /// <param name="t"></param>
        /// <param name="color"></param>
        public Arc(float xCenter, float yCenter, float zCenter, float radius, float startAngle, float endAngle, Transformation t, Color color) : base(color)
        {
            this.xCenter = xCenter;
            this.yCenter = yCenter;
            this.zCenter = zCenter;
            this.radius = radius;
            this.startAngle = startAngle;
            this.endAngle = endAngle;
            this.t = t;
        }

        /// <summary>
        /// constructor initializing property fields values as if no transformation
        /// </summary>
        /// <param name="xCenter"></param>
        /// <param name="yCenter"></param>
        /// <param name="zCenter"></param>
        /// <param name="radius"></param>
        /// <param name="startAngle"></param>
        /// <param name="endAngle"></param>
        /// <param name="N">normal vector as defined in AutoCAD Command Prompt</param>
        /// <param name="color"></param>
        public Arc(float xCenter, float yCenter, float zCenter, float radius, float startAngle, float endAngle, double[] N, Color color) : base(color)
        {
            this.xCenter = xCenter;
            this.yCenter = yCenter;
            this.zCenter = zCenter;
            this.radius = radius;
            this.startAngle = startAngle;
            this.endAngle = endAngle;            

            // An all-zero normal leaves t null, so the arc is drawn untransformed; N needs at
            // least three entries.
            if ( ( N[0] != 0 ) || ( N[1] != 0 ) || ( N[2] != 0 ) )
            {
                 t = AutocadECS( N);                
            }            
        }

        /// <summary>
        /// medium value for XCenter
        /// </summary>
        public float CenterX
        {
            get { return xCenter; }
            set { xCenter = value; }
        }

        /// <summary>
        /// medium value for YCenter
        /// </summary>
        public float CenterY
        {
            get { return yCenter; }
            set { yCenter = value; }
        }

        /// <summary>
        /// medium value for ZCenter
        /// </summary>
        public float CenterZ
        {
            get { return zCenter; }
            set { zCenter = value; }
        }
        
        /// <summary>
        /// medium value for Radius
        /// </summary>
        public float Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        /// <summary>
        /// medium value for StartAngle
        /// </summary>
        public float StartAngle
        {
            get { return startAngle; }
            set
            {
                // Values of 360 or more are ignored and the old angle stays. The constructors set
                // the field directly, which is how Circle stores 360.
                if (value < 360)
                {
                    startAngle = value;
                }
            }
        }

        /// <summary>
        /// medium value for EndAngle
        /// </summary>
        public float EndAngle
        {
            get { return endAngle; }
            set
            {
                if (value < 360)
                {
                    endAngle = value;
                }
            }
        }

        /// <summary>
        ///  current availability state of attribute transformation
        /// </summary>
        public bool Transformed
        {
            get
            {
                // True once a transformation is set, either passed in or derived from a nonzero
                // normal.
                return !(t==null);
            }
        }

        /// <summary>
        /// update vertices as numeric representation of visual and symbolic geometry based on geometry attributes
        /// </summary>
        /// <param name="chordalErr"></param>
        public override void UpdateRefinement( float chordalErr )
        {
            // Angles are kept in degrees and converted to radians here; DeltaAngle has already
            // resolved spans that wrap past 0 degrees.
            float da = (float)(DeltaAngle() * Math.PI / 180);
            float ang = (float)(startAngle * Math.PI / 180);

            int n = NumberOfSegments(radius, da, chordalErr,mySolution);
            
            // subdivide circle by angle            
            vertices = new float[n+1, 3];
            vertices2D = new float[n + 1 , 2];

            // n+1 points make n segments and include both end points; for a full circle the last
            // point meets the first and closes the line strip.
            for (int i = 0; i < (n+1); i++)
            {
                float phi = (float)(ang + i * da / (n));
                // Cos and Sin repeat every turn, so subtracting 2π once keeps phi small without
                // moving the point.
                if (phi > 2 * Math.PI)
                {
                    phi -= 2 * (float)Math.PI;
                }

                vertices[i, 0] = xCenter + (float)Math.Cos(phi) * radius;
                vertices[i, 1] = yCenter + (float)Math.Sin(phi) * radius;
                vertices[i, 2] =  zCenter;

                // Points are built flat at zCenter and only then moved by the transformation;
                // without t they stay in the plane z = zCenter.
                if (t != null)
                {
                    t.Apply(ref vertices[i, 0], ref vertices[i, 1], ref vertices[i, 2]);
                }
            }                 
        }

        /// <summary>
        /// Patent Approach, symbolic subdivision of circle. Round, 25 extra segments, 50 extra segments
        /// </summary>
        public ArcDetail ArcSolution
        {
            set { mySolution=value;}
        }
        
        /// <summary>
        /// solves number of segments to use for algorithm to display circle or arc and reproduce visualization please see user manual or make us a request
        /// </summary>
        /// <param name="radius"></param>
        /// <param name="deltaAngleInRad"></param>
        /// <param name="chordalErr"></param>
        /// <param name="aSolution"></param>
        /// <returns></returns>
        public static int NumberOfSegments(float radius, float deltaAngleInRad, float chordalErr,ArcDetail aSolution)
        {
	        int n;
	        float da;

	        float dq=(float)Math.PI/2;
	        float dpi=(float)Math.PI;
	        float dpi2=2*(float)Math.PI;
	        // The approximation below gives a segment count per quarter circle from the chordal
	        // error. With radius 10 and chordalErr 0.1, acos(0.99) ≈ 0.1415, and π/0.1415/4 ≈ 5.55
	        // rounds to 6.
	        da=(Math.Abs(deltaAngleInRad));

	        // this is how to approximate
	        n = (int)Math.Round(Math.PI / Math.Acos((radius - chordalErr) / radius) / 4);
	        // mininum number of sections per half circle
	        if(n<2)
	        {
		        // A count below 2 is raised to 1 + 25 times the integer value of aSolution; the
		        // cast applies before the multiplication.
		        n=1+(int)aSolution*25;
	        }

	        // refine angle for full circles
	        if(da==dpi)
	        {
		        // These branches compare the float span exactly with π, 3π/2 and 2π, so only spans
		        // hitting those values exactly take them. A span of π multiplies n by 1 + 25 ×
		        // aSolution.
		        n=n*(1+(int)aSolution*25);

	        }// refine angle for full circles
	        else if(da==(3*dq))
	        {
		        // A span of 3π/2 multiplies n by 2 + 25 × aSolution.
		        n=n*(2+(int)aSolution*25);

	        }
	        // refine angle for full circles
	        else if(da==dpi2)
	        {
		        // A full turn of 2π multiplies n by 3 + 25 × aSolution.
		        n=n*(3+(int)aSolution*25);
	        }

	        // find number of segments for other arcs

	        else
	        {
		        // subdivide circle by angle

		        n=(int)(System.Math.Round(n*da/dq));

		        // The line above scales the quarter-circle count by span over π/2, so 6 over π/4
		        // rounds to 3. Then the detail factor applies, and the clamp keeps at least 1 + 25
		        // × aSolution.
		        n=n*(1+(int)aSolution*25);
		        if(n<2)
		        {
			        n=1+(int)aSolution*25;
		        }
		        
	        }

	        return n;
        }

        /// <summary>
        /// angular span for drawing the arc
        /// </summary>
        /// <returns></returns>
        float DeltaAngle()
        {          
            float ang=endAngle-startAngle;
            if (ang < 0)
            {
                // When the end angle is below the start, the span crosses 0 degrees: start 350 and
                // end 10 give 20. Equal angles give a span of 0, not a full turn.
                ang=360 - startAngle + endAngle;                
            }
            return ang;            
        }

        /// <summary>
        ///  draws the arc
        /// </summary>
        public override void Draw()
        {
            SetOpenGLColor();
            // Lighting is switched off so the line shows its own colour; DrawWireframe leaves the
            // lighting state as it finds it.
            gl.Disable(GL_LIGHTING);
            gl.Begin(GL_LINE_STRIP);

            for (int i = 0; i < vertices.GetLength(0); i++)
            {                
                gl.Vertex3f(vertices[i, 0], vertices[i, 1], vertices[i, 2]);
            }            
            gl.End();
        }

        /// <summary>
        /// draws the arc
        /// </summary>
        public override void DrawWireframe()
        {
            SetOpenGLColor();
            gl.Begin(GL_LINE_STRIP);

            for (int i = 0; i < vertices.GetLength(0); i++)
            {
                gl.Vertex3f(vertices[i, 0], vertices[i, 1], vertices[i, 2]);
            }
            gl.End();
        }

        /// <summary>
        /// draws the arc for selection with passed color 
        /// </summary>
        /// <param name="indexMappedColor"></param>
        public override void DrawForSelection(Color indexMappedColor)
        {
            // Channels go in as unsigned bytes, the same form as the index-mapped Color. This
            // method sets no lighting state and does not call SetOpenGLColor.
            gl.Color3ub(indexMappedColor.R, indexMappedColor.G, indexMappedColor.B);
            gl.Begin(GL_LINE_STRIP);

            for (int i = 0; i < vertices.GetLength(0); i++)
            {
                gl.Vertex3f(vertices[i, 0], vertices[i, 1], vertices[i, 2]);
            }            
            gl.End();
        }

        /// <summary>
        /// duplicate for add-on
        /// </summary>
        /// <returns></returns>
        public override EntityStandard Duplicate()
        {
            Transformation tNew;
            // A null transformation stays null; otherwise the copy receives t.Duplicate() instead
            // of the same reference.
            tNew = t != null ? t.Duplicate() : null;

            return (EntityStandard) new Arc(xCenter, yCenter, zCenter, radius, startAngle, endAngle, tNew, color);            
        }

        /// <summary>
        /// add transformation
        /// </summary>
        /// <param name="t"></param>
        public override void ApplyTransform(Transformation t)
        {
            // Combines the passed transformation into the one already held, or takes a copy of it
            // when none is held yet.
            if (this.t == null)
            {
                this.t = t.Duplicate();
            }
            else
            {
                this.t.Add(t);
            }
        }

        /// <summary>
        /// uses input normal to calculate transformation given for example from AutoCAD's command line
        /// </summary>
        /// <param name="N"></param>
        protected Transformation AutocadECS(double[] N)
        {
            double[] Ax, Ay, Ox, Oy;

            double[] O = new double[3];

            Ax = new double[3];
            Ay = new double[3];
            Ox = new double[3];
            Oy = new double[3];

            Ax[1] = 1.0;
            Ay[2] = 1.0;

            // With a normal close to the world Z axis (x and y both under 1/64), the world Y axis
            // is crossed with N; otherwise world Z is, which keeps the cross product away from
            // zero length.
            if ((Math.Abs(N[0]) < (1.0 / 64.0)) && (Math.Abs(N[1]) < (1.0 / 64.0)))
            {
                Ox = Vector.Cross(Ax, N);
            }
            else
            {
                Ox = Vector.Cross(Ay, N);
            }

            Vector.Normalize(ref Ox);
            // Oy completes the plane axes perpendicular to N and Ox; normalising afterwards keeps
            // it unit length even when N is not.
            Oy = Vector.Cross(N, Ox);
            Vector.Normalize(ref Oy);

            // O stays at zero, so this transformation only reorients and adds no translation.
            return new Transformation(O, Ox, Oy);

        }
    }

    /// <summary>
    /// circle representation based on Arc
    /// </summary>
    [Serializable]
    public class Circle : Arc
    {
        /// <summary>
        /// constructor of a circle with no transformation
        /// </summary>
        /// <param name="xCenter"></param>
        /// <param name="yCenter"></param>
        /// <param name="zCenter"></param>
        /// <param name="radius"></param>
        /// <param name="color"></param>
        public Circle(float xCenter, float yCenter, float zCenter, float radius, Color color) : base(xCenter, yCenter, zCenter,radius, 0f, 360f, (Transformation)null, color) 
        {			
        }

        /// <summary>
        /// constructor of a circle about the origin with no transformation
        /// </summary>
        public Circle(float radius, Color color) : this(0f, 0f, 0f, radius, color)
        {
        }

        /// <summary>
        /// constructor of a circle with passed transformation 
        /// </summary>
        /// <param name="xCenter"></param>
        /// <param name="yCenter"></param>
        /// <param name="zCenter"></param>
        /// <param name="radius"></param>
        /// <param name="t"></param>
        /// <param name="color"></param>
        public Circle(float xCenter, float yCenter, float zCenter, float radius, Transformation t, Color color) : base(xCenter, yCenter, zCenter,radius, 0f, 360f, t, color) 
        {			
        }

        /// <summary>
        /// constructor of a circle with passed transformation given in autocad driven normal 
        /// </summary>
        /// <param name="xCenter"></param>
        /// <param name="yCenter"></param>
        /// <param name="zCenter"></param>
        /// <param name="radius"></param>
        /// <param name="N"></param>
        /// <param name="color"></param>
        public Circle(float xCenter, float yCenter, float zCenter, float radius, double[] N, Color color) : base(xCenter, yCenter, zCenter, radius, 0f, 360f, N, color) 
        {			
        }

        /// <summary>
        /// duplicate for add-on
        /// </summary>
        /// <returns></returns>
        public override EntityStandard Duplicate()
        {
            Transformation tNew;
            tNew = t != null ? t.Duplicate() : null;

            // Rebuilding as Circle keeps the copy's type and its fixed 0 to 360 degree span.
            return (EntityStandard)new Circle(xCenter, yCenter, zCenter, radius, tNew, color);
        }
    }
}
