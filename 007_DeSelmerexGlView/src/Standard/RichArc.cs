/*
 * Draws an arc in the z = 0 plane with its own line width and 16-bit stipple pattern, using the
 * vertices held by the Arc base class.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace De.Selmerex.GlView.Standard
{
    /// <summary>
    /// Arc specified by Radius and Start- und Endangle
    /// </summary>
    [Serializable]
    class RichArc : Arc
    {
        protected float weight;
        protected ushort pattern;


        #region Constructors
        ///<summary>
        /// Constructor for dwg import
        ///</summary>
        public RichArc(float xCenter, float yCenter, float radius,
                  float startAngle, float endAngle,
                  float weight, ushort pattern,
                  Color color)
            : base(xCenter, yCenter, 0, radius, startAngle, endAngle, (Geometry.Transformation)null, color)
        {
			this . weight = weight;
            this.pattern = pattern;
        }

        ///<summary>
        /// Constructor for dwg import 2
        ///</summary>
        public RichArc(float xCenter, float yCenter, float radius,
                  float startAngle, float endAngle,
                  float weight, 
                  Color color)
            : base(xCenter, yCenter, 0, radius, startAngle, endAngle, (Geometry.Transformation)null, color)
        {
            this . weight = weight;
            // 0xFFFF sets all 16 stipple bits, which draws a solid line.
            pattern = 0xFFFF;
        }

        #endregion Constructors


        
        [Category("Attributes")]
        public float Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        
        [Category("Attributes")]
        public ushort Pattern
        {
            get { return pattern; }
            set { pattern = value; }
        }


        public override void Draw()
        {
            SetOpenGLColor();

            // Lighting is turned off so the line keeps its flat color; it is not switched back on
            // here.
            gl.Disable(OpenGL.GL_LIGHTING);
            gl.LineWidth(weight);
            // Factor 3 stretches each pattern bit over three pixels.
            gl.LineStipple(3, pattern);
            gl.Enable(OpenGL.GL_LINE_STIPPLE);
            gl.Begin(OpenGL.GL_LINE_STRIP);

            // One connected strip runs through every row of the inherited vertex array.
            for (int i = 0; i < vertices.GetLength(0); i++)
            {
                gl.Vertex3f(vertices[i, 0], vertices[i, 1], vertices[i, 2]);
            }

            gl.End();

            // Width and stipple are reset afterwards so that later entities are not drawn with
            // this arc's settings.
            gl.LineWidth(1);
            gl.Disable(OpenGL.GL_LINE_STIPPLE);
        }

        
    }
}
