using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.GlView.Geometry;
using De.Selmerex.GlView.Standard;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.GlView
{
	/// <summary>
	/// The control of the machine's 3D view: besides the entities (work area, material, bounding
	/// points) it shows the tool path, compiled by GLView into the display lists of layerIDArray
	/// (list 5 holds the up moves), placed by trans/scale; the two tools at their positions; the
	/// origin and the park position with their labels. The model turns about the middle of the
	/// path, or about a point picked on it.
	/// </summary>
	internal class OpenGLControlProfessional : OpenGLControlStandard
	{
		private enum ToolShape { Flat, Round, Pointed }

		/// <summary>The display list of the up moves, shown with showUPs.</summary>
		private const uint C_UpMovesList = 5;

		#region path
		/// <summary>The display lists (uint) of the path's layers.</summary>
		public ArrayList layerIDArray = new ArrayList();
		/// <summary>The display list being compiled.</summary>
		public uint drawlist;
		/// <summary>False while a display list is being compiled: the view is not drawn then.</summary>
		public bool myPaint = true;
		public bool showWorkArea = true, showWorkPiece = true, showUPs = true;
		public float scaleX = 1, scaleY = 1, scaleZ = 1;
		/// <summary>Extent of the path (factors applied, before scale and shift).</summary>
		public float MinX, MinY, MinZ, MaxX, MaxY, MaxZ;
		/// <summary>Middle of the path as shown, the default centre of rotation.</summary>
		public float rotateX, rotateY, rotateZ;
		/// <summary>Shows the picked rotation point.</summary>
		public bool drawRotPtFlag;
		private float[] myRotatePoint = new float[3];
		/// <summary>Top of the material.</summary>
		public float workPieceZ;
		#endregion

		#region tools
		public float millX, millY, millZ, mill2X, mill2Y, mill2Z;
		public double toolRadius = 1.5, tool2Radius = 1.5;
		public double toolHight = 30, tool2Hight = 30;
		public Color toolColor = Color.Silver, tool2Color = Color.Silver;
		public bool showTool2;
		/// <summary>The tool is drawn turning: each drawing turns it a little further.</summary>
		public bool enableRotateTool1, enableRotateTool2;
		private ToolShape myToolShape = ToolShape.Flat, myTool2Shape = ToolShape.Flat;
		private float myApexLength, myApex2Length;
		private float mySpin;
		#endregion

		#region origin and park position
		private bool myShowOrigin, myShowParkPos;
		public float originX, originY, originZ, originRadius = 2;
		public float parkposX, parkposY, parkposZ, parkposRadius = 2;
		public Label originLabel = new Label();
		public Label parkposLabel = new Label();
		#endregion

		/// <summary>Cursor while rotating, and while picking the point to rotate about.</summary>
		public Cursor rotateCursor = Cursors.SizeAll;
		public Cursor rotatePtCursor = Cursors.Cross;

		public OpenGLControlProfessional()
		{
			foreach (Label label in new Label[] { originLabel, parkposLabel })
			{
				label.AutoSize = true;
				label.BackColor = Color.Transparent;
				label.Visible = false;
				Controls.Add(label);
			}
		}

		public PolygonList PolyList
		{
			set { polyList = value; }
		}

		public bool ShowOrigin
		{
			get { return myShowOrigin; }
			set { myShowOrigin = originLabel.Visible = value; Invalidate(); }
		}

		public bool ShowParkPos
		{
			get { return myShowParkPos; }
			set { myShowParkPos = parkposLabel.Visible = value; Invalidate(); }
		}

		#region tool shapes
		public void setToolToFlach()
		{
			myToolShape = ToolShape.Flat;
			Invalidate();
		}

		public void setToolToRund()
		{
			myToolShape = ToolShape.Round;
			Invalidate();
		}

		/// <summary>
		/// A pointed tool whose point is aApexLength long.
		/// </summary>
		public void setToolToSpitz(float aApexLength)
		{
			myToolShape = ToolShape.Pointed;
			myApexLength = aApexLength;
			Invalidate();
		}

		public void setTool2ToFlach()
		{
			myTool2Shape = ToolShape.Flat;
			Invalidate();
		}

		public void setTool2ToRund()
		{
			myTool2Shape = ToolShape.Round;
			Invalidate();
		}

		public void setTool2ToSpitz(float aApexLength)
		{
			myTool2Shape = ToolShape.Pointed;
			myApex2Length = aApexLength;
			Invalidate();
		}
		#endregion

		/// <summary>
		/// Turns the model about the point (x, y, z) of the path, given as in the polygon list;
		/// it is placed as the path is shown.
		/// </summary>
		public void mouse2(float x, float y, float z)
		{
			myRotatePoint[0] = x * xfaktor * scaleX + transX;
			myRotatePoint[1] = y * yfaktor * scaleY + transY;
			myRotatePoint[2] = z * zfaktor * scaleZ + transZ;
			newRotatePoint = true;
			Invalidate();
		}

		/// <summary>
		/// Generates texture names and lets every entity load its texture under them.
		/// </summary>
		public void LoadTextures()
		{
			uint[] textureNames = new uint[64];
			gl.GenTextures(64, textureNames);
			foreach (Entity e in entities)
			{
				e.LoadTexture(textureNames);
			}
		}

		protected override void CenterTheModel()
		{
			if (newRotatePoint)
			{
				gl.Translatef(-myRotatePoint[0] * scaleTo100, -myRotatePoint[1] * scaleTo100, -myRotatePoint[2] * scaleTo100);
			}
			else if (layerIDArray.Count > 0)
			{
				gl.Translatef(-rotateX * scaleTo100, -rotateY * scaleTo100, -rotateZ * scaleTo100);
			}
			else
			{
				base.CenterTheModel();
			}
		}

		/// <summary>
		/// Nothing is drawn while GLView compiles a display list: GL would record the drawing into it.
		/// </summary>
		public override void DrawScene(int aOverlays, bool aSwapBuffers)
		{
			if (!myPaint)
			{
				return;
			}
			base.DrawScene(aOverlays, aSwapBuffers);
			PlaceLabel(originLabel, myShowOrigin, originX, originY, originZ, originRadius);
			PlaceLabel(parkposLabel, myShowParkPos, parkposX, parkposY, parkposZ, parkposRadius);
		}

		/// <summary>
		/// Opaque things first (work area, path, tools, marks), the translucent material last, so
		/// the path shows through it.
		/// </summary>
		protected override void DrawEntities()
		{
			ArrayList material = new ArrayList(new object[] { qf1, qf2, qf3, qf4, qf5, qf6 });
			foreach (Entity e in entities)
			{
				if (material.Contains(e))
				{
					continue;
				}
				if (e == workarea)
				{
					if (showWorkArea)
					{
						// The work area's faces take the texture last loaded (its metal or logo).
						gl.Enable(OpenGL.GL_TEXTURE_2D);
						DrawEntity(e);
						gl.Disable(OpenGL.GL_TEXTURE_2D);
					}
					continue;
				}
				DrawEntity(e);
			}

			DrawPath();
			if (showBoundingBox && layerIDArray.Count > 0)
			{
				DrawBox3D(new float[] { MinX * scaleX + transX, MinY * scaleY + transY, MinZ * scaleZ + transZ },
					new float[] { MaxX * scaleX + transX, MaxY * scaleY + transY, MaxZ * scaleZ + transZ }, Color.DarkGray);
			}
			if (enableRotateTool1 || enableRotateTool2)
			{
				mySpin += (float)(Math.PI / 12);
			}
			DrawTool(millX, millY, millZ, toolRadius, toolHight, myToolShape, myApexLength, toolColor, enableRotateTool1);
			if (showTool2)
			{
				DrawTool(mill2X, mill2Y, mill2Z, tool2Radius, tool2Hight, myTool2Shape, myApex2Length, tool2Color, enableRotateTool2);
			}
			if (myShowOrigin)
			{
				DrawMark(originX, originY, originZ, originRadius, Color.Red);
			}
			if (myShowParkPos)
			{
				DrawMark(parkposX, parkposY, parkposZ, parkposRadius, Color.Blue);
			}
			if (drawRotPtFlag && newRotatePoint)
			{
				gl.Color3ub(255, 0, 0);
				gl.PointSize(8);
				gl.Begin(OpenGL.GL_POINTS);
				gl.Vertex3f(myRotatePoint[0], myRotatePoint[1], myRotatePoint[2]);
				gl.End();
				gl.PointSize(1);
			}

			if (showWorkPiece)
			{
				foreach (Entity e in material)
				{
					DrawEntity(e);
				}
				// Where the tool meets the top of the material.
				DrawCircle(millX, millY, workPieceZ, (float)toolRadius, toolColor);
			}
		}

		private void DrawPath()
		{
			gl.Disable(OpenGL.GL_LIGHTING);
			gl.PushMatrix();
			gl.Translatef(transX, transY, transZ);
			gl.Scalef(scaleX, scaleY, scaleZ);
			if (showUPs)
			{
				gl.CallList(C_UpMovesList);
			}
			foreach (uint id in layerIDArray)
			{
				gl.CallList(id);
			}
			gl.PopMatrix();
		}

		/// <summary>
		/// A tool standing on its tip at (x, y, z): the shank of aRadius up to aHeight, below it a
		/// flat end, a ball or a point of aApexLength. Its sides alternate in shade, so a turning
		/// tool shows that it turns.
		/// </summary>
		private void DrawTool(float x, float y, float z, double aRadius, double aHeight, ToolShape aShape, float aApexLength, Color aColor, bool aTurning)
		{
			const int segments = 24, rings = 6;
			float r = (float)aRadius, h = (float)aHeight;
			float shoulder = aShape == ToolShape.Round ? r : aShape == ToolShape.Pointed ? aApexLength : 0;
			double start = aTurning ? mySpin : 0;
			Color dark = HSBColor.ShiftBrighness(aColor, 60);
			gl.Disable(OpenGL.GL_LIGHTING);
			for (int i = 0; i < segments; i++)
			{
				double a0 = start + i * 2 * Math.PI / segments, a1 = start + (i + 1) * 2 * Math.PI / segments;
				float c0 = (float)Math.Cos(a0), s0 = (float)Math.Sin(a0), c1 = (float)Math.Cos(a1), s1 = (float)Math.Sin(a1);
				Color c = i % 2 == 0 ? aColor : dark;
				gl.Color3ub(c.R, c.G, c.B);

				gl.Begin(OpenGL.GL_QUADS);
				gl.Vertex3f(x + r * c0, y + r * s0, z + shoulder);
				gl.Vertex3f(x + r * c1, y + r * s1, z + shoulder);
				gl.Vertex3f(x + r * c1, y + r * s1, z + h);
				gl.Vertex3f(x + r * c0, y + r * s0, z + h);
				gl.End();

				gl.Begin(OpenGL.GL_TRIANGLES);
				gl.Vertex3f(x, y, z + h);
				gl.Vertex3f(x + r * c0, y + r * s0, z + h);
				gl.Vertex3f(x + r * c1, y + r * s1, z + h);
				gl.End();

				switch (aShape)
				{
					case ToolShape.Flat:
					case ToolShape.Pointed:
						// A flat end is a point of length 0.
						gl.Begin(OpenGL.GL_TRIANGLES);
						gl.Vertex3f(x, y, z);
						gl.Vertex3f(x + r * c0, y + r * s0, z + shoulder);
						gl.Vertex3f(x + r * c1, y + r * s1, z + shoulder);
						gl.End();
						break;
					case ToolShape.Round:
						gl.Begin(OpenGL.GL_QUADS);
						for (int k = 0; k < rings; k++)
						{
							double p0 = k * Math.PI / 2 / rings, p1 = (k + 1) * Math.PI / 2 / rings;
							float r0 = r * (float)Math.Sin(p0), r1 = r * (float)Math.Sin(p1);
							float z0 = z + r - r * (float)Math.Cos(p0), z1 = z + r - r * (float)Math.Cos(p1);
							gl.Vertex3f(x + r0 * c0, y + r0 * s0, z0);
							gl.Vertex3f(x + r0 * c1, y + r0 * s1, z0);
							gl.Vertex3f(x + r1 * c1, y + r1 * s1, z1);
							gl.Vertex3f(x + r1 * c0, y + r1 * s0, z1);
						}
						gl.End();
						break;
				}
			}
		}

		/// <summary>
		/// A circle with a cross through its middle, marking a machine position.
		/// </summary>
		private void DrawMark(float x, float y, float z, float aRadius, Color aColor)
		{
			DrawCircle(x, y, z, aRadius, aColor);
			gl.Begin(OpenGL.GL_LINES);
			gl.Vertex3f(x - aRadius, y, z);
			gl.Vertex3f(x + aRadius, y, z);
			gl.Vertex3f(x, y - aRadius, z);
			gl.Vertex3f(x, y + aRadius, z);
			gl.Vertex3f(x, y, z - aRadius);
			gl.Vertex3f(x, y, z + aRadius);
			gl.End();
		}

		private void DrawCircle(float x, float y, float z, float aRadius, Color aColor)
		{
			gl.Disable(OpenGL.GL_LIGHTING);
			gl.Color3ub(aColor.R, aColor.G, aColor.B);
			gl.Begin(OpenGL.GL_LINE_LOOP);
			for (int i = 0; i < 36; i++)
			{
				double a = i * Math.PI / 18;
				gl.Vertex3f(x + aRadius * (float)Math.Cos(a), y + aRadius * (float)Math.Sin(a), z);
			}
			gl.End();
		}

		/// <summary>
		/// Puts a label beside its mark, where the mark's edge appears on the screen.
		/// </summary>
		private void PlaceLabel(Label aLabel, bool aShow, float x, float y, float z, float aRadius)
		{
			if (!aShow)
			{
				return;
			}
			float wx, wy, wz;
			Labels.TextOnly.Project(x + aRadius, y, z, out wx, out wy, out wz);
			System.Drawing.Point p = new System.Drawing.Point((int)wx + 4, Height - (int)wy - aLabel.Height / 2);
			if (aLabel.Location != p)
			{
				aLabel.Location = p;
			}
		}
	}
}
