/*
 * Draws a single line segment with its own width and stipple pattern, both for normal rendering
 * and for a pass in a supplied color, and can copy itself. The 2D constructor places both points
 * at z = 0 and makes the pattern solid.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace De.Selmerex.GlView.Standard
{
    /// <summary>
    /// Summary description for Line.
    /// </summary>
    [Serializable]
    internal class RichLine : Line
    {
        protected float weight;
        protected ushort pattern;

        #region Constructors
        ///<summary>
        /// 2D Constructor for dwg import
        ///</summary> 
        public RichLine()
            : base()
        {
        }

        ///<summary>
        /// 2D Constructor for dwg import
        ///</summary> 
        public RichLine(float x1, float y1, float x2, float y2,
                        float weight,
                        Color color)
            : base(x1, y1, 0f, x2, y2, 0f, color)
        {
            this.weight = weight;
            // All 16 bits set gives a solid line.
            pattern = 0xFFFF;
        }

        ///<summary>
        /// 3D Constructor for dwg import
        ///</summary>  
        public RichLine(float x1, float y1, float z1,
                    float x2, float y2, float z2,
                    float weight, ushort pattern,
                    Color color)
            : base(x1, y1, z1, x2, y2, z2, color)
        {
            this.weight = weight;
            this.pattern = pattern;
        }

        ///<summary>
        /// 3D Constructor for dwg import
        ///</summary>  
        public RichLine(float[] p1, float[] p2,
                    float weight, ushort pattern,
                    Color color)
            : base(p1, p2, color)
        {
            this.weight = weight;
            this.pattern = pattern;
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

            // Lighting is disabled so the segment keeps its flat color, and it is left disabled.
            gl.Disable(OpenGL.GL_LIGHTING);

            gl.LineWidth(weight);
            // Factor 3 repeats each pattern bit over three pixels.
            gl.LineStipple(3, pattern);
            gl.Enable(OpenGL.GL_LINE_STIPPLE);

            gl.Begin(OpenGL.GL_LINES);

            gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
            gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);

            gl.End();

            // Width and stipple are restored so they do not carry over to the next entity drawn.
            gl.LineWidth(1.0f);
            gl.Disable(OpenGL.GL_LINE_STIPPLE);
        }

        /// <summary>
        /// Draws the same segment with the same width and stipple as Draw, but in the given color;
        /// it does not call SetOpenGLColor or change lighting. Unlike Draw, it leaves the line
        /// width as set.
        /// </summary>
        public override void DrawForSelection(Color  indexMappedColor)
        {
            gl.Color3ub(indexMappedColor.R, indexMappedColor.G, indexMappedColor.B);
            gl.LineWidth(weight);
            gl.LineStipple(3, pattern);
            gl.Enable(OpenGL.GL_LINE_STIPPLE);

            gl.Begin(OpenGL.GL_LINES);

            gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
            gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);

            gl.End();

            gl.Disable(OpenGL.GL_LINE_STIPPLE);
        }

        public override Standard.EntityStandard Duplicate()
        {
            RichLine line = new RichLine();

            // The copy gets its own vertex array, so moving it does not move the original; Color
            // is a struct and is copied by value.
            line.vertices = (float[,])vertices.Clone();
            line.weight = weight;
            line.pattern = pattern;
            line.color = color;

            return line;
        }

    }
}
