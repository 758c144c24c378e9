using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using De.Selmerex.GlView.Geometry;
using De.Selmerex.GlView.Standard;
using De.Selmerex.Utility.CNC;
using Point = De.Selmerex.GlView.Standard.Point;

namespace De.Selmerex.GlView
{
	/// <summary>
	/// The control that holds the 3D scene: its entities, the camera (projection, a rotation kept
	/// as a quaternion, the model centred and scaled to 100 units) and the zoom rectangle.
	/// zoomRect is the part of the unzoomed view that fills the control, in pixels of that view
	/// with y counted from the bottom; ApplyZoom puts it in front of the projection. The mouse
	/// rotates, pans, zooms or opens a zoom window, as the ...ButtonDown switches say; the wheel
	/// zooms. Derived controls add selection, fitting and their own overlays.
	/// </summary>
	public abstract class OpenGLControl : UserControl
	{
		public enum projectionType { Parallel, Perspective }
		public enum shadingType { Wireframe, Shaded, ShadedAndEdges }
		public enum backgroundType { Gradient }
		public enum shadowType { None }
		public enum actionType { None, Rotate, Pan, Zoom, ZoomWindow, SelectByPick, SelectByBox, SelectVisibleByPick, SelectVisibleByBox }

		public delegate void MessageHandler(string aText);

		/// <summary>
		/// Status texts of the control, e.g. the size of the box being drawn.
		/// </summary>
		public event MessageHandler openglMessage;

		/// <summary>
		/// The unzoomed view shows this many units of the model (scaled to 100) across its shorter
		/// side, so the whole model fits with a margin.
		/// </summary>
		private const float C_ViewSize = 150f;

		#region scene
		public ArrayList entities = new ArrayList();
		/// <summary>Labels.TextOnly shown when ShowLabels is on.</summary>
		protected ArrayList labels = new ArrayList();
		/// <summary>The tool path; the selection picks its segments.</summary>
		public PolygonList polyList;
		/// <summary>Indexes into polyList of the selected path points.</summary>
		public ArrayList selectedPolyIDs = new ArrayList();
		public QuadFace workarea, qf1, qf2, qf3, qf4, qf5, qf6;
		public Point bound1, bound2, bound3, bound4, bound5, bound6, bound7, bound8;
		/// <summary>Factors and shift with which the path is shown.</summary>
		public float xfaktor = 1, yfaktor = 1, zfaktor = 1;
		public float transX, transY, transZ;
		/// <summary>Path point picked as rotation point, -1 when none is asked for.</summary>
		public int rotatePolyID = -1;
		/// <summary>Sign of the wheel: 1 zooms out when the wheel turns forward, -1 zooms in.</summary>
		public int myDeltaMode = 1;
		#endregion

		#region camera and view
		protected RectangleF viewportRect;
		protected float viewportAspect = 1;
		protected RectangleF zoomRect;
		/// <summary>The zoom rectangle of the last drawing, which mouse positions refer to.</summary>
		protected RectangleF prevZoomRect;
		/// <summary>Offset from the centre of the control to the centre of zoomRect.</summary>
		protected PointF zoomRectCenter;
		protected projectionType projectionMode = projectionType.Parallel;
		/// <summary>Where the camera stands: the model centre lies this far in front of it.</summary>
		protected float zModel = -200;
		protected float rotAngle = 0;
		protected Vector rotAxis = new Vector(1, 0, 0);
		/// <summary>The camera rotation as quaternion w, x, y, z.</summary>
		private double[] myCameraQuat = { 1, 0, 0, 0 };
		protected float scaleTo100 = 1;
		private float[] myModelMin = new float[3];
		private float[] myModelMax = new float[3];
		private float[] myLightPosition = { 0, 0, 1, 0 };
		/// <summary>Window extent of what is fitted (filled by derived controls).</summary>
		protected float globalLeft, globalBottom, globalRight, globalTop;
		/// <summary>Depth of the 2D overlays (text, boxes) in their own projection.</summary>
		protected float zLabels = 0;
		#endregion

		#region mouse
		protected Vector curPoint = new Vector();
		protected Vector lastPoint = new Vector();
		protected int mouseX, mouseY;
		protected actionType action = actionType.None;
		protected bool selectByPickButtonDown, selectByBoxButtonDown, selectVisibleByPickButtonDown, selectVisibleByBoxButtonDown;
		private bool myRotateButtonDown, myPanButtonDown, myZoomButtonDown, myZoomWindowButtonDown;
		/// <summary>True while the model turns about a picked point instead of its centre.</summary>
		protected bool newRotatePoint = false;
		#endregion

		#region display settings
		protected bool backFaceCulling = false;
		protected backgroundType backgroundMode = backgroundType.Gradient;
		private Color myBackgroundTopColor = Color.White;
		private Color myBackgroundBottomColor = Color.LightSteelBlue;
		protected shadingType shadingMode = shadingType.Shaded;
		private shadowType myShadowMode = shadowType.None;
		private float myChordalErr = 0.1f;
		private Color myDefaultSTLColor = Color.Gray;
		private float myEdgeWeight = 1;
		private float myWireframeWeight = 1;
		private float myPointSize = 3;
		private byte myTransparencyAmount = 0;
		protected bool showBoundingBox, showLabels, showLegend, showLights, showNodes, showNormals, showProgress, showHelp;
		private bool myShowUcsIcon = true;
		private uint myFontBase, myBoldFontBase;
		#endregion

		protected OpenGLControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
		}

		#region properties
		[Category("Display")]
		public bool BackFaceCulling
		{
			get { return backFaceCulling; }
			set { backFaceCulling = value; Invalidate(); }
		}

		[Category("Display")]
		public backgroundType BackgroundMode
		{
			get { return backgroundMode; }
			set { backgroundMode = value; Invalidate(); }
		}

		[Category("Display")]
		public Color BackgroundTopColor
		{
			get { return myBackgroundTopColor; }
			set { myBackgroundTopColor = value; Invalidate(); }
		}

		[Category("Display")]
		public Color BackgroundBottomColor
		{
			get { return myBackgroundBottomColor; }
			set { myBackgroundBottomColor = value; Invalidate(); }
		}

		[Category("Display")]
		public shadingType ShadingMode
		{
			get { return shadingMode; }
			set { shadingMode = value; Invalidate(); }
		}

		[Category("Display")]
		public shadowType ShadowMode
		{
			get { return myShadowMode; }
			set { myShadowMode = value; }
		}

		[Category("Display")]
		public projectionType ProjectionMode
		{
			get { return projectionMode; }
			set { projectionMode = value; Invalidate(); }
		}

		/// <summary>
		/// Distance of the eye from the model centre, in units of the model scaled to 100. It sets
		/// the opening of the perspective view: 200 gives about 41 degrees.
		/// </summary>
		[Category("Display")]
		public float FieldOfView
		{
			get { return -zModel; }
			set { zModel = -value; Invalidate(); }
		}

		/// <summary>
		/// Largest distance of a curve's polygon from the true curve (arcs, surfaces), used by
		/// UpdateRefinement.
		/// </summary>
		[Category("Display")]
		public float ChordalErr
		{
			get { return myChordalErr; }
			set { myChordalErr = value; }
		}

		[Category("Display")]
		public Color DefaultSTLColor
		{
			get { return myDefaultSTLColor; }
			set { myDefaultSTLColor = value; }
		}

		[Category("Display")]
		public float EdgeWeight
		{
			get { return myEdgeWeight; }
			set { myEdgeWeight = value; Invalidate(); }
		}

		[Category("Display")]
		public float WireframeWeight
		{
			get { return myWireframeWeight; }
			set { myWireframeWeight = value; Invalidate(); }
		}

		[Category("Display")]
		public float PointSize
		{
			get { return myPointSize; }
			set { myPointSize = value; Invalidate(); }
		}

		[Category("Display")]
		public byte TransparencyAmount
		{
			get { return myTransparencyAmount; }
			set { myTransparencyAmount = value; }
		}

		[Category("Display")]
		public bool ShowBoundingBox
		{
			get { return showBoundingBox; }
			set { showBoundingBox = value; Invalidate(); }
		}

		[Category("Display")]
		public bool ShowLabels
		{
			get { return showLabels; }
			set { showLabels = value; Invalidate(); }
		}

		[Category("Display")]
		public bool ShowLegend
		{
			get { return showLegend; }
			set { showLegend = value; Invalidate(); }
		}

		[Category("Display")]
		public bool ShowLights
		{
			get { return showLights; }
			set { showLights = value; Invalidate(); }
		}

		[Category("Display")]
		public bool ShowNodes
		{
			get { return showNodes; }
			set { showNodes = value; Invalidate(); }
		}

		[Category("Display")]
		public bool ShowNormals
		{
			get { return showNormals; }
			set { showNormals = value; Invalidate(); }
		}

		[Category("Display")]
		public bool ShowProgress
		{
			get { return showProgress; }
			set { showProgress = value; Invalidate(); }
		}

		[Category("Display")]
		public bool ShowUcsIcon
		{
			get { return myShowUcsIcon; }
			set { myShowUcsIcon = value; Invalidate(); }
		}

		/// <summary>
		/// Shows the keys of the view in its upper left corner.
		/// </summary>
		[Category("Display")]
		public bool ShowHelp
		{
			get { return showHelp; }
			set { showHelp = value; Invalidate(); }
		}

		[Category("Mouse")]
		public bool RotateButtonDown
		{
			get { return myRotateButtonDown; }
			set { myRotateButtonDown = value; }
		}

		[Category("Mouse")]
		public bool PanButtonDown
		{
			get { return myPanButtonDown; }
			set { myPanButtonDown = value; }
		}

		[Category("Mouse")]
		public bool ZoomButtonDown
		{
			get { return myZoomButtonDown; }
			set { myZoomButtonDown = value; }
		}

		[Category("Mouse")]
		public bool ZoomWindowButtonDown
		{
			get { return myZoomWindowButtonDown; }
			set { myZoomWindowButtonDown = value; }
		}
		#endregion

		#region zoom (fitting and selection are the derived control's)
		public abstract void ZoomFit();

		/// <summary>
		/// Zooms so that the box (x1, y1)-(x2, y2), in pixels with y from the bottom, fills the view.
		/// </summary>
		public abstract void ZoomWindow(int x1, int y1, int x2, int y2);

		/// <summary>
		/// The unzoomed view: the zoom rectangle is the whole control.
		/// </summary>
		public void InitZoomRect()
		{
			if (viewportRect.IsEmpty)
			{
				ViewportSetup(Width, Height);
			}
			zoomRect = prevZoomRect = viewportRect;
			zoomRectCenter = PointF.Empty;
		}

		/// <summary>
		/// Zooms about the centre of the view: aDelta &gt; 0 out, &lt; 0 in; 40 shows about a
		/// fifth more around the same centre.
		/// </summary>
		protected void Zoom(int aDelta)
		{
			if (zoomRect.Width <= 0 || zoomRect.Height <= 0)
			{
				return;
			}
			float f = (float)Math.Pow(1.005, aDelta);
			float cx = zoomRect.X + zoomRect.Width / 2, cy = zoomRect.Y + zoomRect.Height / 2;
			zoomRect.Width *= f;
			zoomRect.Height *= f;
			zoomRect.X = cx - zoomRect.Width / 2;
			zoomRect.Y = cy - zoomRect.Height / 2;
			Invalidate();
		}

		/// <summary>
		/// Moves the view with the mouse: the scene follows a move of (aDx, aDy) pixels (y down).
		/// </summary>
		protected void Pan(float aDx, float aDy)
		{
			if (viewportRect.Width <= 0)
			{
				return;
			}
			float f = zoomRect.Width / viewportRect.Width;
			zoomRect.X -= aDx * f;
			zoomRect.Y += aDy * f;
			Invalidate();
		}

		/// <summary>
		/// Orders the corners so that (x1, y1) is the lower left and (x2, y2) the upper right.
		/// </summary>
		protected void NormalizeBox(ref int x1, ref int y1, ref int x2, ref int y2)
		{
			if (x1 > x2)
			{
				int t = x1;
				x1 = x2;
				x2 = t;
			}
			if (y1 > y2)
			{
				int t = y1;
				y1 = y2;
				y2 = t;
			}
		}
		#endregion

		#region camera
		/// <summary>
		/// Sets the GL viewport to the control. When the control's size changes, the zoom
		/// rectangles follow the unzoomed view, so the same part of the scene stays in view.
		/// </summary>
		protected void ViewportSetup(int aWidth, int aHeight)
		{
			aWidth = Math.Max(1, aWidth);
			aHeight = Math.Max(1, aHeight);
			float aspect = (float)aWidth / aHeight;
			if (!viewportRect.IsEmpty && !zoomRect.IsEmpty && (viewportRect.Width != aWidth || viewportRect.Height != aHeight))
			{
				float s = Math.Min(aWidth, aHeight) / Math.Min(viewportRect.Width, viewportRect.Height);
				zoomRect = Rescale(zoomRect, s, aWidth, aHeight, aspect);
				prevZoomRect = Rescale(prevZoomRect, s, aWidth, aHeight, aspect);
			}
			viewportRect = new RectangleF(0, 0, aWidth, aHeight);
			viewportAspect = aspect;
			gl.Viewport(0, 0, aWidth, aHeight);
			if (zoomRect.Width <= 0 || zoomRect.Height <= 0)
			{
				zoomRect = prevZoomRect = viewportRect;
			}
		}

		private RectangleF Rescale(RectangleF aRect, float aScale, int aWidth, int aHeight, float aAspect)
		{
			float cx = (aRect.X + aRect.Width / 2 - viewportRect.Width / 2) * aScale + aWidth / 2f;
			float cy = (aRect.Y + aRect.Height / 2 - viewportRect.Height / 2) * aScale + aHeight / 2f;
			float w = aRect.Width * aScale, h = aRect.Height * aScale;
			// The rectangle grows along one side to the new shape of the control.
			if (w / h < aAspect)
			{
				w = h * aAspect;
			}
			else
			{
				h = w / aAspect;
			}
			return new RectangleF(cx - w / 2, cy - h / 2, w, h);
		}

		/// <summary>
		/// Puts the zoom in front of the projection (the projection matrix must be current): the
		/// zoom rectangle is stretched to the whole view. The rectangle becomes the one the mouse
		/// refers to.
		/// </summary>
		protected void ApplyZoom()
		{
			if (zoomRect.Width <= 0 || zoomRect.Height <= 0)
			{
				InitZoomRect();
			}
			prevZoomRect = zoomRect;
			float w = viewportRect.Width, h = viewportRect.Height;
			gl.Translatef((w - 2 * zoomRect.X - zoomRect.Width) / zoomRect.Width, (h - 2 * zoomRect.Y - zoomRect.Height) / zoomRect.Height, 0);
			gl.Scalef(w / zoomRect.Width, h / zoomRect.Height, 1);
		}

		private void ViewHalfSize(out float aHalfWidth, out float aHalfHeight)
		{
			float half = C_ViewSize / 2;
			aHalfWidth = viewportAspect >= 1 ? half * viewportAspect : half;
			aHalfHeight = viewportAspect >= 1 ? half : half / viewportAspect;
		}

		protected void SceneSetupOrtho3D()
		{
			float hw, hh;
			ViewHalfSize(out hw, out hh);
			gl.Ortho(-hw, hw, -hh, hh, -zModel - 500, -zModel + 500);
		}

		/// <summary>
		/// The perspective shows the model centre as large as the parallel view does.
		/// </summary>
		protected void SceneSetupPerispective3D()
		{
			float hw, hh;
			ViewHalfSize(out hw, out hh);
			float distance = -zModel;
			double fovy = 2 * Math.Atan(hh / distance) * 180 / Math.PI;
			glu.Perspective(fovy, viewportAspect, distance / 20, distance + 500);
		}

		/// <summary>
		/// Shifts the model (modelview matrix current, before the scaling to 100) so that the
		/// centre of its box lies in the origin, about which the camera turns.
		/// </summary>
		protected virtual void CenterTheModel()
		{
			gl.Translatef(-(myModelMin[0] + myModelMax[0]) / 2 * scaleTo100, -(myModelMin[1] + myModelMax[1]) / 2 * scaleTo100, -(myModelMin[2] + myModelMax[2]) / 2 * scaleTo100);
		}

		/// <summary>
		/// Finds the box of all entities, from which the model is centred and scaled so that its
		/// diagonal is 100 units long.
		/// </summary>
		public void UpdateModelSize()
		{
			float xMin = float.MaxValue, yMin = float.MaxValue, zMin = float.MaxValue;
			float xMax = float.MinValue, yMax = float.MinValue, zMax = float.MinValue;
			foreach (Entity e in entities)
			{
				e.BoundingBox(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);
			}
			if (xMin > xMax)
			{
				xMin = yMin = zMin = xMax = yMax = zMax = 0;
			}
			myModelMin = new float[] { xMin, yMin, zMin };
			myModelMax = new float[] { xMax, yMax, zMax };
			float dx = xMax - xMin, dy = yMax - yMin, dz = zMax - zMin;
			float diagonal = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
			scaleTo100 = diagonal > 0 ? 100 / diagonal : 1;
			// The light stands in front, left and high above the model.
			myLightPosition = new float[] { xMin - diagonal, yMin - diagonal, zMax + 2 * diagonal, 1 };
		}

		/// <summary>
		/// Brings each entity's polygons (arcs, surfaces) to the chordal error ChordalErr.
		/// </summary>
		public void UpdateRefinement()
		{
			foreach (EntityStandard e in entities)
			{
				e.UpdateRefinement(myChordalErr);
			}
		}

		/// <summary>
		/// Turns the camera by rotAngle (radians) about rotAxis: aAdd adds this turn to the
		/// camera's rotation (seen from the camera), otherwise it becomes the rotation. Afterwards
		/// rotAxis and rotAngle hold the whole rotation.
		/// </summary>
		protected void UpdateCameraQuat(bool aAdd)
		{
			double len = Math.Sqrt(rotAxis.x * rotAxis.x + rotAxis.y * rotAxis.y + rotAxis.z * rotAxis.z);
			double s = len > 0 ? Math.Sin(rotAngle / 2) / len : 0;
			double[] q = { Math.Cos(rotAngle / 2), rotAxis.x * s, rotAxis.y * s, rotAxis.z * s };
			if (aAdd)
			{
				double[] c = myCameraQuat;
				q = new double[] {
					q[0] * c[0] - q[1] * c[1] - q[2] * c[2] - q[3] * c[3],
					q[0] * c[1] + q[1] * c[0] + q[2] * c[3] - q[3] * c[2],
					q[0] * c[2] - q[1] * c[3] + q[2] * c[0] + q[3] * c[1],
					q[0] * c[3] + q[1] * c[2] - q[2] * c[1] + q[3] * c[0] };
			}
			double n = Math.Sqrt(q[0] * q[0] + q[1] * q[1] + q[2] * q[2] + q[3] * q[3]);
			for (int i = 0; i < 4; i++)
			{
				q[i] /= n;
			}
			myCameraQuat = q;
			double w = Math.Max(-1, Math.Min(1, q[0]));
			rotAngle = (float)(2 * Math.Acos(w));
			double sin = Math.Sqrt(1 - w * w);
			if (sin < 1e-9)
			{
				rotAxis = new Vector(1, 0, 0);
			}
			else
			{
				rotAxis = new Vector((float)(q[1] / sin), (float)(q[2] / sin), (float)(q[3] / sin));
			}
		}

		/// <summary>
		/// Virtual trackball: the mouse moving from (x0, y0) to (x1, y1) turns the model as a ball
		/// under it would turn.
		/// </summary>
		private void Trackball(float x0, float y0, float x1, float y1)
		{
			double[] a = OnBall(x0, y0), b = OnBall(x1, y1);
			double[] axis = Vector.Cross(a, b);
			double dot = Math.Max(-1, Math.Min(1, a[0] * b[0] + a[1] * b[1] + a[2] * b[2]));
			double angle = Math.Acos(dot);
			if (angle < 1e-6 || (axis[0] == 0 && axis[1] == 0 && axis[2] == 0))
			{
				return;
			}
			rotAxis = new Vector((float)axis[0], (float)axis[1], (float)axis[2]);
			rotAngle = (float)angle;
			UpdateCameraQuat(true);
		}

		private double[] OnBall(float x, float y)
		{
			double r = Math.Max(1, Math.Min(viewportRect.Width, viewportRect.Height));
			double[] p = { (2 * x - viewportRect.Width) / r, (viewportRect.Height - 2 * y) / r, 0 };
			double d = p[0] * p[0] + p[1] * p[1];
			if (d < 1)
			{
				p[2] = Math.Sqrt(1 - d);
			}
			else
			{
				d = Math.Sqrt(d);
				p[0] /= d;
				p[1] /= d;
			}
			return p;
		}

		/// <summary>
		/// Projection and camera as DrawScene uses them; afterwards the modelview matrix is current.
		/// </summary>
		private void SetupCamera()
		{
			gl.MatrixMode(OpenGL.GL_PROJECTION);
			gl.LoadIdentity();
			ApplyZoom();
			switch (projectionMode)
			{
				case projectionType.Parallel:
					SceneSetupOrtho3D();
					break;
				case projectionType.Perspective:
					SceneSetupPerispective3D();
					break;
			}
			gl.MatrixMode(OpenGL.GL_MODELVIEW);
			gl.LoadIdentity();
			gl.Translatef(0.0f, 0.0f, zModel);
			gl.Rotatef(MU.radToDeg(rotAngle), rotAxis.x, rotAxis.y, rotAxis.z);
			// Without this turn the front view would look down the z axis.
			gl.Rotatef(-90, 1.0f, 0.0f, 0.0f);
			CenterTheModel();
			gl.Scalef(scaleTo100, scaleTo100, scaleTo100);
		}
		#endregion

		#region drawing
		public void MakeRenderingContextCurrent()
		{
			gl.MakeCurrent(Handle);
		}

		/// <summary>
		/// Draws the scene: background, entities (as ShadingMode says) and what the Show...
		/// switches add; with aOverlays &gt; 0 also the 2D parts on top (boxes being drawn, legend,
		/// progress, axes icon, help). The camera's matrices stay set afterwards, so points can be
		/// projected as they were drawn.
		/// </summary>
		public virtual void DrawScene(int aOverlays, bool aSwapBuffers)
		{
			ViewportSetup(Width, Height);
			gl.ClearColor(myBackgroundBottomColor.R / 255f, myBackgroundBottomColor.G / 255f, myBackgroundBottomColor.B / 255f, 1);
			gl.Clear(OpenGL.GL_COLOR_BUFFER_BIT | OpenGL.GL_DEPTH_BUFFER_BIT);
			Begin2D();
			DrawBackground();
			End2D();

			SetupCamera();
			gl.Enable(OpenGL.GL_DEPTH_TEST);
			gl.Enable(OpenGL.GL_LIGHT0);
			gl.Enable(OpenGL.GL_COLOR_MATERIAL);
			gl.Lightfv(OpenGL.GL_LIGHT0, OpenGL.GL_POSITION, myLightPosition);
			if (backFaceCulling)
			{
				gl.Enable(OpenGL.GL_CULL_FACE);
			}
			else
			{
				gl.Disable(OpenGL.GL_CULL_FACE);
			}

			DrawEntities();
			if (showNodes)
			{
				gl.PointSize(myPointSize);
				foreach (Entity e in entities)
				{
					e.DrawNodes();
				}
				gl.PointSize(1);
			}
			if (showNormals)
			{
				gl.Disable(OpenGL.GL_LIGHTING);
				gl.Color3ub(0, 0, 255);
				gl.Begin(OpenGL.GL_LINES);
				foreach (Entity e in entities)
				{
					e.DrawNormal();
				}
				gl.End();
			}
			if (showBoundingBox)
			{
				DrawBox3D(myModelMin, myModelMax, Color.Gray);
			}
			if (showLights)
			{
				gl.Disable(OpenGL.GL_LIGHTING);
				gl.Color3ub(255, 255, 0);
				gl.PointSize(8);
				gl.Begin(OpenGL.GL_POINTS);
				gl.Vertex3f(myLightPosition[0], myLightPosition[1], myLightPosition[2]);
				gl.End();
				gl.PointSize(1);
			}

			// Labels are placed where their points appear with the camera just set.
			ArrayList placed = new ArrayList();
			if (showLabels)
			{
				foreach (Labels.TextOnly l in labels)
				{
					float x, y, z;
					Labels.TextOnly.Project(l.x, l.y, l.z, out x, out y, out z);
					placed.Add(new Labels.TextOnly(x, y, z, l.text));
				}
			}

			if (aOverlays > 0)
			{
				Begin2D();
				gl.Disable(OpenGL.GL_LIGHTING);
				gl.Disable(OpenGL.GL_DEPTH_TEST);
				gl.Color3ub(0, 0, 0);
				foreach (Labels.TextOnly l in placed)
				{
					DrawText((int)l.x, (int)l.y, l.text);
				}
				switch (action)
				{
					case actionType.SelectByBox:
						DrawSelectionBox(0, 255, 0);
						break;
					case actionType.SelectVisibleByBox:
						DrawSelectionBox(255, 0, 0);
						break;
					case actionType.ZoomWindow:
						DrawSelectionBox(0, 0, 255);
						break;
				}
				if (showLegend)
				{
					DrawLegend();
				}
				if (showProgress)
				{
					DrawProgressBar();
				}
				if (myShowUcsIcon)
				{
					DrawUcsIcon();
				}
				if (showHelp)
				{
					DrawHelp();
				}
				gl.Enable(OpenGL.GL_DEPTH_TEST);
				End2D();
			}
			gl.Flush();
			if (aSwapBuffers)
			{
				gl.SwapBuffers(Handle);
			}
		}

		/// <summary>
		/// Draws every entity in the shading mode of the view.
		/// </summary>
		protected virtual void DrawEntities()
		{
			foreach (Entity e in entities)
			{
				DrawEntity(e);
			}
		}

		protected void DrawEntity(Entity e)
		{
			switch (shadingMode)
			{
				case shadingType.Wireframe:
					gl.PolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_LINE);
					gl.LineWidth(myWireframeWeight);
					e.DrawWireframe();
					gl.PolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_FILL);
					break;
				case shadingType.Shaded:
					e.Draw();
					break;
				case shadingType.ShadedAndEdges:
					e.Draw();
					gl.PolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_LINE);
					gl.LineWidth(myEdgeWeight);
					e.DrawEdges();
					gl.PolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_FILL);
					break;
			}
		}

		/// <summary>
		/// The twelve edges of the box aMin-aMax.
		/// </summary>
		protected void DrawBox3D(float[] aMin, float[] aMax, Color aColor)
		{
			gl.Disable(OpenGL.GL_LIGHTING);
			gl.Color3ub(aColor.R, aColor.G, aColor.B);
			gl.Begin(OpenGL.GL_LINES);
			// Corner i takes the maximum in x, y, z where bit 0, 1, 2 of i is set; an edge joins
			// two corners that differ in one bit.
			for (int i = 0; i < 8; i++)
			{
				for (int bit = 1; bit < 8; bit <<= 1)
				{
					if ((i & bit) == 0)
					{
						gl.Vertex3f((i & 1) == 0 ? aMin[0] : aMax[0], (i & 2) == 0 ? aMin[1] : aMax[1], (i & 4) == 0 ? aMin[2] : aMax[2]);
						int j = i | bit;
						gl.Vertex3f((j & 1) == 0 ? aMin[0] : aMax[0], (j & 2) == 0 ? aMin[1] : aMax[1], (j & 4) == 0 ? aMin[2] : aMax[2]);
					}
				}
			}
			gl.End();
		}

		/// <summary>
		/// Pixel coordinates for the 2D parts: (0, 0) lower left, depth zLabels in front. The 3D
		/// matrices are kept and come back with End2D.
		/// </summary>
		private void Begin2D()
		{
			gl.MatrixMode(OpenGL.GL_PROJECTION);
			gl.PushMatrix();
			gl.LoadIdentity();
			gl.Ortho(0, viewportRect.Width, 0, viewportRect.Height, -10, 10);
			gl.MatrixMode(OpenGL.GL_MODELVIEW);
			gl.PushMatrix();
			gl.LoadIdentity();
		}

		private void End2D()
		{
			gl.MatrixMode(OpenGL.GL_PROJECTION);
			gl.PopMatrix();
			gl.MatrixMode(OpenGL.GL_MODELVIEW);
			gl.PopMatrix();
		}

		private void DrawBackground()
		{
			gl.Disable(OpenGL.GL_DEPTH_TEST);
			gl.Disable(OpenGL.GL_LIGHTING);
			gl.PolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_FILL);
			gl.Begin(OpenGL.GL_QUADS);
			gl.Color3ub(myBackgroundBottomColor.R, myBackgroundBottomColor.G, myBackgroundBottomColor.B);
			gl.Vertex3i(0, 0, (int)zLabels - 9);
			gl.Vertex3i((int)viewportRect.Width, 0, (int)zLabels - 9);
			gl.Color3ub(myBackgroundTopColor.R, myBackgroundTopColor.G, myBackgroundTopColor.B);
			gl.Vertex3i((int)viewportRect.Width, (int)viewportRect.Height, (int)zLabels - 9);
			gl.Vertex3i(0, (int)viewportRect.Height, (int)zLabels - 9);
			gl.End();
			gl.Enable(OpenGL.GL_DEPTH_TEST);
		}

		/// <summary>
		/// The directions of the model's axes in the lower left corner.
		/// </summary>
		private void DrawUcsIcon()
		{
			const int cx = 40, cy = 40, length = 30;
			double[][] axes = { new double[] { 1, 0, 0 }, new double[] { 0, 1, 0 }, new double[] { 0, 0, 1 } };
			string[] names = { "X", "Y", "Z" };
			Color[] colors = { Color.Red, Color.Green, Color.Blue };
			for (int i = 0; i < 3; i++)
			{
				// The model's axis as the camera sees it: first the fixed turn of -90 degrees
				// about x, then the camera's rotation.
				double[] v = { axes[i][0], axes[i][2], -axes[i][1] };
				double[] e = RotateByCamera(v);
				int x = cx + (int)(e[0] * length), y = cy + (int)(e[1] * length);
				gl.Color3ub(colors[i].R, colors[i].G, colors[i].B);
				gl.Begin(OpenGL.GL_LINES);
				gl.Vertex3i(cx, cy, (int)zLabels);
				gl.Vertex3i(x, y, (int)zLabels);
				gl.End();
				DrawText(x + 2, y + 2, names[i]);
			}
		}

		private double[] RotateByCamera(double[] v)
		{
			double w = myCameraQuat[0], x = myCameraQuat[1], y = myCameraQuat[2], z = myCameraQuat[3];
			// v + 2w (q x v) + 2 q x (q x v), q the vector part
			double[] q = { x, y, z };
			double[] t = Vector.Cross(q, v);
			double[] u = Vector.Cross(q, t);
			return new double[] { v[0] + 2 * w * t[0] + 2 * u[0], v[1] + 2 * w * t[1] + 2 * u[1], v[2] + 2 * w * t[2] + 2 * u[2] };
		}

		private void DrawHelp()
		{
			string[] lines = {
				"Ctrl+A  select all",
				"Ctrl+I  invert selection",
				"Ctrl+D  duplicate selected",
				"Ctrl+F  flip normals of selected",
				"Ctrl+Plus / Ctrl+Minus  zoom in / out",
				"Del  delete selected",
				"Shift  select, Alt  pick rotation point",
				"Ctrl+F1  help on / off" };
			gl.Color3ub(0, 0, 0);
			for (int i = 0; i < lines.Length; i++)
			{
				DrawText(10, (int)viewportRect.Height - 20 - 16 * i, lines[i]);
			}
		}

		/// <summary>
		/// Emits the four corners of a box in pixels inside the caller's Begin/End, aLayer above
		/// zLabels (so an outline can lie on its filling).
		/// </summary>
		protected void DrawBox(int x1, int y1, int x2, int y2, int aLayer)
		{
			int z = (int)zLabels + aLayer;
			gl.Vertex3i(x1, y1, z);
			gl.Vertex3i(x2, y1, z);
			gl.Vertex3i(x2, y2, z);
			gl.Vertex3i(x1, y2, z);
		}

		/// <summary>
		/// Writes aText at the pixel (x, y), y from the bottom, in the control's font and the
		/// current colour.
		/// </summary>
		protected void DrawText(int x, int y, string aText)
		{
			if (myFontBase == 0)
			{
				myFontBase = gl.GenLists(256);
				gl.UseFontBitmaps(Font, 0, 256, myFontBase);
			}
			WriteText(x, y, aText, myFontBase);
		}

		protected void DrawBoldText(int x, int y, string aText)
		{
			if (myBoldFontBase == 0)
			{
				myBoldFontBase = gl.GenLists(256);
				gl.UseFontBitmaps(new Font(Font, FontStyle.Bold), 0, 256, myBoldFontBase);
			}
			WriteText(x, y, aText, myBoldFontBase);
		}

		private void WriteText(int x, int y, string aText, uint aFontBase)
		{
			byte[] chars = Encoding.GetEncoding("iso-8859-1").GetBytes(aText);
			gl.RasterPos3f(x, y, zLabels + 2);
			gl.ListBase(aFontBase);
			gl.CallLists(chars.Length, OpenGL.GL_UNSIGNED_BYTE, chars);
		}

		protected abstract void DrawSelectableEntities();

		protected abstract void DrawSelectionBox(byte r, byte g, byte b);

		protected abstract void DrawLegend();

		protected abstract void DrawProgressBar();

		/// <summary>
		/// The background as the scene's drawing clears it, so the control shows it before and
		/// between drawings.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
			{
				return;
			}
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, myBackgroundTopColor, myBackgroundBottomColor, LinearGradientMode.Vertical))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
		}
		#endregion

		#region mouse and messages
		protected void OnOpenglMessage(string aText)
		{
			if (openglMessage != null)
			{
				openglMessage(aText);
			}
		}

		/// <summary>
		/// Reports the size of the box being drawn, in pixels.
		/// </summary>
		protected void SelectionBoxOnStatusBar()
		{
			OnOpenglMessage(string.Format("{0} x {1}", Math.Abs((int)(curPoint.x - lastPoint.x)), Math.Abs((int)(curPoint.y - lastPoint.y))));
		}

		/// <summary>
		/// The left button starts what the ...ButtonDown switch says, the middle button always
		/// pans. Moving the view comes before a selection the derived control may have started:
		/// a selection switch acts while no moving switch is down (GLView's select mode).
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			actionType move = actionType.None;
			if (e.Button == MouseButtons.Middle)
			{
				move = actionType.Pan;
			}
			else if (e.Button == MouseButtons.Left)
			{
				if (myZoomWindowButtonDown)
				{
					move = actionType.ZoomWindow;
				}
				else if (myZoomButtonDown)
				{
					move = actionType.Zoom;
				}
				else if (myPanButtonDown)
				{
					move = actionType.Pan;
				}
				else if (myRotateButtonDown)
				{
					move = actionType.Rotate;
				}
			}
			if (move != actionType.None)
			{
				action = move;
				curPoint.x = lastPoint.x = e.X;
				curPoint.y = lastPoint.y = e.Y;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			switch (action)
			{
				case actionType.Rotate:
					Trackball(lastPoint.x, lastPoint.y, e.X, e.Y);
					Invalidate();
					break;
				case actionType.Pan:
					Pan(e.X - lastPoint.x, e.Y - lastPoint.y);
					break;
				case actionType.Zoom:
					// Up zooms in, down zooms out.
					Zoom((int)(e.Y - lastPoint.y));
					break;
				case actionType.ZoomWindow:
					curPoint.x = e.X;
					curPoint.y = e.Y;
					SelectionBoxOnStatusBar();
					Invalidate();
					break;
			}
			if (action == actionType.Rotate || action == actionType.Pan || action == actionType.Zoom)
			{
				lastPoint.x = e.X;
				lastPoint.y = e.Y;
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (action == actionType.ZoomWindow)
			{
				int x1 = (int)lastPoint.x, y1 = (int)(Height - lastPoint.y);
				int x2 = (int)curPoint.x, y2 = (int)(Height - curPoint.y);
				// A click without a box leaves the zoom as it is.
				if (Math.Abs(x2 - x1) > 2 && Math.Abs(y2 - y1) > 2)
				{
					ZoomWindow(x1, y1, x2, y2);
				}
			}
			action = actionType.None;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			Zoom(myDeltaMode * e.Delta / 3);
			base.OnMouseWheel(e);
		}
		#endregion
	}
}
