/*
 * Represents one flat triangle with a stored face normal, draws it for shading, selection, shadow
 * and batched passes, and writes it as a binary STL facet. The normal is either computed from the
 * three vertices and normalized or taken as given. FlipNormal negates it and swaps two vertices,
 * so winding and normal change together. DrawNormal, DrawForShadow and QuickDraw emit only
 * vertices and expect the caller to have opened the GL primitive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using De.Selmerex.GlView.Geometry;





namespace De.Selmerex.GlView.Standard
{

    [Serializable]
    public class TriangularFace : EntityProfessional
    {



        protected float[] normal;

 
        /// <summary>
        /// Leaves vertices and normal unset; Duplicate assigns both right after.
        /// </summary>
        public TriangularFace()
        {
            vertices2D = new float[3, 2];
        }

        public TriangularFace(float p1x, float p1y, float p1z, float p2x, float p2y, float p2z, float p3x, float p3y, float p3z, Color color)
            : base(color)
        {
            vertices = new float[3, 3];
            vertices2D = new float[3, 2];
            
            vertices[0, 0] = p1x;
            vertices[0, 1] = p1y;
            vertices[0, 2] = p1z;
            vertices[1, 0] = p2x;
            vertices[1, 1] = p2y;
            vertices[1, 2] = p2z;
            vertices[2, 0] = p3x;
            vertices[2, 1] = p3y;
            vertices[2, 2] = p3z;

            // The normal is computed only here, so later changes to vertices need another
            // UpdateNormal call.
            UpdateNormal();
        }

        public TriangularFace(float[] p1, float[] p2, float[] p3, Color color)
            : base(color)
        {
            vertices = new float[3, 3];
            vertices2D = new float[3, 2];

            vertices[0, 0] = p1[0];
            vertices[0, 1] = p1[1];
            vertices[0, 2] = p1[2];

            vertices[1, 0] = p2[0];
            vertices[1, 1] = p2[1];
            vertices[1, 2] = p2[2];

            vertices[2, 0] = p3[0];
            vertices[2, 1] = p3[1];
            vertices[2, 2] = p3[2];

            UpdateNormal();  
        }

        public TriangularFace(float[] n, float[] p1, float[] p2, float[] p3, Color color)
            : base(color)
        {
            vertices = new float[3, 3];
            vertices2D = new float[3, 2];

            vertices[0, 0] = p1[0];
            vertices[0, 1] = p1[1];
            vertices[0, 2] = p1[2];

            vertices[1, 0] = p2[0];
            vertices[1, 1] = p2[1];
            vertices[1, 2] = p2[2];

            vertices[2, 0] = p3[0];
            vertices[2, 1] = p3[1];
            vertices[2, 2] = p3[2];

            // The given array is stored as is, neither copied nor normalized, so the caller's
            // array and this face share it.
            normal = n;
        }

        public void UpdateNormal()
        {
            normal = Vector.Normal(
                new float[] { vertices[0, 0], vertices[0, 1], vertices[0, 2] },
                new float[] { vertices[1, 0], vertices[1, 1], vertices[1, 2] },
                new float[] { vertices[2, 0], vertices[2, 1], vertices[2, 2] });

            // Normalized in place to unit length.
            Vector.Normalize(ref normal );

        }

        [Browsable(false)]
        public float[] Normal
        {
            get { return normal; }
            set { normal = value; }
        }



        public override void Draw()
        {
            SetOpenGLColor();
            gl.Enable(OpenGL.GL_LIGHTING);

            gl.Begin(OpenGL.GL_TRIANGLES);

            // One normal before the three vertices gives the whole triangle flat shading.
            gl.Normal3fv(normal);
            gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
            gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
            gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);

            gl.End();
        }

        /// <summary>
        /// Emits a segment from the first vertex along the normal, as long as the normal itself.
        /// There is no Begin/End, so the caller must have a line primitive open.
        /// </summary>
        public override void DrawNormal()
        {
            gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
            gl.Vertex3f(vertices[0, 0] + normal[0], vertices[0, 1] + normal[1], vertices[0, 2] + normal[2]);
        }

        /// <summary>
        /// Negating the normal alone would leave the vertex order facing the old way, so vertices 1
        /// and 2 are swapped as well to reverse the winding. Example: order A, B, C becomes A, C,
        /// B.
        /// </summary>
        public override void FlipNormal()
        {
            normal[0] = -normal[0];
            normal[1] = -normal[1];
            normal[2] = -normal[2];

            float[] temp = new float[3];
            temp[0] = vertices[1, 0];
            temp[1] = vertices[1, 1];
            temp[2] = vertices[1, 2];

            vertices[1, 0] = vertices[2, 0];
            vertices[1, 1] = vertices[2, 1];
            vertices[1, 2] = vertices[2, 2];

            vertices[2, 0] = temp[0];
            vertices[2, 1] = temp[1];
            vertices[2, 2] = temp[2];
        }

        /// <summary>
        /// Sends the same triangle as Draw, but without a normal and without touching lighting; how
        /// it looks depends on GL state the caller has set.
        /// </summary>
        public override void DrawEdges()
        {
            SetOpenGLColor();
            gl.Begin(OpenGL.GL_TRIANGLES);
            gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
            gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
            gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
            gl.End();
        }

        public override void DrawWireframe()
        {
            SetOpenGLColor();
            gl.Begin(OpenGL.GL_TRIANGLES);
            gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
            gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
            gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
            gl.End();
        }

        /// <summary>
        /// Alpha is fixed at 255. Only the color and the vertices are emitted, so a primitive
        /// opened by the caller is required.
        /// </summary>
        public override void DrawForShadow()
        {
            gl.Color4ub(Color.R, Color.G, Color.B, 255);
            gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
            gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
            gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
        }

        /// <summary>
        /// For use inside a primitive the caller has opened; it sets only the normal and the
        /// vertices and leaves color and lighting to the caller.
        /// </summary>
        public void QuickDraw()
        {
            gl.Normal3fv(normal);
            gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
            gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
            gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
        }

        public override void DrawForSelection(Color indexMappedColor)
        {
            gl.Color3ub(indexMappedColor.R, indexMappedColor.G, indexMappedColor.B);
            gl.Begin(OpenGL.GL_TRIANGLES);
            gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
            gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
            gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
            gl.End();
        }

        public override EntityStandard  Duplicate()
        {
            TriangularFace triFace = new TriangularFace();

            triFace.vertices =(float[,])vertices.Clone();
            // normal must be set before Duplicate, since Clone is called on it.
            triFace.normal = (float[])normal.Clone();
            triFace.color = color;

            return triFace;
        }


        public override  int  NumberOfTriangles()
        {
 	         return 1;
        }




        /// <summary>
        /// Writes one 50-byte binary STL facet: the normal and the three vertices as twelve 32-bit
        /// floats, followed by a 16-bit attribute.
        /// </summary>
        public override void WriteBinarySTL(System.IO.BinaryWriter bw)
        {
            float[] norm = new float[3];
            // A unit copy is written so that the stored normal is not changed by normalizing it.
            normal.CopyTo(norm, 0);
            Vector.Normalize(ref norm);

            bw.Write(norm[0]);
            bw.Write(norm[1]);
            bw.Write(norm[2]);

            bw.Write(vertices[0, 0]);
            bw.Write(vertices[0, 1]);
            bw.Write(vertices[0, 2]);
            bw.Write(vertices[1, 0]);
            bw.Write(vertices[1, 1]);
            bw.Write(vertices[1, 2]);
            bw.Write(vertices[2, 0]);
            bw.Write(vertices[2, 1]);
            bw.Write(vertices[2, 2]);


            short att = 0;
            // Each channel is scaled to 0..31 with integer division and packed as blue in bits
            // 10–14, green in 5–9 and red in 0–4. Example: R 255, G 128, B 0 give 31, 15 and 0, so
            // att = 480 + 31 = 511. The largest result, 32767, fits in a short.
            att = (short)((this.color.B * 31 / 255 << 10) + (this.color.G * 31 / 255 << 5) + (this.color.R * 31 / 255));
            bw.Write(att);

        }


    }
}
