/*
 * Provides an OpenGL view's selection, zoom, preset camera views and screen overlays (selection
 * box, legend, progress bar). A left-button drag starts in OnMouseDown, which picks an action from
 * the four selection flags. OnMouseMove grows the box, and OnMouseUp ends it in one of two ways.
 * Visible selection draws every entity in a colour that encodes its index to the back buffer, then
 * reads the pixels back. Select-buffer picking names polyline segments by polyList index and turns
 * the hits into index groups in selectedPolyIDs. The Zoom methods rebuild the camera matrices,
 * gather a bounding rectangle in globalLeft..globalTop and fit zoomRect to it with ZoomWindow.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using De.Selmerex.GlView.Geometry;
using De.Selmerex.GlView.Standard;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.GlView
{
	internal class OpenGLControlStandard : OpenGLControl
	{
		public delegate void selectedEventHandler(object source, EventArgs e);
		/// <summary>
		/// Raised near the end of the select-buffer branch of OnMouseUp with null EventArgs,
		/// whether or not anything was hit; visible selection never raises it.
		/// </summary>
		public event selectedEventHandler OnSelectedEventHandler;

		/// <summary>
		/// pickBoxSize is the smallest width and height, in pixels, of the region OnMouseUp tests,
		/// so a plain click still covers an area; selectBufferSize is both the array length and the
		/// size passed to SelectBuffer.
		/// </summary>
		protected int pickBoxSize = 6, selectBufferSize = 1048575;

		/// <summary>
		/// Category only groups the property in a designer's property grid.
		/// </summary>
		[System.ComponentModel.Category("Selection")]
		public int PickBoxSize
		{
			get
			{
				return pickBoxSize;
			}
			set
			{
				pickBoxSize = value;
			}
		}

		/// <summary>
		/// OnMouseDown checks the four selection flags in a fixed order: visible pick, visible box,
		/// pick, box. The first that is true decides the action.
		/// </summary>
		[System.ComponentModel.Category("Selection")]
		public bool SelectByPickButtonDown
		{
			get
			{
				return selectByPickButtonDown;
			}
			set
			{
				selectByPickButtonDown = value;
			}
		}

		[System.ComponentModel.Category("Selection")]
		public bool SelectByBoxButtonDown
		{
			get
			{
				return selectByBoxButtonDown;
			}
			set
			{
				selectByBoxButtonDown = value;
			}
		}

		[System.ComponentModel.Category("Selection")]
		public bool SelectVisibleByPickButtonDown
		{
			get
			{
				return selectVisibleByPickButtonDown;
			}
			set
			{
				selectVisibleByPickButtonDown = value;
			}
		}

		[System.ComponentModel.Category("Selection")]
		public bool SelectVisibleByBoxButtonDown
		{
			get
			{
				return selectVisibleByBoxButtonDown;
			}
			set
			{
				selectVisibleByBoxButtonDown = value;
			}
		}

		protected int progressBarValue = 0;
		/// <summary>
		/// Stored without clamping or repainting; DrawProgressBar reads it as a percentage on the
		/// next paint.
		/// </summary>
		public int ProgressBarValue
		{
			get
			{
				return progressBarValue;
			}
			set
			{
				progressBarValue = value;
			}
		}
		/// <summary>
		/// Allocated once in the constructor and reused for every select-mode pick; it is pinned
		/// only while OpenGL may write to it.
		/// </summary>
		protected int[] selectBuffer;

		public OpenGLControlStandard()
		{
			selectBuffer = new int[selectBufferSize];
		}

		#region Zoom
		/// <summary>
		/// Flag 0 joins the work area, the qf1..qf6 rectangles and the bound rectangles. Nothing
		/// happens while entities is empty, even if those other objects exist.
		/// </summary>
		public override void ZoomFit()
		{
			if(entities.Count > 0)
			{
				UpdateBoundingRect(0);
				// The float extents are truncated to int before being treated as a window box.
				ZoomWindow((int)globalLeft, (int)globalBottom, (int)globalRight, (int)globalTop);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Flag 1 measures only the work area.
		/// </summary>
		public void ZoomArea()
		{
			if(entities.Count > 0)
			{
				UpdateBoundingRect(1);
				ZoomWindow((int)globalLeft, (int)globalBottom, (int)globalRight, (int)globalTop);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Flag 2 measures only qf1..qf6.
		/// </summary>
		public void ZoomMaterial()
		{
			if(entities.Count > 0)
			{
				UpdateBoundingRect(2);
				ZoomWindow((int)globalLeft, (int)globalBottom, (int)globalRight, (int)globalTop);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Flag 3 measures bound1..bound8; the bound1 check stops the zoom while those are unset.
		/// </summary>
		public void ZoomPolyList()
		{
			if(entities.Count > 0 && bound1 != null)
			{
				UpdateBoundingRect(3);
				ZoomWindow((int)globalLeft, (int)globalBottom, (int)globalRight, (int)globalTop);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Maps a box given in viewport pixels into zoomRect units and then widens one side to the
		/// viewport aspect, keeping the box centred. With an 800x600 viewport, f = 1,
		/// viewportAspect 4/3 and box (0,0)-(400,100): v1 = 2 and v2 = 6, so the height becomes 400
		/// / (4/3) = 300 and Y moves down by (300 - 100) / 2 = 100.
		/// </summary>
		public override void ZoomWindow(int x1, int y1, int x2, int y2)
		{
			NormalizeBox(ref x1, ref y1, ref x2, ref y2);
			int w = x2 - x1, h = y2 - y1;
			// Converts pixel offsets into the units of the current zoom rectangle through the
			// ratio of heights.
			float f = prevZoomRect.Height / viewportRect.Height;

			zoomRect.X = prevZoomRect.X + x1 * f; 
			zoomRect.Y = prevZoomRect.Y + y1 * f;
			zoomRect.Height = h * f;
			zoomRect.Width = w * f;							

			float v1 = viewportRect.Width / zoomRect.Width;
			float v2 = viewportRect.Height / zoomRect.Height;

			// A smaller v1 means width limits the fit, so the height is stretched; otherwise the
			// width is stretched. Either way, half the growth goes to each side.
			if(v1 < v2)
			{
				float c = zoomRect.Height;
				zoomRect.Height = zoomRect.Width / viewportAspect;
				zoomRect.Y -= (zoomRect.Height - c) / 2;
			}
			else
			{
				float c = zoomRect.Width;
				zoomRect.Width = zoomRect.Height * viewportAspect;
				zoomRect.X -= (zoomRect.Width - c) / 2;
			}

			// Offset from the viewport centre to the new zoom centre.
			zoomRectCenter.X = viewportRect.Width / 2 - (zoomRect.X + zoomRect.Width / 2);
			zoomRectCenter.Y = viewportRect.Height / 2 - (zoomRect.Y + zoomRect.Height / 2);
			this.Invalidate();
		}

		/// <summary>
		/// Rebuilds the same projection and modelview setup as the drawing and picking paths before
		/// the BoundingRect calls, then merges the chosen objects' extents into the global
		/// rectangle through ref parameters.
		/// </summary>
		protected void UpdateBoundingRect(int flag)
		{
			ViewportSetup(this.Width, this.Height);

			gl.MatrixMode(OpenGL.GL_PROJECTION);								// Select The Projection Matrix
			gl.LoadIdentity();

			ApplyZoom();

			switch(projectionMode)
			{
				case projectionType.Parallel:
					SceneSetupOrtho3D();
					break;
				case projectionType.Perspective:
					SceneSetupPerispective3D();
					break;
			}

			gl.MatrixMode(OpenGL.GL_MODELVIEW);								// Select The Modelview Matrix
			gl.LoadIdentity();												// Reset The Modelview Matrix

			gl.Translatef(0.0f, 0.0f, zModel);									// Move The Camera zModell units to positiv
			gl.Rotatef(MU.radToDeg(rotAngle), rotAxis.x, rotAxis.y, rotAxis.z);	// Rotate the camera
			gl.Rotatef(-90, 1.0f, 0.0f, 0.0f);									// Rotate around x axis by -90. Without this statement the front view is
																				// rotated by 90 degrees around the x axis. This statement corrects this.

			CenterTheModel();													// center the model usig the x,y,z shifts
			gl.Scalef(scaleTo100, scaleTo100, scaleTo100);	

			// The fields start inverted so that the first extent merged replaces them.
			globalLeft = float.MaxValue;
			globalBottom = float.MaxValue;
			globalRight = float.MinValue;
			globalTop = float.MinValue;

			// Flag 0 falls into all three branches, so it is the union of the other cases.
			if(flag == 1 || flag == 0)
			{
				workarea.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
			}
			
			if(flag == 2 || flag == 0)
			{
				qf1.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
				qf2.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
				qf3.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
				qf4.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
				qf5.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
				qf6.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
			}
			
			if(flag == 3 || flag == 0)
			{
				// Only bound1 is tested; bound2..bound8 are used whenever it is non-null.
				if(bound1 != null)
				{
					bound1.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
					bound2.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
					bound3.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
					bound4.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
					bound5.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
					bound6.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
					bound7.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
					bound8.BoundingRect(ref globalLeft, ref globalBottom, ref globalRight, ref globalTop);
				}
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Ctrl combinations are handled first. Delete is checked separately, so it deletes with or
		/// without modifiers. Ctrl with numpad minus calls Zoom(40) and with numpad plus calls
		/// Zoom(-40).
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			if((e.Modifiers & Keys.Control) == Keys.Control)
			{
				switch (e.KeyCode)
				{
					case Keys.A:												//Select all
						SelectAll();
						break;
					case Keys.F:												//Flip normals
						FlipNormalSelected();
						break;
					case Keys.D:												//Duplicate selected
						DuplicateSelected();
						break;
					case Keys.Subtract:
						Zoom(40);
						break;
					case Keys.Add:
						Zoom(-40);
						break;
					case Keys.I:												//Invert selection
						InvertSelection();
						break;
				}
			}

			switch (e.KeyCode)
			{
				case Keys.Delete:												//Delete selected
					DeleteSelected();
					break;
			}
			base.OnKeyUp(e);
		}

		/// <summary>
		/// Flipped entities are also deselected. Each item in entities must be an EntityStandard or
		/// the foreach cast throws.
		/// </summary>
		public void FlipNormalSelected()
		{
			foreach(EntityStandard entity in entities)
			{
				if(entity.Selected)
				{
					entity.FlipNormal();
					entity.Selected = false;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// Count is read again on every pass, so appended copies are visited by the same loop. The
		/// original is deselected after it is copied, and refinement and model size are recomputed
		/// once at the end.
		/// </summary>
		public void DuplicateSelected()
		{
			for(int i = 0 ; i < entities.Count ; i++)
			{
				EntityStandard o = (EntityStandard)entities[i];
				if(o.Selected)
				{
					EntityStandard d = o.Duplicate();
					d.ApplyTransform(new Transformation(0, 0, 0, 50, 100, 50));

					entities.Add(d);
					o.Selected = false;
				}
			}
			UpdateRefinement();
			UpdateModelSize();
			this.Invalidate();
		}

		/// <summary>
		/// Walks backwards so that RemoveAt never shifts an index that is still to be visited.
		/// Labels are cleared only when no entity remains.
		/// </summary>
		public void DeleteSelected()
		{
			for(int i = entities.Count - 1 ; i >= 0 ; i--)
			{
				if(((EntityStandard)entities[i]).Selected)
				{
					entities.RemoveAt(i);
				}
			}
			UpdateModelSize();
			this.Invalidate();

			if(entities.Count == 0)
			{
				labels.Clear();
			}
		}

		/// <summary>
		/// The axis (0.7, -0.7, -0.2) has length sqrt(1.02) ≈ 1.01, so it normalizes to about
		/// (0.693, -0.693, -0.198). Unlike the other presets, this one refits the zoom.
		/// </summary>
		public void IsoView()
		{
			rotAxis.x = 0.7f;												
			rotAxis.y = -0.7f;
			rotAxis.z = -0.2f;

			rotAxis.Normalize();
			rotAngle = MU.degToRad(45);

			UpdateCameraQuat(false);

			ZoomFit();
		}

		/// <summary>
		/// The preset axes are already unit length, so they are not normalized. Refresh repaints at
		/// once and leaves the zoom unchanged.
		/// </summary>
		public void TopView()
		{
			rotAxis.x = 1.0f;												
			rotAxis.y = 0.0f;
			rotAxis.z = 0.0f;
			rotAngle = MU.degToRad(90);

			UpdateCameraQuat(false);

			this.Refresh();
		}

		public void FrontView()
		{
			rotAxis.x = 1.0f;												
			rotAxis.y = 0.0f;
			rotAxis.z = 0.0f;
			rotAngle = 0;

			UpdateCameraQuat(false);

			this.Refresh();						
		}

		public void SideView()
		{
			rotAxis.x = 0.0f;												
			rotAxis.y = 1.0f;
			rotAxis.z = 0.0f;
			rotAngle = MU.degToRad(-90);

			UpdateCameraQuat(false);

			this.Refresh();
		}
#endregion

		/// <summary>
		/// The rotate-point flag is cleared only when Ctrl alone is held. For a left click, both
		/// corners start at the cursor, so a release without movement gives a zero-size box.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(RotateButtonDown)
			{
				if(Control.ModifierKeys == Keys.Control)
				{
					newRotatePoint = false;
				}
			}

			if(e.Button == MouseButtons.Left)
			{
				if(selectVisibleByPickButtonDown)
				{
					action = actionType.SelectVisibleByPick;
					curPoint.x = e.X;
					curPoint.y = e.Y;
					lastPoint.x = curPoint.x;
					lastPoint.y = curPoint.y;
				}
				else if(selectVisibleByBoxButtonDown)
				{
					action = actionType.SelectVisibleByBox;
					curPoint.x = e.X;
					curPoint.y = e.Y;
					lastPoint.x = curPoint.x;
					lastPoint.y = curPoint.y;
				}
				else if(selectByPickButtonDown)
				{
					action = actionType.SelectByPick;
					curPoint.x = e.X;
					curPoint.y = e.Y;
					lastPoint.x = curPoint.x;
					lastPoint.y = curPoint.y;
				}
				else if(selectByBoxButtonDown)
				{
					action = actionType.SelectByBox;
					curPoint.x = e.X;
					curPoint.y = e.Y;
					lastPoint.x = curPoint.x;
					lastPoint.y = curPoint.y;
				}
			}
			base.OnMouseDown(e);
		}

		/// <summary>
		/// The cursor position is always recorded. Only the box actions move the free corner and
		/// repaint, which lets DrawSelectionBox follow the drag.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			mouseX = e.X;
			mouseY = e.Y;

			//---------------------------------------
			// display selection box (green/red line)
			//---------------------------------------
			switch(action)
			{
				case actionType.SelectByBox:
				case actionType.SelectVisibleByBox:
					curPoint.x = e.X;
					curPoint.y = e.Y;
					SelectionBoxOnStatusBar();
					this.Invalidate();
					break;
			}
			base.OnMouseMove(e);
		}

		/// <summary>
		/// Window y runs downward and OpenGL window y runs upward, so y becomes Height - y. A thin
		/// box is widened around its start: with pickBoxSize 6, a click at x = 100 gives w = 0, so
		/// x1 = 97 and w = 6, covering 97..102.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{

			int x1 = (int)lastPoint.x;
			int x2 = (int)curPoint.x;
			int y1 = (int)(Height - lastPoint.y);
			int y2 = (int)(Height - curPoint.y);
			NormalizeBox(ref x1, ref y1, ref x2, ref y2);

			int w = x2 - x1;
			int h = y2 - y1;
			if(w < pickBoxSize)
			{
				x1 -= pickBoxSize / 2;
				w = pickBoxSize;
			}
			if(h < pickBoxSize)
			{
				y1 -= pickBoxSize / 2;
				h = pickBoxSize;
			}

			// True when Ctrl is held, even alongside other keys. It makes the selection toggle or
			// add instead of replacing.
			bool button = (Control.ModifierKeys & Keys.Control) == Keys.Control;

			switch(action)
			{
				case actionType.SelectVisibleByPick:
				case actionType.SelectVisibleByBox:
						// Repeats the camera setup of UpdateBoundingRect so that the colour-coded
						// pass lines up with what the user sees.
						gl.MatrixMode(OpenGL.GL_PROJECTION);								// Select The Projection Matrix
						gl.LoadIdentity();

						ApplyZoom();

						switch(projectionMode)
						{
							case projectionType.Parallel:
								SceneSetupOrtho3D();
								break;
							case projectionType.Perspective:
								SceneSetupPerispective3D();
								break;
						}

						gl.MatrixMode(OpenGL.GL_MODELVIEW);								// Select The Modelview Matrix
						gl.LoadIdentity();												// Reset The Modelview Matrix

						gl.Translatef(0.0f, 0.0f, zModel);								// Move The Camera zModell units to positiv
						gl.Rotatef(MU.radToDeg(rotAngle), rotAxis.x, rotAxis.y, rotAxis.z);// Rotate the camera
						gl.Rotatef(-90, 1.0f, 0.0f, 0.0f);								// Rotate around x axis by -90. Without this statement the front view is
																						// rotated by 90 degrees around the x axis. This statement corrects this.

						CenterTheModel();							

						gl.Scalef(scaleTo100, scaleTo100, scaleTo100);	

						DrawBackBufferSelectableEntities();

					// select the visible entities
						ArrayList ids = new ArrayList();

						if(!button)
						{
						// clear all selected
							foreach(EntityStandard entity in entities)
							{
								entity.Selected = false;
							}
						}

					// copy the buffer
						byte[] buffer = new byte[w * 3 * h];
						gl.ReadBuffer(OpenGL.GL_BACK);

						gl.PixelStorei(OpenGL.GL_PACK_ALIGNMENT, 1);
						gl.ReadPixels(x1, y1, w, h, OpenGL.GL_RGB, OpenGL.GL_UNSIGNED_BYTE, buffer);

					// evaluate the color of the pixel, split it into RGB-Values and 
					// add the entity, that was drawn with this color if the value is unique.
						int last_id = -1;

						int n = w * h;
						for (int i = 0; i < n; i++)
						{
							int p = i * 3;
							// Reverses the encoding in DrawBackBufferSelectableEntities: R is the
							// low byte, G the middle and B the high byte. Entity 300 is drawn as
							// (44, 1, 0) and decodes to 44 + 256 = 300. Values not below Count are
							// ignored, and last_id skips runs of equal pixels before the slower
							// Contains scan.
							int id = buffer[p] + (buffer[p + 1] << 8) + (buffer[p + 2] << 16);
							if(id < entities.Count && id != last_id)
							{
								if(!ids.Contains(id))
								{
									ids.Add(id);
								}
								last_id = id;
							}
						}

						// A visible pick keeps only the first id found. ReadPixels returns the
						// bottom row first, so that is the first id in bottom-up, left-to-right
						// order.
						if(action == actionType.SelectVisibleByPick && ids.Count > 1)
						{
							ids.RemoveRange(1, ids.Count - 1);
						}

						// With Ctrl, each found entity is toggled; otherwise it is set, after the
						// earlier clear.
						if(button)
						{
							foreach(int id in ids)
							{
								EntityStandard entity = (EntityStandard)entities[id];
								entity.Selected = !entity.Selected;
							}
							DrawScene(1, true);
						}
						else
						{
							foreach(int id in ids)
							{
								EntityStandard entity = (EntityStandard)entities[id];
								entity.Selected = true;						
							}						
							DrawScene(1, true);
						}
						break;
				case actionType.SelectByPick:
				case actionType.SelectByBox:
					// Without Ctrl, both entity and polyline selections are cleared first.
					if(!button)
					{
						foreach(EntityStandard entity in entities)
						{
							entity.Selected = false;
						}
						selectedPolyIDs.Clear();
					}

					// Pinned so that the array address given to SelectBuffer stays fixed until the
					// hits have been read; it is freed after they are used.
					GCHandle gch = GCHandle.Alloc(selectBuffer, GCHandleType.Pinned);
					gl.SelectBuffer(selectBufferSize, selectBuffer);						// Set the buffer
					gl.RenderMode(OpenGL.GL_SELECT);											// Deactivates Rendering Mode

					#region Pickmatrix
					gl.MatrixMode(OpenGL.GL_PROJECTION);								// Select The Projection Matrix
					gl.LoadIdentity();

					// Viewport origin 0,0. The pixel box is converted to zoom units with the same
					// scaling idea as ZoomWindow, and its centre and size restrict picking to that
					// region.
					int[] viewport = new int[4];
					viewport[2] = (int)viewportRect.Width;
					viewport[3] = (int)viewportRect.Height;

					float f = prevZoomRect.Width / viewportRect.Width;

					float x = prevZoomRect.X + x1 * f;
					float y = prevZoomRect.Y + y1 * f;
					float width = w * f;
					float height = h * f;

					glu.PickMatrix(x + width / 2, y + height / 2, width, height, viewport);
					#endregion

					switch(projectionMode)
					{
						case projectionType.Parallel:
							SceneSetupOrtho3D();
							break;
						case projectionType.Perspective:
							SceneSetupPerispective3D();
							break;
					}

					gl.MatrixMode(OpenGL.GL_MODELVIEW);								// Select The Modelview Matrix
					gl.LoadIdentity();												// Reset The Modelview Matrix

					gl.Translatef(0.0f, 0.0f, zModel);									// Move The Camera zModell units to positiv
					gl.Rotatef(MU.radToDeg(rotAngle), rotAxis.x, rotAxis.y, rotAxis.z);	// Rotate the camera
					gl.Rotatef(-90, 1.0f, 0.0f, 0.0f);									// Rotate around x axis by -90. Without this statement the front view is
																						// rotated by 90 degrees around the x axis. This statement corrects this.

					CenterTheModel();													// center the model using the x,y,z shifts
					gl.Scalef(scaleTo100, scaleTo100, scaleTo100);	

					DrawSelectableEntities();

					// Returning to GL_RENDER gives the hit count. Each record is name count, min
					// depth, max depth and the names. DrawSelectableEntities keeps one name on the
					// stack, so every record is four ints and its name sits at offset 3.
					int hits = gl.RenderMode(OpenGL.GL_RENDER);
					// With Alt alone held, the first hit sets rotatePolyID instead of changing the
					// selection.
					if(hits > 0 && Control.ModifierKeys != Keys.Alt)
					{                                               
						if(action == actionType.SelectByPick)
						{
							// Only the first hit record is used, which is not necessarily the
							// nearest one.
							int entityID = selectBuffer[3];

							if(button)
							{
								if(selectedPolyIDs.Contains(entityID))
								{
									DeselectSameIDs(entityID);
								}
								else
								{
									SelectSameIDs(entityID);
								}
							}
							else
							{
								SelectSameIDs(selectBuffer[3]);
							}
						}
						else
						{
							// Hits are polyList indexes, and many can share one Polygon.ID, so each ID
							// is selected, or with Control toggled, once against the selection from
							// before the box.
							ArrayList wasSelected = (ArrayList)selectedPolyIDs.Clone();
							for(int i = 0 ; i < hits ; i++)
							{
								// Name of hit i, a polyList index.
								int entityID = selectBuffer[i * 4 + 3];
							
								if(button && wasSelected.Contains(entityID))
								{
									DeselectSameIDs(entityID);
								}
								else if(!selectedPolyIDs.Contains(entityID))
								{
									SelectSameIDs(entityID);
								}
							}
						}
					}
					else if(hits > 0)
					{
						rotatePolyID = selectBuffer[3];
					}

					gch.Free();

					if(OnSelectedEventHandler != null)
					{
						OnSelectedEventHandler(this, null);
					}
					break;
			}

			base.OnMouseUp(e);				
		}

		/// <summary>
		/// id is a polyList index; its Polygon's ID chooses the group. SelectSameIDs2 appends
		/// without checking for duplicates, so OnMouseUp checks or clears selectedPolyIDs first.
		/// </summary>
		public void SelectSameIDs(int id)
		{
			byte[] polyBlob = (byte[])polyList.List[id];
			Polygon polygon = new Polygon(polyBlob);

			SelectSameIDs2(polygon.ID);
		}

		/// <summary>
		/// Decodes every blob on each call and stores matching polyList indexes, not ID values, in
		/// selectedPolyIDs.
		/// </summary>
		public void SelectSameIDs2(int ID)
		{
			if(polyList != null)
			{
				byte[] polyBlob;
				Polygon polygon = null;

				for(int i = 0 ; i < polyList.List.Count ; i++)
				{
					polyBlob = (byte[])polyList.List[i];
					polygon = new Polygon(polyBlob);

					if(polygon.ID == ID)
					{
						selectedPolyIDs.Add(i);
					}
				}
			}
		}

		public void DeselectAllPolys()
		{
			selectedPolyIDs.Clear();			
			this.Invalidate();
		}

		/// <summary>
		/// ArrayList.Remove drops one occurrence of each index in the group.
		/// </summary>
		public void DeselectSameIDs(int id)
		{
			if(polyList != null)
			{
				byte[] polyBlob = (byte[])polyList.List[id];
				Polygon polygon = new Polygon(polyBlob);
				int _ID = polygon.ID;

				for(int i = 0 ; i < polyList.List.Count ; i++)
				{
					polyBlob = (byte[])polyList.List[i];
					polygon = new Polygon(polyBlob);

					if(polygon.ID == _ID)
					{
						selectedPolyIDs.Remove(i);
					}
				}
			}
		}

		/// <summary>
		/// Affects entities only; selectedPolyIDs is cleared separately by DeselectAllPolys.
		/// </summary>
		public void ClearSelection()
		{
			foreach(EntityStandard entity in entities)
			{
				entity.Selected = false;
			}
			this.Invalidate();
		}

		public void SelectAll()
		{
			foreach(EntityStandard entity in entities)
			{
				entity.Selected = true;
			}
			this.Invalidate();
		}

		public void InvertSelection()
		{
			foreach(EntityStandard entity in entities)
			{
				entity.Selected = !entity.Selected;
			}

			this.Invalidate();
		}

		/// <summary>
		/// Draws each polyline segment under a name so that select mode can report it. A point is
		/// skipped when any scaled coordinate equals -1e+30f. Skipping does not break the chain:
		/// for points 0, 1 (skipped) and 2, one segment runs from 0 to 2 and is named 0. The first
		/// valid point draws nothing.
		/// </summary>
		protected override void DrawSelectableEntities()
		{
			gl.Disable(OpenGL.GL_LIGHTING);
			
		// selection with select buffer
			gl.InitNames();
			gl.PushName(0);

			int i = 0, lastIndex = 0;
			Polygon lastPolygon = null;
			Polygon curPolygon = null;
			// The name stack is already set up before this early return.
			if(polyList == null) return;

			foreach(byte[] polyBlob in polyList.List)
			{
				curPolygon = new Polygon(polyBlob);
				curPolygon.X *= xfaktor;
				curPolygon.Y *= yfaktor;
				curPolygon.Z *= zfaktor;

				if(curPolygon.X != -1e+30f && curPolygon.Y != -1e+30f && curPolygon.Z != -1e+30f)
				{
					if(lastPolygon == null)
					{
						lastPolygon = curPolygon;
						lastIndex = i;
					}
					else
					{
						// The name is the polyList index of the segment's start point, the previous
						// valid point; the segment runs from there to the current one.
						gl.LoadName((uint)lastIndex);
					// selection start
						gl.Begin(OpenGL.GL_LINES);
							gl.Vertex3f(lastPolygon.X + transX, lastPolygon.Y + transY, lastPolygon.Z + transZ);
							gl.Vertex3f(curPolygon.X + transX, curPolygon.Y + transY, curPolygon.Z + transZ);
						gl.End();
					// selection end
						lastPolygon = curPolygon;
						lastIndex = i;
					}
				}
				i++;
			}
		}

		// the index of the entity and the color it was drawn with are equal, because 
		// kind of a reverse hash was necessary.
		protected void DrawBackBufferSelectableEntities()
		{
            // Culling, when enabled, and fill mode make the colour of each pixel come from the
            // visible front faces. Lighting is off so that colours stay exact for decoding.
            if (backFaceCulling)
            {
                gl.Enable(OpenGL.GL_CULL_FACE);
            }
            gl.Disable(OpenGL.GL_LIGHTING);
			gl.PolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_FILL);

			Color c;
			int i = 0;

			foreach(EntityStandard entity in entities)
			{
				// Alpha is 0 and the index is split into R, G and B bytes, giving 2^24 distinct
				// codes. For i = 70000: R = 112, G = 17, B = 1.
				c = Color.FromArgb(0, i % 256, (i >> 8) % 256, (i >> 16) % 256);
				entity.DrawForSelection(c);

				i++;
			}
		}

		/// <summary>
		/// Uses the same y flip as OnMouseUp. A translucent fill at alpha 140 is drawn, then a
		/// dashed outline in black or white depending on backgroundMode.
		/// </summary>
		protected override void DrawSelectionBox(byte r, byte g, byte b)
		{
			int x1 = (int)curPoint.x;
			int y1 = (int)(Height - curPoint.y);
			int x2 = (int)lastPoint.x;
			int y2 = (int)(Height - lastPoint.y);
			NormalizeBox(ref x1, ref y1, ref x2, ref y2);

			gl.Enable(OpenGL.GL_BLEND);
				gl.BlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);
				gl.Color4ub(r, g, b, 140);
				gl.Disable(OpenGL.GL_CULL_FACE);
				gl.PolygonMode(OpenGL.GL_FRONT, OpenGL.GL_FILL);
				gl.Begin(OpenGL.GL_POLYGON);
					DrawBox(x1, y1, x2, y2, 0);
				gl.End();
			gl.Disable(OpenGL.GL_BLEND);
		
			if(backgroundMode == 0){ gl.Color3ub(0, 0, 0); }
			else{ gl.Color3ub(255, 255, 255); }

			gl.LineStipple(1, 0x0F0F);
			gl.Enable(OpenGL.GL_LINE_STIPPLE);			
				gl.Begin(OpenGL.GL_LINE_LOOP);												// Draw a quad
					DrawBox(x1, y1, x2, y2, 1);
				gl.End();
			gl.Disable(OpenGL.GL_LINE_STIPPLE);
		}

		/// <summary>
		/// Nine swatches 16 px apart run from blue to red, each drawn leftward from x = 45 and a
		/// pixel wider than the one before, with a title and five value labels on top.
		/// </summary>
		protected override void DrawLegend()
		{
			gl.PolygonMode(OpenGL.GL_FRONT_AND_BACK, OpenGL.GL_FILL);
			gl.Enable(OpenGL.GL_BLEND);
			gl.BlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);
			gl.Disable(OpenGL.GL_LIGHTING);

			drawRect(45, this.Height - 206 + 2, 13, 13, Color.FromArgb(180, 0, 0, 255));
			drawRect(45, this.Height - 206 + 18, 14, 13, Color.FromArgb(180, 0, 127, 255));
			drawRect(45, this.Height - 206 + 34, 15, 13, Color.FromArgb(180, 0, 255, 255));
			drawRect(45, this.Height - 206 + 50, 16, 13, Color.FromArgb(180, 0, 255, 127));
			drawRect(45, this.Height - 206 + 66, 17, 13, Color.FromArgb(180, 0, 255, 0));
			drawRect(45, this.Height - 206 + 82, 18, 13, Color.FromArgb(180, 127, 255, 0));
			drawRect(45, this.Height - 206 + 98, 19, 13, Color.FromArgb(180, 255, 255, 0));
			drawRect(45, this.Height - 206 + 114, 20, 13, Color.FromArgb(180, 255, 127, 0));
			drawRect(45, this.Height - 206 + 130, 21, 13, Color.FromArgb(180, 255, 0, 0));

			gl.Disable(OpenGL.GL_BLEND);

			if(backgroundMode == 0){ gl.Color3ub(0, 0, 0); }
			else{ gl.Color3ub(255, 255, 255); }

			DrawBoldText(25, this.Height - 36, "Stress level (MPa)");
			DrawText(53, this.Height - 207 + 140, "250");
			DrawText(53, this.Height - 207 + 105, "200");
			DrawText(53, this.Height - 207 + 70, "150");
			DrawText(53, this.Height - 207 + 35, "100");
			DrawText(53, this.Height - 207, "50");
		}

		/// <summary>
		/// The quad runs from x back to x - width, so its right edge stays fixed. It lies at
		/// zLabels + 1.
		/// </summary>
		private void drawRect(int x, int y, int width, int height, Color color)
		{
			gl.Color4ub(color.R, color.G, color.B, color.A);
			gl.Begin(OpenGL.GL_POLYGON);												// Draw a quad
			gl.Vertex3i(x, y, (int)zLabels + 1);
			gl.Vertex3i(x, y + height, (int)zLabels + 1);
			gl.Vertex3i(x - width, y + height, (int)zLabels + 1);
			gl.Vertex3i(x - width, y, (int)zLabels + 1);
			gl.End();
		}

		/// <summary>
		/// Twenty ticks 7 px apart. The filled count is 20 * value / 100 in integer division: 37
		/// gives 7 red ticks and 13 grey ones. Red ticks appear only when the value is above 5.
		/// Each tick translates before it is drawn, so the first sits at y = 16 + 7.
		/// </summary>
		protected override void DrawProgressBar()
		{
			gl.Color3ub(50, 50, 50);
			if(progressBarValue > 0)
			{
				DrawText(this.Width - 74, 178, "Working...");				
			}
			else
			{
				DrawText(this.Width - 42, 178, "Idle");				
			}
			DrawText(this.Width - 75, 156, "100%");
			DrawText(this.Width - 63, 18, "0%");

			gl.Enable(OpenGL.GL_BLEND);
			gl.BlendFunc(OpenGL.GL_SRC_ALPHA, OpenGL.GL_ONE_MINUS_SRC_ALPHA);
			gl.Color4ub(220, 0, 0, 150);

			gl.PushMatrix();
		if(progressBarValue > 5)
		{
			for(int i = 0 ; i < 20 * progressBarValue / 100 ; i ++)
			{
				gl.Translatef(0.0f, 7.0f, 0.0f);
					drawProgressTick(Width - 40, 16);
			}
		}
			gl.PopMatrix();

			gl.Color4ub(0, 0, 0, 63);
			gl.PushMatrix();
			int curval = (20 * progressBarValue / 100);
			// The grey run is first shifted past the red ticks so that it continues from slot
			// curval.
			gl.Translatef(0.0f, 7 * curval, 0.0f);
			for(int i = curval ; i < 20 ; i ++)
			{
				gl.Translatef(0.0f, 7.0f, 0.0f);
					drawProgressTick(Width - 40, 16);
			}
			gl.PopMatrix();

			gl.Disable(OpenGL.GL_BLEND);
		}

		/// <summary>
		/// A 16 x 4 quad at zLabels + 1; its position is moved by the caller's translations.
		/// </summary>
		private void drawProgressTick(int x, int y)
		{
			gl.Begin(OpenGL.GL_POLYGON);												// Draw a quad
			gl.Vertex3i(x, y, (int)zLabels + 1);
			gl.Vertex3i(x + 16, y, (int)zLabels + 1);
			gl.Vertex3i(x + 16, y + 4, (int)zLabels + 1);
			gl.Vertex3i(x, y + 4, (int)zLabels + 1);
			gl.End();
		}
	}
}
