using System;
using System.Drawing;

namespace De.Selmerex.GlView.Standard
{
	/// <summary>
	/// Something drawable in the scene: its points (vertices, one row x, y, z each), where they
	/// appear on the screen (vertices2D, filled when projected), its colour and name. The drawing
	/// methods draw the points as a connected line; faces, arcs and points draw themselves.
	/// </summary>
	[Serializable]
	public class Entity
	{
		protected float[,] vertices;
		protected float[,] vertices2D;
		protected Color color = Color.Black;
		protected string name;

		public Entity()
		{
		}

		public Entity(Color aColor)
		{
			color = aColor;
		}

		[System.ComponentModel.Browsable(false)]
		public float[,] Vertices
		{
			get { return vertices; }
		}

		public Color Color
		{
			get { return color; }
			set { color = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public virtual void SetOpenGLColor()
		{
			gl.Color4ub(color.R, color.G, color.B, color.A);
		}

		public virtual void Draw()
		{
			SetOpenGLColor();
			DrawLineStrip();
		}

		public virtual void DrawWireframe()
		{
			SetOpenGLColor();
			DrawLineStrip();
		}

		/// <summary>
		/// Edges belong to faces; a line has none besides itself, which Draw has drawn.
		/// </summary>
		public virtual void DrawEdges()
		{
		}

		/// <summary>
		/// Draws each vertex as a point in the current point size.
		/// </summary>
		public virtual void DrawNodes()
		{
			if (vertices == null)
			{
				return;
			}
			SetOpenGLColor();
			gl.Begin(OpenGL.GL_POINTS);
			for (int i = 0; i < vertices.GetLength(0); i++)
			{
				gl.Vertex3f(vertices[i, 0], vertices[i, 1], vertices[i, 2]);
			}
			gl.End();
		}

		/// <summary>
		/// Emits the normal as two vertices inside the caller's GL_LINES block; an entity without
		/// a surface has none and emits nothing.
		/// </summary>
		public virtual void DrawNormal()
		{
		}

		/// <summary>
		/// Turns the entity's front side to the back; only faces have one.
		/// </summary>
		public virtual void FlipNormal()
		{
		}

		/// <summary>
		/// Loads the entity's texture under the names the control generated; only textured faces
		/// have one.
		/// </summary>
		public virtual void LoadTexture(uint[] aTextureNames)
		{
		}

		/// <summary>
		/// Widens the box passed in by the entity's vertices (seed the minima high and the maxima
		/// low for one entity, or pass an earlier box to grow a union).
		/// </summary>
		public virtual void BoundingBox(ref float xMin, ref float yMin, ref float zMin, ref float xMax, ref float yMax, ref float zMax)
		{
			if (vertices == null)
			{
				return;
			}
			for (int i = 0; i < vertices.GetLength(0); i++)
			{
				xMin = Math.Min(xMin, vertices[i, 0]);
				yMin = Math.Min(yMin, vertices[i, 1]);
				zMin = Math.Min(zMin, vertices[i, 2]);
				xMax = Math.Max(xMax, vertices[i, 0]);
				yMax = Math.Max(yMax, vertices[i, 1]);
				zMax = Math.Max(zMax, vertices[i, 2]);
			}
		}

		private void DrawLineStrip()
		{
			if (vertices == null)
			{
				return;
			}
			gl.Begin(OpenGL.GL_LINE_STRIP);
			for (int i = 0; i < vertices.GetLength(0); i++)
			{
				gl.Vertex3f(vertices[i, 0], vertices[i, 1], vertices[i, 2]);
			}
			gl.End();
		}
	}

	/// <summary>
	/// A straight line between two points; it draws with Entity's line drawing.
	/// </summary>
	[Serializable]
	public class Line : EntityProfessional
	{
		public Line()
		{
			vertices = new float[2, 3];
			vertices2D = new float[2, 2];
		}

		public Line(float x1, float y1, float z1, float x2, float y2, float z2, Color color) : base(color)
		{
			vertices = new float[,] { { x1, y1, z1 }, { x2, y2, z2 } };
			vertices2D = new float[2, 2];
		}

		public Line(float[] p1, float[] p2, Color color) : this(p1[0], p1[1], p1[2], p2[0], p2[1], p2[2], color)
		{
		}
	}

	/// <summary>
	/// A single point in space, drawn as a dot.
	/// </summary>
	[Serializable]
	public class Point : EntityProfessional
	{
		public Point(float x, float y, float z, Color color) : base(color)
		{
			vertices = new float[,] { { x, y, z } };
			vertices2D = new float[1, 2];
		}

		public override void Draw()
		{
			SetOpenGLColor();
			gl.Begin(OpenGL.GL_POINTS);
			gl.Vertex3f(vertices[0, 0], vertices[0, 1], vertices[0, 2]);
			gl.End();
		}
	}
}
