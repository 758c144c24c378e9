/*
 * Draws four-vertex faces in the OpenGL view and writes them as binary STL. QuadFace keeps a unit
 * normal computed from its first three vertices and changes how it draws by Name. A "workpiece" is
 * a translucent lit face; a "workarea" is a slab with a floor at -workareaZ and four shaded side
 * walls, whose depth and texture repeats come from updateTexture. updateTexture generates GL
 * texture names and loads the work-area texture and an optional logo, so it needs a current GL
 * context. QuadFaceWithTexture replaces Draw with one bound texture mapped through the Texture
 * corner coordinates.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using gl = OpenGL.gl;

namespace De.Selmerex.GlView
{
	using De.Selmerex.GlView.Geometry;
	using De.Selmerex.GlView.Standard;
	namespace Standard
	{
		[Serializable()]
		public class QuadFace: EntityProfessional
		{
			/// <summary>
			/// Unit vector set by UpdateNormal. FlipNormal negates it together with the winding.
			/// </summary>
			protected float[] normal;
			/// <summary>
			/// Holds 64 names from gl.GenTextures; the textures with ids 4 and 5 use slots 4 and 5.
			/// </summary>
			protected uint[] textureNames;
			protected Texture logoTexture;
			protected Texture workAreaTexture;
			/// <summary>
			/// Repeat counts of the texture along the walls on edges 0-1 and 2-3 (texWidth1) and on
			/// edges 1-2 and 3-0 (texWidth2). They are set only when a logo loads and stay 0
			/// otherwise.
			/// </summary>
			public int texWidth1;
			public int texWidth2;
			public int texHeight;
			/// <summary>
			/// These are alpha bytes. Under the SRC_ALPHA blending in Draw, 200 makes the workpiece
			/// about 78% opaque, and 255 keeps the work area opaque.
			/// </summary>
			public byte blendingValuePiece=200;
			public byte blendingValueArea=255;
			/// <summary>
			/// The work-area floor is drawn at -workareaZ. The value stays 10 unless a logo load
			/// recomputes it.
			/// </summary>
			public float workareaZ=10.0f;
    
			/// <summary>
			/// Leaves vertices and normal null; Duplicate assigns them right after.
			/// </summary>
			public QuadFace()
			{
				vertices2D=new float[4, 2];
			}

			public QuadFace(float p1x, float p1y, float p1z,
                               float p2x, float p2y, float p2z,
                               float p3x, float p3y, float p3z,
                               float p4x, float p4y, float p4z,
                               Color color): base(color)
			{
				vertices=new float[4, 3];	vertices2D=new float[4, 2];
				vertices[0, 0]=p1x;		vertices[0, 1]=p1y;		vertices[0, 2]=p1z;
				vertices[1, 0]=p2x;		vertices[1, 1]=p2y;		vertices[1, 2]=p2z;
				vertices[2, 0]=p3x;		vertices[2, 1]=p3y;		vertices[2, 2]=p3z;
				vertices[3, 0]=p4x;		vertices[3, 1]=p4y;		vertices[3, 2]=p4z;

				UpdateNormal();
			}

			public QuadFace(float p1x, float p1y, float p1z,
                               float p2x, float p2y, float p2z,
                               float p3x, float p3y, float p3z,
                               float p4x, float p4y, float p4z,
                               Color color, bool workarea): base(color)
			{
				vertices=new float[4, 3];	vertices2D=new float[4, 2];
				vertices[0, 0]=p1x;		vertices[0, 1]=p1y;		vertices[0, 2]=p1z;
				vertices[1, 0]=p2x;		vertices[1, 1]=p2y;		vertices[1, 2]=p2z;
				vertices[2, 0]=p3x;		vertices[2, 1]=p3y;		vertices[2, 2]=p3z;
				vertices[3, 0]=p4x;		vertices[3, 1]=p4y;		vertices[3, 2]=p4z;

				// updateTexture generates texture names, so a current GL context is needed here.
				// With no logo, workareaZ stays 10 and the repeat counts stay 0.
				if (workarea)
				{
					updateTexture(null);
				}

				UpdateNormal();
			}

			/// <summary>
			/// The work-area texture loads outside the try, so a failure there reaches the caller.
			/// Only a logo failure is caught and shown in a message box, which leaves workareaZ and
			/// the repeat counts at their earlier values.
			/// </summary>
			public void updateTexture(string filename)
			{
				if (filename!=null)
				{
					logoTexture=new Texture(5, filename, Texture.sourceType.Disk);
				}
				
				workAreaTexture=new Texture(4, "Textures.metal1.tif", Texture.sourceType.Resources);

				textureNames=new uint[64];
				gl.GenTextures(64, textureNames);

				workAreaTexture.Load(textureNames, gl.LINEAR);
				if (logoTexture!=null)
				{
					try
					{
						Size size=logoTexture.Load(textureNames, gl.LINEAR);
						// Depth is 5% of the summed extents of edge 0-1 in x and edge 1-2 in y.
						// Each repeat count is an extent divided by the logo size, truncated and
						// raised to at least 1. Example: extents 200 and 100 give workareaZ 15,
						// and a 64×64 logo gives texWidth1 3, texWidth2 1, and texHeight 0 raised
						// to 1.
						workareaZ=Math.Abs(vertices[1, 0]-vertices[0, 0]+(vertices[2, 1]-vertices[1, 1]))*0.05f;
						texWidth1=(int) ((vertices[1, 0]-vertices[0, 0])/size.Width);
						texWidth2=(int) ((vertices[2, 1]-vertices[1, 1])/size.Width);
						texHeight=(int) (workareaZ/size.Height);
						if (texWidth1<1) texWidth1=1;
						if (texWidth2<1) texWidth2=1;
						if (texHeight<1) texHeight=1;
					}
					catch (Exception e)
					{
						MessageBox.Show(e.Message, "GlView", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}

			protected void UpdateNormal()
			{
				// Only vertices 0, 1 and 2 feed the normal, so the fourth vertex is assumed to lie
				// in their plane.
				float[] a={vertices[0, 0], vertices[0, 1], vertices[0, 2]};
				float[] b={vertices[1, 0], vertices[1, 1], vertices[1, 2]};
				float[] c={vertices[2, 0], vertices[2, 1], vertices[2, 2]};
				normal=Vector.Normal(a, b, c);
				Vector.Normalize(ref normal);
			}

			[System.ComponentModel.Browsable(false)]
			public float[] Normal
			{
				get {return normal;}
				set {normal=value;}
			}

			public override void Draw()
			{
				// This blend function lets the alpha bytes take effect. For any Name other than
				// the two checked below, neither branch runs, and color and lighting stay as the
				// caller left them.
				gl.Enable(gl.DEPTH_TEST);
				gl.Enable(gl.BLEND);
				gl.BlendFunc(gl.SRC_ALPHA, gl.ONE_MINUS_SRC_ALPHA);
				gl.LineWidth(1);
				if (Name=="workpiece")
				{
					gl.Enable(gl.LIGHTING);
					gl.Color4ub(color.R, color.G, color.B, blendingValuePiece);
					gl.Normal3fv(normal);
				}
				else if (Name=="workarea")
				{
					// Draws a white floor quad at -workareaZ beneath the face, without lighting.
					gl.Disable(gl.LIGHTING);
					gl.Color4ub(255, 255, 255, blendingValueArea);

					gl.Begin(gl.QUADS);
					gl.Vertex3f(vertices[0, 0], vertices[0, 1], -workareaZ);
					gl.Vertex3f(vertices[1, 0], vertices[1, 1], -workareaZ);
					gl.Vertex3f(vertices[2, 0], vertices[2, 1], -workareaZ);
					gl.Vertex3f(vertices[3, 0], vertices[3, 1], -workareaZ);
					gl.End();
				}

				if (Name=="workarea")
				{
					gl.Disable(gl.LIGHTING);
				}
				
				// quad
				gl.Begin(gl.QUADS);
				// Texture coordinates run from 0 to 3, so a repeating bound texture would tile
				// 3×3. Draw binds no texture itself, so they matter only if the caller enabled
				// texturing.
				gl.TexCoord2f(0.0f, 0.0f); gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
				gl.TexCoord2f(3.0f, 0.0f); gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
				gl.TexCoord2f(3.0f, 3.0f); gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
				gl.TexCoord2f(0.0f, 3.0f); gl.Vertex3f(vertices[3, 0], vertices[3, 1], vertices[3, 2]);
				gl.End();

				gl.Begin(gl.LINE_STRIP);
				for (int i=0; i<4; ++i)
				{
					gl.Vertex3f(vertices[i, 0], vertices[i, 1], vertices[i, 2]);
				}

				gl.End();

				if (Name=="workarea")
				{
					gl.Disable(gl.LIGHTING);
					gl.Color4ub(225, 225, 225, blendingValueArea);

					// Four side walls join each top edge to the floor. Shades 225 and 205
					// alternate so neighboring walls stay distinct without lighting. Along each
					// edge, s runs up to texWidth1 or texWidth2 while t spans 0 to 1.
					gl.Begin(gl.QUADS);
					gl.TexCoord2f(0.0f, 0.0f); gl.Vertex3f(vertices[0, 0], vertices[0, 1], -workareaZ);
					gl.TexCoord2f(texWidth1, 0.0f); gl.Vertex3f(vertices[1, 0], vertices[1, 1], -workareaZ);
					gl.TexCoord2f(texWidth1, 1); gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
					gl.TexCoord2f(0.0f, 1); gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
					gl.End();

					gl.Color4ub(205, 205, 205, blendingValueArea);
					gl.Begin(gl.QUADS);
					gl.TexCoord2f(0.0f, 0.0f); gl.Vertex3f(vertices[1, 0], vertices[1, 1], -workareaZ);
					gl.TexCoord2f(texWidth2, 0.0f); gl.Vertex3f(vertices[2, 0], vertices[2, 1], -workareaZ);
					gl.TexCoord2f(texWidth2, 1); gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[1, 2]);
					gl.TexCoord2f(0.0f, 1); gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[0, 2]);
					gl.End();

					gl.Color4ub(225, 225, 225, blendingValueArea);
					gl.Begin(gl.QUADS);
					gl.TexCoord2f(0.0f, 0.0f); gl.Vertex3f(vertices[2, 0], vertices[2, 1], -workareaZ);
					gl.TexCoord2f(texWidth1, 0.0f); gl.Vertex3f(vertices[3, 0], vertices[3, 1], -workareaZ);
					gl.TexCoord2f(texWidth1, 1); gl.Vertex3f(vertices[3, 0], vertices[3, 1], vertices[1, 2]);
					gl.TexCoord2f(0.0f, 1); gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[0, 2]);
					gl.End();

					gl.Color4ub(205, 205, 205, blendingValueArea);
					gl.Begin(gl.QUADS);
					gl.TexCoord2f(0.0f, 0.0f); gl.Vertex3f(vertices[3, 0], vertices[3, 1], -workareaZ);
					gl.TexCoord2f(texWidth2, 0.0f); gl.Vertex3f(vertices[0, 0], vertices[0, 1], -workareaZ);
					gl.TexCoord2f(texWidth2, 1); gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[1, 2]);
					gl.TexCoord2f(0.0f, 1); gl.Vertex3f(vertices[3, 0], vertices[3, 1], vertices[0, 2]);
					gl.End();
				}
			}

			public override void DrawEdges()
			{
				// SetOpenGLColor applies the selection highlight. Whether the quad appears filled
				// or as lines depends on the polygon mode the caller set.
				SetOpenGLColor();
				gl.Begin(gl.QUADS);
				gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
				gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
				gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
				gl.Vertex3f(vertices[3, 0], vertices[3, 1], vertices[3, 2]);
				gl.End();
			}

			public override void DrawWireframe()
			{
				SetOpenGLColor();
				gl.Begin(gl.QUADS);
				gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
				gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
				gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
				gl.Vertex3f(vertices[3, 0], vertices[3, 1], vertices[3, 2]);
				gl.End();
			}

			public override void DrawForShadow()
			{
				// Emits two triangles, 0-1-2 and 0-2-3, without gl.Begin, so the caller must
				// already have opened a triangle batch.
				gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
				gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
				gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);

				gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
				gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
				gl.Vertex3f(vertices[3, 0], vertices[3, 1], vertices[3, 2]);
			}

			public override void DrawNormal()
			{
				// Emits a segment from vertex 0 along the unit normal, one unit long; the caller
				// supplies gl.Begin and gl.End.
				gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
				gl.Vertex3f(vertices[0, 0]+normal[0], vertices[0, 1]+normal[1], vertices[0, 2]+normal[2]);
			}

			public override void FlipNormal()
			{
				normal[0]=-normal[0];
				normal[1]=-normal[1];
				normal[2]=-normal[2];
				// Swapping vertices 1 and 3 turns the order 0,1,2,3 into 0,3,2,1, reversing the
				// winding to match the negated normal.
				float a, b, c;
				a=vertices[1, 0];
				b=vertices[1, 1];
				c=vertices[1, 2];
				vertices[1, 0]=vertices[3, 0];
				vertices[1, 1]=vertices[3, 1];
				vertices[1, 2]=vertices[3, 2];
				vertices[3, 0]=a;
				vertices[3, 1]=b;
				vertices[3, 2]=c;
			}

			public override void DrawForSelection(Color indexMappedColor)
			{
				gl.Color3ub(indexMappedColor.R, indexMappedColor.G, indexMappedColor.B);
				gl.Begin(gl.QUADS);
				gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
				gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
				gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
				gl.Vertex3f(vertices[3, 0], vertices[3, 1], vertices[3, 2]);
				gl.End();
			}

			/// <summary>
			/// Copies only vertices, normal and color. The copy's textures, repeat counts, blending
			/// values and workareaZ keep their defaults, and vertices2D is a fresh 4×2 array.
			/// </summary>
			public override EntityStandard Duplicate()
			{
				QuadFace node=new QuadFace();
				node.vertices=(float[,]) vertices.Clone();
				node.normal=(float[]) normal.Clone();
				node.color=color;
				return node;
			}

			public override int NumberOfTriangles()
			{
				return 2;
			}

			/// <summary>
			/// Writes two 50-byte binary STL facets, 0-1-2 and 0-2-3, matching the count of 2 from
			/// NumberOfTriangles. BinaryWriter writes little-endian floats, as the format requires.
			/// The normal is copied before normalizing, so the stored field is left unchanged.
			/// </summary>
			public override void WriteBinarySTL(System.IO.BinaryWriter bw)
			{
				float[] n=new float[3];
				normal.CopyTo(n, 0);
				Vector.Normalize(ref n);

				// write the coordinates of the normal vector to file
				bw.Write(n[0]);
				bw.Write(n[1]);
				bw.Write(n[2]);

				// write the vertices to file
				bw.Write(vertices[0, 0]);
				bw.Write(vertices[0, 1]);
				bw.Write(vertices[0, 2]);

				bw.Write(vertices[1, 0]);
				bw.Write(vertices[1, 1]);
				bw.Write(vertices[1, 2]);

				bw.Write(vertices[2, 0]);
				bw.Write(vertices[2, 1]);
				bw.Write(vertices[2, 2]);

				// write the 2 attribute bytes: 5 bits each for blue, green and red, red in the lowest bits
				short spare=0;
				// Integer division scales each channel to 0..31. Example: R 255, G 128, B 0 gives
				// 31, 15 and 0, so spare is (15<<5)+31 = 511. The largest result, 32767, still
				// fits in a short.
				spare=(short) (((color.B*31/255)<<10) + ((color.G*31/255)<<5) + ((color.R*31/255)));
				bw.Write(spare);

				bw.Write(n[0]);
				bw.Write(n[1]);
				bw.Write(n[2]);

				bw.Write(vertices[0, 0]);
				bw.Write(vertices[0, 1]);
				bw.Write(vertices[0, 2]);

				bw.Write(vertices[2, 0]);
				bw.Write(vertices[2, 1]);
				bw.Write(vertices[2, 2]);

				bw.Write(vertices[3, 0]);
				bw.Write(vertices[3, 1]);
				bw.Write(vertices[3, 2]);

				bw.Write(spare);
			}
		}

		[Serializable()]
		class QuadFaceWithTexture: QuadFace
		{
			/// <summary>
			/// Not serialized, so a deserialized face has a null texture and Draw falls back to
			/// QuadFace.Draw.
			/// </summary>
			[NonSerialized()] private Texture texture;

			public QuadFaceWithTexture()
			{
			}

			public QuadFaceWithTexture(float p1x, float p1y, float p1z,
                               float p2x, float p2y, float p2z,
                               float p3x, float p3y, float p3z,
                               float p4x, float p4y, float p4z,
                               Color color, int textureID, string textureFile)
                :base(p1x, p1y, p1z, p2x, p2y, p2z, p3x, p3y, p3z, p4x, p4y, p4z, color)
			{
				// Always loads from embedded resources. textureID later selects the slot in the
				// names array passed to LoadTexture.
				texture=new Texture(textureID, textureFile, Texture.sourceType.Resources);
			}

			/// <summary>
			/// Must run before Draw so texture.Name holds a generated name; until then Name is 0.
			/// </summary>
			public override void LoadTexture(uint[] textureNames)
			{
				if (texture!=null)
				{
					texture.Load(textureNames, gl.LINEAR);
				}
			}

			/// <summary>
			/// Stores the caller's array references rather than copies, so later edits to those
			/// arrays change the drawn coordinates. Throws NullReferenceException when texture is
			/// null.
			/// </summary>
			public void SetTextureCoords(float[] bottomLeft, float[] bottomRight, float[] topRight, float[] topLeft)
			{
				texture.bottomLeft=bottomLeft;
				texture.bottomRight=bottomRight;
				texture.topRight=topRight;
				texture.topLeft=topLeft;
			}

			public override void Draw()
			{
				// An unselected textured face uses white so its entity color does not tint the
				// texture in the default modulate mode. A selected face goes through
				// SetOpenGLColor so the highlight shows.
				if (!selected && texture!=null)
				{
					gl.Color3ub(255, 255, 255);
				}
				else
				{
					SetOpenGLColor();
				}

				if (texture!=null)
				{
					gl.Enable(gl.TEXTURE_2D);
					gl.BindTexture(gl.TEXTURE_2D, texture.Name);
					
					gl.Begin(gl.QUADS);
					gl.Normal3fv(normal);

					// Vertices 0 to 3 take the bottomLeft, bottomRight, topRight and topLeft
					// corners, in that order.
					gl.TexCoord2fv(texture.bottomLeft); gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
					gl.TexCoord2fv(texture.bottomRight); gl.Vertex3f(vertices[1, 0], vertices[1, 1], vertices[1, 2]);
					gl.TexCoord2fv(texture.topRight); gl.Vertex3f(vertices[2, 0], vertices[2, 1], vertices[2, 2]);
					gl.TexCoord2fv(texture.topLeft); gl.Vertex3f(vertices[3, 0], vertices[3, 1], vertices[3, 2]);
					
					gl.End();
					
					gl.Disable(gl.TEXTURE_2D);
				}
				else
				{
					base.Draw();
				}
			}

			public override EntityStandard Duplicate()
			{
				QuadFaceWithTexture node=new QuadFaceWithTexture();
				node.vertices=(float[,]) vertices.Clone();
				node.normal=(float[]) normal.Clone();
				node.color=color;
				// The copy shares the same Texture object, so calling SetTextureCoords on either
				// face changes both.
				node.texture=texture;
				return node;
			}
		}
	}
}
