/*
 * Defines selectable, transformable OpenGL entities. EntityStandard adds a selection flag with a
 * shared highlight color, in-place vertex transformation and a screen-space bounding rectangle on
 * top of Entity. EntityProfessional adds empty hooks for shadow, IGES and binary STL output, and
 * Polyline is a line strip filled one vertex at a time. The inherited vertices and vertices2D
 * arrays are the shared state: transforms and AddVertex write vertices, ProjectVerticesOnScreen
 * fills vertices2D from them, and BoundingRect reads the result. SetOpenGLColor switches between
 * the highlight and the normal color, and Polyline's Draw and DrawWireframe call it while
 * DrawForSelection does not.
 */
using System;
using System.Drawing;
using gl = OpenGL.gl;
using De.Selmerex.GlView.Geometry;

namespace De.Selmerex.GlView
{
	using De.Selmerex.GlView.Standard;
	namespace Standard
	{
		[Serializable()]
		public abstract class EntityStandard:Entity
		{
			/// <summary>
			/// Static, so setting SelectedColor changes the highlight for every entity at once.
			/// </summary>
			protected static Color selectedColor=Color.Yellow;
			protected bool selected=false;
			public int ID=0;

			public EntityStandard()
			{
			}

			public EntityStandard(Color color): base(color)
			{
			}

			[System.ComponentModel.Browsable(false)]
			public bool Selected
			{
				get {return selected;}
				set {selected=value;}
			}

			public static Color SelectedColor
			{
				get {return selectedColor;}
				set {selectedColor=value;}
			}

			public virtual void UpdateRefinement(float chordalErr)
			{	
			}

			public override void SetOpenGLColor()
			{
				// ModifierKeys is compared as a whole set, so holding Alt alone shows the normal
				// color even on a selected entity, while Alt with Shift or Ctrl is not equal to
				// Keys.Alt and keeps the highlight. Alpha is forced to 255 and the width to 10 so
				// selected lines stand out.
				if (selected && (System.Windows.Forms.Control.ModifierKeys!=System.Windows.Forms.Keys.Alt))
				{
					gl.Color4ub(selectedColor.R, selectedColor.G, selectedColor.B, 255);
					gl.LineWidth(10);
				}
				else
				{
					base.SetOpenGLColor();
					// OpenGL keeps the line width between calls, so it is reset to 1 here;
					// otherwise a width of 10 from a selected entity would carry over to the next
					// one drawn.
					gl.LineWidth(1);
				}
			}

			public virtual void DrawForSelection(Color indexMappedColor)
			{
			}
			
			public virtual void DrawForSelection(Color indexMappedColor, float transX, float transY, float transZ, float scaleX, float scaleY, float scaleZ)
			{
			}

			public virtual void ChangeColor(Color newColor)
			{
				color=newColor;
			}

			/// <summary>
			/// Returns null in this class, so callers must handle null for subclasses that do not
			/// override it.
			/// </summary>
			public virtual EntityStandard Duplicate()
			{
				return null;
			}

			public virtual void ApplyTransform(Transformation t)
			{
				for (int i=0; i<vertices.GetLength(0); ++i)
				{
					// Apply rewrites each coordinate in place through ref, so vertices2D is stale
					// until the next ProjectVerticesOnScreen.
					t.Apply(ref vertices[i, 0], ref vertices[i, 1], ref vertices[i, 2]);
				}
			}

			/// <summary>
			/// Needs vertices2D to have at least as many rows as vertices. Only the projected X and
			/// Y are kept, and Z is dropped.
			/// </summary>
			protected void ProjectVerticesOnScreen()
			{
				for (int i=0; i<vertices.GetLength(0); ++i)
				{
					float X, Y, Z;
					Labels.TextOnly.Project(vertices[i, 0], vertices[i, 1], vertices[i, 2], out X, out Y, out Z);
					vertices2D[i, 0]=X;
					vertices2D[i, 1]=Y;
				}
			}

			/// <summary>
			/// Only widens the bounds it is given and never resets them, so the caller seeds them
			/// and can pass the same variables for several entities. Example: seeded with
			/// left=bottom=float.MaxValue and right=top=float.MinValue, points projecting to
			/// (10,20) and (30,5) give left 10, right 30, bottom 5 and top 20.
			/// </summary>
			public virtual void BoundingRect(ref float left, ref float bottom, ref float right, ref float top)
			{
				ProjectVerticesOnScreen();
				for (int i=0; i<vertices2D.GetLength(0); ++i)
				{
					if (vertices2D[i, 0]<left) left=vertices2D[i, 0];
					if (vertices2D[i, 0]>right) right=vertices2D[i, 0];
					if (vertices2D[i, 1]<bottom) bottom=vertices2D[i, 1];
					if (vertices2D[i, 1]>top) top=vertices2D[i, 1];
				}
			}
		}
		
		/// <summary>
		/// Its hooks are empty: a subclass that does not override them adds no shadow geometry, no
		/// IGES entities, zero triangles and no STL bytes.
		/// </summary>
		[Serializable()]
		public abstract class EntityProfessional:EntityStandard
		{
			public EntityProfessional()
			{
			}

			public EntityProfessional(Color theColor): base(theColor)
			{
			}

			public virtual void DrawForShadow()
			{
			}

			public virtual void AddIgesEntities(System.Collections.ArrayList igesEntities, ref int index)
			{
			}

			public virtual int NumberOfTriangles()
			{
				return 0;
			}

			public virtual void WriteBinarySTL(System.IO.BinaryWriter bw)
			{
			}
		}
		
		[Serializable()]
		public class Polyline: EntityProfessional
		{
			/// <summary>
			/// numVertices is the fixed capacity. vIndex is the next free slot and is not
			/// serialized, so after deserialization it is 0, Closed reports false and AddVertex
			/// starts again at slot 0.
			/// </summary>
			int numVertices;
			[NonSerialized()] int vIndex;
			float length=0.0f;

			public Polyline()
			{
			}

			/// <summary>
			/// Both arrays are allocated at full capacity. Rows not yet filled stay (0,0,0), and
			/// Draw still emits them because it loops over the whole array.
			/// </summary>
			public Polyline(int numVertices, Color color): base(color)
			{
				this.numVertices=numVertices;
				vertices=new float[numVertices, 3];
				vertices2D=new float[numVertices, 2];
				vIndex=0;
				length=0;
			}

			/// <summary>
			/// Stores v in the next slot and adds the distance from the previous vertex to length.
			/// Only v[0..2] are read, and a call beyond numVertices throws
			/// IndexOutOfRangeException. Example: adding (0,0,0) then (3,4,0) gives length 5.
			/// </summary>
			public void AddVertex(float[] v)
			{
				vertices[vIndex, 0]=v[0];
				vertices[vIndex, 1]=v[1];
				vertices[vIndex, 2]=v[2];

				if (vIndex > 0)
				{
					float[] A={vertices[vIndex-1, 0], vertices[vIndex-1, 1], vertices[vIndex-1, 2]};
					float[] B=v;
					length+=(float) Math.Sqrt((B[0] - A[0]) * (B[0] - A[0]) + (B[1] - A[1]) * (B[1] - A[1]) + (B[2] - A[2]) * (B[2] - A[2]));
				}

				vIndex++;
			}

			public int nVertices
			{
				get {return numVertices;}
			}

			public float Length
			{
				get {return length;}
			}

			public bool Closed
			{
				get 
				{
					bool r=false;
					if (vIndex>0)
					{
						// Compares the last added vertex with the first using exact float
						// equality. With a single vertex both are the same row, so Closed is true.
						r=vertices[vIndex-1, 0]==vertices[0, 0] && vertices[vIndex-1, 1]==vertices[0, 1] && vertices[vIndex-1, 2]==vertices[0, 2];
					}
					return r;
				}
			}

			public override void Draw()
			{
				SetOpenGLColor();
				gl.Disable(gl.LIGHTING);

				gl.Begin(gl.LINE_STRIP);
				for (int j=0; j<vertices.GetLength(0); j++)
				{
					gl.Vertex3f(vertices[j, 0], vertices[j, 1], vertices[j, 2]);
				}

				gl.End();
			}
			public override void DrawWireframe()
			{
				SetOpenGLColor();
				gl.Begin(gl.LINE_STRIP);
				for (int j=0; j<vertices.GetLength(0); j++)
				{
					gl.Vertex3f(vertices[j, 0], vertices[j, 1], vertices[j, 2]);
				}

				gl.End();
			}
			/// <summary>
			/// Uses the given color directly and skips SetOpenGLColor, so the selection highlight
			/// never replaces it.
			/// </summary>
			public override void DrawForSelection(Color indexMappedColor)
			{
				gl.Color3ub(indexMappedColor.R, indexMappedColor.G, indexMappedColor.B);
				gl.Begin(gl.LINE_STRIP);

				for (int j=0; j<vertices.GetLength(0); j++)
				{
					gl.Vertex3f(vertices[j, 0], vertices[j, 1], vertices[j, 2]);
				}

				gl.End();
			}
			/// <summary>
			/// The copy carries over vIndex and length, so its Length and Closed match the
			/// original.
			/// </summary>
			public override EntityStandard Duplicate()
			{
				Polyline node=new Polyline(numVertices, color);
				// Cloning a float array copies its values, so editing the copy's vertices leaves
				// the original unchanged.
				node.vertices=(float[,]) vertices.Clone();
				node.vertices2D=(float[,]) vertices2D.Clone();
				node.vIndex=vIndex;
				node.length=length;
				return node;
			}

			public override void AddIgesEntities(System.Collections.ArrayList igesEntities, ref int index)
			{
			}
		}

	}
}
