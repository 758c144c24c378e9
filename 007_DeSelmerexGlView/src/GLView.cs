/*
 * Hosts an OpenGL view control and turns a CNC polyline list into compiled OpenGL display lists,
 * alongside a work-area quad, six workpiece faces and eight bounding points. showLines resets the
 * scene, computes the scaled bounds and opens display list 10. A 40 ms timer then calls go() in
 * batches of up to 10000 entries. When a pass finishes, glListCreate closes the list and either
 * starts the next pass (rapid moves into list 5, then an optional radius-correction path into list
 * 11) or applies the zoom and finishes. FinalizeReady is 0 while passes run and blocks new
 * showLines calls; Cancel closes the open list and sets it back to 1. The other members forward
 * view, tool, origin and selection settings to the inner control and repaint it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.Utility.CNC;
using System.Collections.Generic;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.GlView.Standard;
using De.Selmerex.GlView.Geometry;
using Point = De.Selmerex.GlView.Standard.Point;

namespace De.Selmerex.GlView
{
    public partial class GLView : UserControl
    {
        /// <summary>
        /// Zoom choice applied by glListCreate once every pass has finished. The aliases below
        /// share the five base values, so All and ALL act exactly like ZoomAll. Every NoZoom alias
        /// leaves the view unchanged, because the switch in glListCreate has no case for it.
        /// </summary>
        public enum ZommType
        {
            ZoomAll,
            ZoomArea,
            ZoomPiece,
            ZoomPoly,
            NoZoom,
            // The names the main program's callers use for these values.
            All = ZoomAll, ALL = ZoomAll,
            area = ZoomArea,
            /// <summary>
            /// GetZCenter shares the value of ZoomPoly, so it selects the iso view followed by the
            /// polyline zoom.
            /// </summary>
            GetZCenter = ZoomPoly,
            None = NoZoom, NoChange = NoZoom, Normal = NoZoom, only = NoZoom, Redraw = NoZoom, Tools = NoZoom, UserState = NoZoom
        };

        #region properties

        /// <summary>
        /// Height span MaxZ - MinZ of the scaled polyline, set by initParams; go() applies depth
        /// shading only when it is above zero.
        /// </summary>
        float zRange = 0;
        bool showcoor = false;
        bool selectable = false;

        Color upscolor = Color.Red;
        Color nonshadowcolor = Color.Green;
        Color materialcolor = Color.Green;
        Color myRCColor = Color.Black;

        /// <summary>
        /// When true and zRange is positive, go() shifts the brightness of cutting segments
        /// according to their height.
        /// </summary>
        bool shadow = true;

        /// <summary>
        /// Index of the next entry of polyListGo that go() will read; initDraw resets it to 0, and
        /// timer1_Tick compares it with nLines to detect the end of a pass.
        /// </summary>
        int progress = 0;

        SizeF workareasize = new SizeF(100, 100);
        /// <summary>
        /// Workpiece box as x, y, z origin followed by length along x, width along y and height
        /// along z; read by createWorkPiece and modifyWorkPiece.
        /// </summary>
        float[] workpiecesize = { 0, 0, 0, 50, 50, 5 };

        /// <summary>
        /// 1 when no display-list pass is running; initDraw sets it to 0, and glListCreate or
        /// Cancel set it back to 1.
        /// </summary>
        int finalizeready = 0x01;

        #endregion

        #region neu-member

        /// <summary>
        /// Offset added to 10 for the main display list number; showLines resets it to 0, so the
        /// main pass compiles into list 10.
        /// </summary>
        uint layerID = 0;
        /// <summary>
        /// Number of entries the current pass reads; initParams sets it from polyList, and
        /// glListCreate sets it from polyListRadCr for the radius-correction pass.
        /// </summary>
        public int nLines = 0;

        /// <summary>
        /// Scale factors passed to showLines and applied to the bounds in initParams and to every
        /// point in go().
        /// </summary>
        float xfaktor;
        float yfaktor;
        float zfaktor;

        /// <summary>
        /// Speed bounds of the polyline, overwritten by initParams from MinSpeed and MaxSpeed.
        /// </summary>
        private float speedMin = 10000;
        private float speedMax = -10000;
        private float speedRange = 0;
        /// <summary>
        /// Centre of the scaled bounding box, used by newRotatePoint as the rotation centre before
        /// translation and scaling.
        /// </summary>
        private float orgMidX, orgMidY, orgMidZ;
        /// <summary>
        /// Scaled bounds of the polyline from initParams, also copied into the inner control and
        /// used to place the eight bounding points.
        /// </summary>
        private float MinX, MinY, MinZ, MaxX, MaxY, MaxZ;
        Color cL = Color.Black;
        Color cR = Color.Black;
        /// <summary>
        /// Colour of segments whose tool is missing or inactive; lineStipple sets it before
        /// enabling dashing.
        /// </summary>
        Color noToolColor = Color.LightGray;

        /// <summary>
        /// detectLayers compares points against this value together with y1, z1, x2 and y2, and
        /// writes -1.123f back when it ends.
        /// </summary>
        float x1 = -1.123f;
        private float y1, z1, x2, y2;

        /// <summary>
        /// The main path, the radius-correction path, and whichever of the two the current pass
        /// reads in go().
        /// </summary>
        PolygonList polyList;
        PolygonList polyListRadCr;
        PolygonList polyListGo;
        /// <summary>
        /// poly is the entry just read, poly1 the start of the next segment and poly2 its end;
        /// initDraw resets poly1 and poly2 to null so each pass starts without a previous point.
        /// </summary>
        Polygon poly, poly1, poly2;
        /// <summary>
        /// Whether the current point counts as a cutting move, after the vertical-move adjustment
        /// in go().
        /// </summary>
        bool down;

        /// <summary>
        /// Kind of move the current pass draws: false draws segments ending at down points, true
        /// draws segments ending at up points.
        /// </summary>
        bool drawUpFlag = false;

        public event idListEventHandler OnIdListEventHandler;
        public event layersCountEventHandler OnLayersCountEventHandler;
        /// <summary>
        /// Raised by timer1_Tick at the end of each pass; the constructor subscribes glListCreate
        /// to it, and that handler drives the pass sequence.
        /// </summary>
        public event glListCreateEventHandler OnGlListCreateEventHandler;

        bool helpFlag = false;
        /// <summary>
        /// Current segment colour, kept between iterations; a down segment with no tool and shading
        /// off therefore reuses the previous colour.
        /// </summary>
        Color c;
        double rgb;

        /// <summary>
        /// Dash patterns for lineStipple, which uses only index 1.
        /// </summary>
        ushort[] lineStipples = { 0xaaaa, 0x0f0f, 0xfff0, 0x000f, 0x1111 };

        /// <summary>
        /// Work-area quad and the six workpiece faces, shared by reference with the inner control,
        /// which draws them; modifyWorkArea and modifyWorkPiece edit their vertices in place.
        /// </summary>
        private QuadFace workarea;
        private QuadFace qf1;
        private QuadFace qf2;
        private QuadFace qf3;
        private QuadFace qf4;
        private QuadFace qf5;
        private QuadFace qf6;

        /// <summary>
        /// Eight corners of the scaled bounding box, created by createBoundingPoints;
        /// modifyMinMaxPoint moves them when the part is translated or scaled.
        /// </summary>
        private Point bound1;
        private Point bound2;
        private Point bound3;
        private Point bound4;
        private Point bound5;
        private Point bound6;
        private Point bound7;
        private Point bound8;

        /// <summary>
        /// Zoom choice stored by showLines and applied by glListCreate after the last pass.
        /// </summary>
        ZommType zoomtype;

        Delaunay delaunay = new Delaunay();

        /// <summary>
        /// Unit circle points from calcRadCrCircle, scaled by the tool diameter in drawRadCrCircle.
        /// </summary>
        List<Polygon> rcPoints;
        /// <summary>
        /// Pass state for glListCreate: aa is set while the rapid-move pass runs and bb while the
        /// radius-correction pass runs; both are cleared on finish or by Cancel.
        /// </summary>
        bool aa = false, bb = false;

        byte myRadiusThickness = 2;
        /// <summary>
        /// When true, the radius-correction path is drawn in myRCColor instead of the computed
        /// segment colour.
        /// </summary>
        bool myRCColorOn = true;


        #endregion

        #region ctor und dispose

        /// <summary>
        /// initialisiert die Userinterface
        /// </summary>
        public GLView()
        {
            // Designer setup must run first, because every following step uses
            // openGLControlProfessional1.
            InitializeComponent();
            // Both helpers hand their quads to the inner control and add them to its entity list,
            // so the work area and box are visible before any polyline is shown.
            createWorkArea();
            createWorkPiece();
            openGLControlProfessional1.TopView();
            openGLControlProfessional1.UpdateRefinement();
            openGLControlProfessional1.UpdateModelSize();
            openGLControlProfessional1.LoadTextures();
            // Messages from the control go to StatusText, which discards them.
            openGLControlProfessional1.openglMessage += new OpenGLControl.MessageHandler(StatusText);
            // Subscribing to its own event wires the end of each timer-driven pass to
            // glListCreate.
            this.OnGlListCreateEventHandler += new glListCreateEventHandler(glListCreate);
            // Seeds the Delaunay object with the corners of a 600 by 600 square centred on the
            // origin at z 0.
            delaunay.AddPoint3D(-300, 300, 0);
            delaunay.AddPoint3D(300, 300, 0);
            delaunay.AddPoint3D(300, -300, 0);
            delaunay.AddPoint3D(-300, -300, 0);
        }




        #endregion

        #region auslöser

        void openGLControlProfessional1_Paint(object sender, PaintEventArgs e)
        {
            // The rendering context is made current before DrawScene, so the GL calls go to this
            // control.
            openGLControlProfessional1.MakeRenderingContextCurrent();
            openGLControlProfessional1.DrawScene(1, true);
        }

        /// <summary>
        /// Receiver for the inner control's messages; its empty body drops them.
        /// </summary>
        public void StatusText(string str)
        {
        }

        #endregion

        #region Methoden

        /// <summary>
        /// zeichnet die workarea
        /// </summary>
        public void showWorkArea(bool flag)
        {
            // The flag is read by the control on its next paint, which Invalidate requests;
            // showWorkPiece and showUPs work the same way.
            openGLControlProfessional1.showWorkArea = flag;
            openGLControlProfessional1.Invalidate();
        }

        /// <summary>
        /// zeichnet das materail
        /// </summary>
        public void showWorkPiece(bool flag)
        {
            openGLControlProfessional1.showWorkPiece = flag;
            openGLControlProfessional1.Invalidate();
        }

        /// <summary>
        /// zeichnet die upPolyLines
        /// </summary>
        public void showUPs(bool flag)
        {
            openGLControlProfessional1.showUPs = flag;
            openGLControlProfessional1.Invalidate();
        }

        /// <summary>
        /// voriübergehendes deaktivieren der fläche (z.b. beim stl positionieren)
        /// </summary>
        public void disableWorkAreaPiece(bool flag)
        {
            // True collapses the x value of vertices 1 and 2 and the y value of vertices 2 and 3
            // to zero, shrinking the quad to a point at the origin. False changes nothing here;
            // the size returns only when modifyWorkArea runs, for example through apply or select.
            if (flag)
            {
                workarea.Vertices[1, 0] = 0;
                workarea.Vertices[2, 0] = 0;

                workarea.Vertices[2, 1] = 0;
                workarea.Vertices[3, 1] = 0;
            }
            openGLControlProfessional1.Invalidate();
        }

        /// <summary>
        /// schaltet die schattenanzeige ein/aus
        /// </summary>
        public void shaded(bool shaded)
        {
            // ShadedAndEdges when true, Wireframe otherwise; no Invalidate follows here.
            if (shaded)
            {
                openGLControlProfessional1.ShadingMode = OpenGLControl.shadingType.ShadedAndEdges;
            }
            else
            {
                openGLControlProfessional1.ShadingMode = OpenGLControl.shadingType.Wireframe;
            }
        }

        /// <summary>
        /// zoomed alles auf maximum
        /// </summary>
        public void zoomAll()
        {
            openGLControlProfessional1.ZoomFit();
        }

        /// <summary>
        /// zoomed das workpiece auf maximum
        /// </summary>
        public void zoomMaterial()
        {
            openGLControlProfessional1.ZoomMaterial();
        }

        /// <summary>
        /// zoomed die workarea auf maximum
        /// </summary>
        public void zoomArea()
        {
            openGLControlProfessional1.ZoomArea();
        }

        /// <summary>
        /// zoomed  die polylinie auf maximum
        /// </summary>
        public void zoomPolyList()
        {
            // There is nothing to fit when no main path is set or it has no entries.
            if (polyList == null || polyList.List.Count == 0)
                return;
            openGLControlProfessional1.ZoomPolyList();
        }

        /// <summary>
        /// Punkte anzeigen
        /// </summary>
        public void shownodes(bool shownodes)
        {
            openGLControlProfessional1.ShowNodes = openGLControlProfessional1.ShowNodes = shownodes;
        }

        /// <summary>
        /// ansicht von vorne
        /// </summary>
        public void frontView()
        {
            openGLControlProfessional1.FrontView();
        }
        /// <summary>
        /// ansicht von der seite
        /// </summary>
        public void sideView()
        {
            openGLControlProfessional1.SideView();
        }
        /// <summary>
        /// ansicht von oben
        /// </summary>
        public void topView()
        {
            openGLControlProfessional1.TopView();
        }
        /// <summary>
        /// ansicht isometrisch
        /// </summary>
        public void isoView()
        {
            openGLControlProfessional1.IsoView();
        }

        public void wheelZoomMode(int mode)
        {
            openGLControlProfessional1.myDeltaMode = mode;
        }

        /// <summary>
        /// Darstellung parallel
        /// </summary>
        public void parallel()
        {
            openGLControlProfessional1.ProjectionMode = OpenGLControl.projectionType.Parallel;
        }
        /// <summary>
        /// Darstellung Perspecktive
        /// </summary>
        public void perspective()
        {
            openGLControlProfessional1.ProjectionMode = OpenGLControl.projectionType.Perspective;
        }
        /// <summary>
        /// Rotation einstellen
        /// </summary>
        public void rotate()
        {
            // Exactly one navigation mode is left on; pan, zoom and zoomWindow below follow the
            // same pattern.
            openGLControlProfessional1.PanButtonDown = false;
            openGLControlProfessional1.RotateButtonDown = true;
            openGLControlProfessional1.ZoomButtonDown = false;
            openGLControlProfessional1.ZoomWindowButtonDown = false;
            openGLControlProfessional1.SelectByPickButtonDown = false;
            openGLControlProfessional1.Cursor = openGLControlProfessional1.rotateCursor;

            // apply resizes the work area and workpiece from the current sizes and updates the
            // model size before repainting.
            apply();
        }
        /// <summary>
        /// Panning einstellen
        /// </summary>
        public void pan()
        {
            openGLControlProfessional1.PanButtonDown = true;
            openGLControlProfessional1.RotateButtonDown = false;
            openGLControlProfessional1.ZoomButtonDown = false;
            openGLControlProfessional1.ZoomWindowButtonDown = false;
            openGLControlProfessional1.SelectByPickButtonDown = false;

            apply();
        }
        /// <summary>
        /// Zoom einstellen
        /// </summary>
        public void zoom()
        {
            openGLControlProfessional1.PanButtonDown = false;
            openGLControlProfessional1.RotateButtonDown = false;
            openGLControlProfessional1.ZoomButtonDown = true;
            openGLControlProfessional1.ZoomWindowButtonDown = false;
            openGLControlProfessional1.SelectByPickButtonDown = false;

            apply();
        }
        /// <summary>
        /// Zoomwindow einstellen
        /// </summary>
        public void zoomWindow()
        {
            openGLControlProfessional1.PanButtonDown = false;
            openGLControlProfessional1.RotateButtonDown = false;
            openGLControlProfessional1.ZoomButtonDown = false;
            openGLControlProfessional1.ZoomWindowButtonDown = true;
            openGLControlProfessional1.SelectByPickButtonDown = false;

            apply();
        }
        /// <summary>
        /// auswählen einstellen
        /// </summary>
        public void select(bool flag)
        {
            // Pick selection follows the flag, while every other mode, box selection included, is
            // switched off.
            openGLControlProfessional1.PanButtonDown = false;
            openGLControlProfessional1.RotateButtonDown = false;
            openGLControlProfessional1.ZoomButtonDown = false;
            openGLControlProfessional1.ZoomWindowButtonDown = false;
            openGLControlProfessional1.SelectByPickButtonDown = flag;
            openGLControlProfessional1.SelectByBoxButtonDown = false;

            // The equality test means Alt must be the only held modifier to get the rotate-point
            // cursor.
            if (ModifierKeys == System.Windows.Forms.Keys.Alt)
            {
                openGLControlProfessional1.Cursor = openGLControlProfessional1.rotatePtCursor;
            }
            else
            {
                openGLControlProfessional1.Cursor = Cursors.Arrow;
            }

            // Rebuilds both geometries from the stored sizes, which also undoes a collapse by
            // disableWorkAreaPiece.
            modifyWorkArea(flag);
            modifyWorkPiece(flag);
            openGLControlProfessional1.Invalidate();
        }

        /// <summary>
        /// alle darstellungsobjekte anwenden
        /// </summary>
        public void apply()
        {
            // The model size is updated only after both geometries hold their new vertices.
            modifyWorkPiece(false);
            modifyWorkArea(false);
            openGLControlProfessional1.UpdateModelSize();
            openGLControlProfessional1.Invalidate();
        }

        #region modifyWorkpiece

        /// <summary>
        /// übersetzt die übergebenen werte der Werkstückgröße (alle 3 Dimensionen) in darstellbare Objekte
        /// </summary>
        public void modifyWorkPiece(bool disable)
        {
            float x = 0;
            float y = 0;
            float z = 0;

            float l = 0;
            float b = 0;
            float h = 0;


            // WorkPieceSize holds x, y, z, then length l along x, width b along y and height h
            // along z.
            x = WorkPieceSize[0];
            y = WorkPieceSize[1];
            z = WorkPieceSize[2];

            // A zero base height becomes 0.001, lifting the bottom face just off the z = 0 plane
            // of the work-area quad. With the default size {0,0,0,50,50,5}, the box then spans z
            // 0.001 to 5.001.
            if (z == 0)
                z = 0.001f;

            l = WorkPieceSize[3];
            b = WorkPieceSize[4];
            h = WorkPieceSize[5];

            // Top of the box, handed to the inner control.
            openGLControlProfessional1.workPieceZ = z + h;

            // qf1 is the face at y, qf2 the face at y + b, qf3 at x, qf4 at x + l, qf5 the bottom
            // at z and qf6 the top at z + h. Each face lists its four corners in order around the
            // face, in the same layout that createWorkPiece uses.
            qf1.Vertices[0, 0] = x;
            qf1.Vertices[0, 1] = y;
            qf1.Vertices[0, 2] = z;

            qf1.Vertices[1, 0] = x + l;
            qf1.Vertices[1, 1] = y;
            qf1.Vertices[1, 2] = z;

            qf1.Vertices[2, 0] = x + l;
            qf1.Vertices[2, 1] = y;
            qf1.Vertices[2, 2] = z + h;

            qf1.Vertices[3, 0] = x;
            qf1.Vertices[3, 1] = y;
            qf1.Vertices[3, 2] = z + h;

            qf2.Vertices[0, 0] = x;
            qf2.Vertices[0, 1] = y + b;
            qf2.Vertices[0, 2] = z;

            qf2.Vertices[1, 0] = x + l;
            qf2.Vertices[1, 1] = y + b;
            qf2.Vertices[1, 2] = z;

            qf2.Vertices[2, 0] = x + l;
            qf2.Vertices[2, 1] = y + b;
            qf2.Vertices[2, 2] = z + h;

            qf2.Vertices[3, 0] = x;
            qf2.Vertices[3, 1] = y + b;
            qf2.Vertices[3, 2] = z + h;

            qf3.Vertices[0, 0] = x;
            qf3.Vertices[0, 1] = y;
            qf3.Vertices[0, 2] = z;

            qf3.Vertices[1, 0] = x;
            qf3.Vertices[1, 1] = y + b;
            qf3.Vertices[1, 2] = z;

            qf3.Vertices[2, 0] = x;
            qf3.Vertices[2, 1] = y + b;
            qf3.Vertices[2, 2] = z + h;

            qf3.Vertices[3, 0] = x;
            qf3.Vertices[3, 1] = y;
            qf3.Vertices[3, 2] = z + h;

            qf4.Vertices[0, 0] = x + l;
            qf4.Vertices[0, 1] = y;
            qf4.Vertices[0, 2] = z;

            qf4.Vertices[1, 0] = x + l;
            qf4.Vertices[1, 1] = y + b;
            qf4.Vertices[1, 2] = z;

            qf4.Vertices[2, 0] = x + l;
            qf4.Vertices[2, 1] = y + b;
            qf4.Vertices[2, 2] = z + h;

            qf4.Vertices[3, 0] = x + l;
            qf4.Vertices[3, 1] = y;
            qf4.Vertices[3, 2] = z + h;

            qf5.Vertices[0, 0] = x;
            qf5.Vertices[0, 1] = y;
            qf5.Vertices[0, 2] = z;

            qf5.Vertices[1, 0] = x + l;
            qf5.Vertices[1, 1] = y;
            qf5.Vertices[1, 2] = z;

            qf5.Vertices[2, 0] = x + l;
            qf5.Vertices[2, 1] = y + b;
            qf5.Vertices[2, 2] = z;

            qf5.Vertices[3, 0] = x;
            qf5.Vertices[3, 1] = y + b;
            qf5.Vertices[3, 2] = z;

            qf6.Vertices[0, 0] = x;
            qf6.Vertices[0, 1] = y;
            qf6.Vertices[0, 2] = z + h;

            qf6.Vertices[1, 0] = x + l;
            qf6.Vertices[1, 1] = y;
            qf6.Vertices[1, 2] = z + h;

            qf6.Vertices[2, 0] = x + l;
            qf6.Vertices[2, 1] = y + b;
            qf6.Vertices[2, 2] = z + h;

            qf6.Vertices[3, 0] = x;
            qf6.Vertices[3, 1] = y + b;
            qf6.Vertices[3, 2] = z + h;
        }

        #endregion

        #region modifyWorkArea

        /// <summary>
        /// übersetzt die übergebenen Werte der Fenstergröße (alle 2 Dimensionen) in darstellbare Objekte
        /// </summary>
        public void modifyWorkArea(bool disable)
        {
            // Vertex 0 stays at the origin, so only vertices 1, 2 and 3 change: vertex 1 becomes
            // (x, 0), vertex 2 (x, y) and vertex 3 (0, y).
            float x = 0;
            float y = 0;

            SizeF size = (SizeF)this.WorkAreaSize;

            x = size.Width;
            y = WorkAreaSize.Height;

            workarea.Vertices[1, 0] = x;
            workarea.Vertices[2, 0] = x;
            workarea.Vertices[2, 1] = y;
            workarea.Vertices[3, 1] = y;

            workarea.updateTexture(null);
        }

        /// <summary>
        /// ändert das dargestellte Firmenlogo auf das übergebene
        /// </summary>
        /// <param name="filename">der Pfad zum gewünschten Logo</param>
        public void changeWorkAreaLogo(string filename)
        {
            workarea.updateTexture(filename);
            openGLControlProfessional1.Invalidate();
        }

        #endregion

        #region modifyBlending

        /// <summary>
        /// ändert den transparentwert der Gesamtobjekts
        /// </summary>
        /// <param name="blending">Transparenzwert 0 - 255 (siehe System.Drawing.Color.A)</param>
        public void modifyBlendingPiece(byte blending)
        {
            // All six faces take the same value, so the box stays uniformly transparent.
            qf1.blendingValuePiece = blending;
            qf2.blendingValuePiece = blending;
            qf3.blendingValuePiece = blending;
            qf4.blendingValuePiece = blending;
            qf5.blendingValuePiece = blending;
            qf6.blendingValuePiece = blending;
            openGLControlProfessional1.Invalidate();
        }

        /// <summary>
        /// ändert den transparentwert der fenstersfläche
        /// </summary>
        /// <param name="blending">Transparenzwert 0 - 255 (siehe System.Drawing.Color.A)</param>
        public void modifyBlendingArea(byte blending)
        {
            workarea.blendingValueArea = blending;
            openGLControlProfessional1.Invalidate();
        }
        #endregion
        #region ShowLines

        /// <summary>
        /// zeichnet die polylinie aus der polyList
        /// </summary>
        /// <param name="zoomtype">zoomtyp</param>
        /// <param name="xfaktor">multiplyfactor für die x-werte</param>
        /// <param name="yfaktor">multiplyfactor für die y-werte</param>
        /// <param name="zfaktor">multiplyfactor für die z-werte</param>
        public void showLines(ZommType zoomtype, float xfaktor, float yfaktor, float zfaktor)
        {
            // A pass is still running while FinalizeReady is 0, so a new request is ignored
            // instead of restarting mid-list.
            if (FinalizeReady==0)
            {
                return;
            }
            // The factors are kept here for go() and initParams and also copied to the inner
            // control.
            openGLControlProfessional1.xfaktor = this.xfaktor = xfaktor;
            openGLControlProfessional1.yfaktor = this.yfaktor = yfaktor;
            openGLControlProfessional1.zfaktor = this.zfaktor = zfaktor;
            this.zoomtype = zoomtype;

            layerID = 0;
            // Clear deletes the old display lists and removes every entity, so the work area and
            // workpiece must be created again before the new bounds are computed.
            Clear();
            createWorkArea();
            createWorkPiece();
            openGLControlProfessional1.UpdateModelSize();            

            // initParams dereferences polyList, so PolyList must be set before showLines is
            // called.
            initParams();
            // The first pass reads the main path; glListCreate later switches polyListGo to
            // polyListRadCr.
            polyListGo = polyList;
            createBoundingPoints();
            // Opens list 10 for cutting moves; the timer then fills it one batch at a time, and
            // glListCreate closes it.
            initDraw(10+layerID, false);            
            timer1.Start();
        }

        /// <summary>
        /// setzt die "Haupt"-Polylinie die gezeichnet werden soll
        /// </summary>
        public PolygonList PolyList
        {
            // One assignment updates the main path, the path go() reads and the inner control's
            // copy.
            set { this.polyList = polyListGo = openGLControlProfessional1.PolyList = value; }
        }

        /// <summary>
        /// setzt aus der übergebenen Polylinie die Radiuskorrekturkreis-Polynlinie für das darstellen des alternativen Radiuskorrekturkreises
        /// </summary>
        public PolygonList PolyListRadCr
        {
            set
            {
                // Storing the path triggers calcRadCrCircle, so rcPoints exists whenever the
                // radius-correction pass can run.
                polyListRadCr = value;
                calcRadCrCircle();
            }
        }

        /// <summary>
        /// erstellt aus dem setRadCr-Punkten alle Punkte des Kreises mit Winkelschritt 1°, dadurch sieht der Kreis absolut glatt aus
        /// </summary>
        private void calcRadCrCircle()
        {
            ArcCircle acCircle = new ArcCircle();

            // Unit circle centred on the origin; drawRadCrCircle scales it by the tool diameter
            // and shifts it to each point.
            acCircle.CreateCI(new Polygon(0, 0, 0, 0), 1, ArcDetail.VeryHigh);
            rcPoints = acCircle.GetArrayList();
        }

        /// <summary>
        /// richtet die vorarbeiten zum draw auf dem opengl ein
        /// </summary>
        void initDraw(uint drawListNr, Boolean upFlag)
        {            
            // Reading restarts at entry 0, and the progress bar is shown for this pass.
            progress = 0;
            progressBar1.Visible = true; 

            // Marks a build as running; showLines refuses to start while this is 0.
            FinalizeReady = 0;
            // With no previous point, the first valid point of the pass only becomes an anchor.
            poly1 = poly2 = null;
            drawUpFlag = upFlag;
            // List 5 is not recorded in layerIDArray; Clear deletes it separately.
            if (drawListNr != 5)
            {
                openGLControlProfessional1.layerIDArray.Add(drawListNr);
            }
            
            // myPaint stays false while the list is open; glListCreate and Cancel set it back to
            // true.
            openGLControlProfessional1.myPaint = false;
            // Deleting first discards any earlier content under this list number before NewList
            // starts recording.
            gl.DeleteLists(drawListNr,1);
            openGLControlProfessional1.drawlist = drawListNr;
            // GL_COMPILE records every following GL call from go() into the list without drawing
            // it, until gl.EndList in glListCreate or Cancel.
            gl.NewList(openGLControlProfessional1.drawlist, gl.GL_COMPILE);
        }

        /// <summary>
        /// richtet die messgrößen des vollen Arbeitsbereich auswärts bzw. einwärts ausgehend von der polylinie ein
        /// </summary>
        void initParams()
        {
            // Bounds are scaled by the factors from showLines, so every later comparison in go()
            // uses scaled coordinates.
            nLines = polyList.List.Count;

            MinX = openGLControlProfessional1.MinX = polyList.Min.X * xfaktor;
            MinY = openGLControlProfessional1.MinY = polyList.Min.Y * yfaktor;
            MinZ = openGLControlProfessional1.MinZ = polyList.Min.Z * zfaktor;

            MaxX = openGLControlProfessional1.MaxX = polyList.Max.X * xfaktor;
            MaxY = openGLControlProfessional1.MaxY = polyList.Max.Y * yfaktor;
            MaxZ = openGLControlProfessional1.MaxZ = polyList.Max.Z * zfaktor;

            // Midpoint of each axis; for example, MinX 10 and MaxX 90 give (90 - 10) / 2 + 10 =
            // 50.
            orgMidX = (MaxX - MinX) / 2 + MinX;
            orgMidY = (MaxY - MinY) / 2 + MinY;
            orgMidZ = (MaxZ - MinZ) / 2 + MinZ;

            speedMax = (float)polyList.MaxSpeed;
            speedMin = (float)polyList.MinSpeed;

            newRotatePoint();
            // These spans feed the shading step of go().
            speedRange = speedMax - speedMin;
            zRange = MaxZ - MinZ;
        }

        public void newRotatePoint()
        {
            // The rotation centre is the box midpoint passed through the inner control's scale and
            // translation; orgMidX 50, scaleX 2 and transX 10 give 110.
            openGLControlProfessional1.rotateX = orgMidX * openGLControlProfessional1.scaleX + openGLControlProfessional1.transX;
            openGLControlProfessional1.rotateY = orgMidY * openGLControlProfessional1.scaleY + openGLControlProfessional1.transY;
            openGLControlProfessional1.rotateZ = orgMidZ * openGLControlProfessional1.scaleZ + openGLControlProfessional1.transZ;
        }

        #region createObjects

        /// <summary>
        /// erstellt das workarea-objekt
        /// </summary>
        private void createWorkArea()
        {
            float x,y;
            SizeF size = (SizeF)this.WorkAreaSize;

            x = size.Width;
            y = WorkAreaSize.Height;
            // The quad runs from the origin to (width, height) at z 0, with vertex order 0 to 3 as
            // edited by modifyWorkArea.
            openGLControlProfessional1.workarea = workarea = new QuadFace(0,0,0,x,0,0,x,y,0,0,y,0, Color.White, true);
            workarea.Name = "workarea";
            openGLControlProfessional1.entities.Add(workarea);
        }

        /// <summary>
        /// erstellt die workpiece-objekte
        /// </summary>
        private void createWorkPiece()
        {
            float x = WorkPieceSize[0];
            float y = WorkPieceSize[1];
            float z = WorkPieceSize[2];

            float l = WorkPieceSize[3];
            float b = WorkPieceSize[4];
            float h = WorkPieceSize[5];

            // Unlike modifyWorkPiece, z is used as given here, so a zero base puts the bottom face
            // at z 0 until apply runs.
            openGLControlProfessional1.qf1 = qf1 = new QuadFace(x, y, z, x + l, y, z, x + l, y, z + h, x, y, z + h, materialColor);
            qf1.Name = "workpiece";
            openGLControlProfessional1.entities.Add(qf1);
            openGLControlProfessional1.qf2 = qf2 = new QuadFace(x, y + b, z, x + l, y + b, z, x + l, y + b, z + h, x, y + b, z + h, materialColor);
            qf2.Name = "workpiece";
            openGLControlProfessional1.entities.Add(qf2);
            openGLControlProfessional1.qf3 = qf3 = new QuadFace(x, y, z, x, y + b, z, x, y + b, z + h, x, y, z + h, materialColor);
            qf3.Name = "workpiece";
            openGLControlProfessional1.entities.Add(qf3);
            openGLControlProfessional1.qf4 = qf4 = new QuadFace(x + l, y, z, x + l, y + b, z, x + l, y + b, z + h, x + l, y, z + h, materialColor);
            qf4.Name = "workpiece";
            openGLControlProfessional1.entities.Add(qf4);
            openGLControlProfessional1.qf5 = qf5 = new QuadFace(x, y, z, x + l, y, z, x + l, y + b, z, x, y + b, z, materialColor);
            qf5.Name = "workpiece";
            openGLControlProfessional1.entities.Add(qf5);
            openGLControlProfessional1.qf6 = qf6 = new QuadFace(x, y, z + h, x + l, y, z + h, x + l, y + b, z + h, x, y + b, z + h, materialColor);
            qf6.Name = "workpiece";
            openGLControlProfessional1.entities.Add(qf6);
        }

        /// <summary>
        /// die zu den berechneten (via initParams) Maximum- und Minimumwerte gehörenden Unkrittingpunkte die Bounding Box zeichnen
        /// </summary>
        private void createBoundingPoints()
        {
            // Corners 1 to 4 lie on MinZ and corners 5 to 8 on MaxZ, each set going round the box
            // in the same order; modifyMinMaxPoint edits them in this layout.
            openGLControlProfessional1.bound1 = bound1 = new Point(MinX, MinY, MinZ, Color.Black);
            bound1.Name = "minmaxpoint";
            openGLControlProfessional1.bound2 = bound2 = new Point(MaxX, MinY, MinZ, Color.Black);
            bound2.Name = "minmaxpoint";
            openGLControlProfessional1.bound3 = bound3 = new Point(MaxX, MaxY, MinZ, Color.Black);
            bound3.Name = "minmaxpoint";
            openGLControlProfessional1.bound4 = bound4 = new Point(MinX, MaxY, MinZ, Color.Black);
            bound4.Name = "minmaxpoint";

            openGLControlProfessional1.bound5 = bound5 = new Point(MinX, MinY, MaxZ, Color.Black);
            bound5.Name = "minmaxpoint";
            openGLControlProfessional1.bound6 = bound6 = new Point(MaxX, MinY, MaxZ, Color.Black);
            bound6.Name = "minmaxpoint";
            openGLControlProfessional1.bound7 = bound7 = new Point(MaxX, MaxY, MaxZ, Color.Black);
            bound7.Name = "minmaxpoint";
            openGLControlProfessional1.bound8 = bound8 = new Point(MinX, MaxY, MaxZ, Color.Black);
            bound8.Name = "minmaxpoint";

            openGLControlProfessional1.entities.Add(bound1);
            openGLControlProfessional1.entities.Add(bound2);
            openGLControlProfessional1.entities.Add(bound3);
            openGLControlProfessional1.entities.Add(bound4);

            openGLControlProfessional1.entities.Add(bound5);
            openGLControlProfessional1.entities.Add(bound6);
            openGLControlProfessional1.entities.Add(bound7);
            openGLControlProfessional1.entities.Add(bound8);
        }
        #endregion

        #region TimerTick

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Ticks run on the UI thread; the lock on this serialises them with any other code
            // locking the same object.
            Monitor.Enter(this);
            try
            {
                // Does nothing once the timer has been stopped.
                if (timer1.Enabled)
                {
                    // Each call reads at most 10000 entries, so a long path is spread over many
                    // ticks.
                    go();

                    if (nLines != 0)
                    {
                        // Percentage done; for example, progress 25000 of 100000 entries gives 25.
                        // The step is skipped when nLines is 0, so there is no division by zero.
                        progressBar1.Value = (progress * 100) / nLines;
                    }
             
                    // An empty list matches here on the first tick, so a zero-length pass ends at
                    // once.
                    if (progress == nLines)
                    {
                        timer1.Stop();
                        // The event hands over to glListCreate, which closes the list and chooses
                        // the next pass.
                        if (OnGlListCreateEventHandler != null)
                            OnGlListCreateEventHandler(this, null);//event an eventhandler
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        #region globale Optionen verwalten


        void glListCreate(object source, EventArgs e)
        {
            // Closes the list that the finished pass was recording.
            gl.EndList();

            // After the cutting pass, which runs with drawUpFlag false and neither aa nor bb set,
            // a second pass records rapid moves into list 5 with drawUpFlag true. polyListGo still
            // points at the main path, and nLines is unchanged.
            if (!drawUpFlag && !aa && !bb)
            {
                aa = true;
                initDraw(5, true);
                timer1.Start();
            }
            else if (polyListRadCr != null && polyListRadCr.List.Count > 0 && !bb)
            {
                // After the rapid pass, a non-empty radius-correction path is recorded into list
                // 11 using its own entry count. Setting bb here keeps both this branch and the
                // first one from running again.
                bb = true;
                aa = false;
                polyListGo = polyListRadCr;
                nLines = polyListGo.List.Count;
                initDraw(11, false);
                timer1.Start();
            }
            else
            {
                // Reached after the rapid pass when there is no radius-correction path, or after
                // the radius-correction pass; painting is restored and the build finishes.
                progressBar1.Visible = false;
                openGLControlProfessional1.myPaint = true;
                openGLControlProfessional1.UpdateModelSize();

                // Each zoom choice switches to the iso view first; NoZoom and its aliases have no
                // case and keep the current view.
                switch (zoomtype)
                {
                    case ZommType.ZoomAll:
                        isoView();
                        zoomAll();
                        break;
                    case ZommType.ZoomArea:
                        isoView();
                        zoomArea();
                        break;
                    case ZommType.ZoomPiece:
                        isoView();
                        zoomMaterial();
                        break;
                    case ZommType.ZoomPoly:
                        isoView();
                        zoomPolyList();
                        break;

                }
                // apply rebuilds the work area and workpiece and repaints with the finished lists.
                apply();
                // Only from this point may showLines start again.
                FinalizeReady = 0x01;
                aa = bb = false;
            }
        }
        #endregion

        /// <summary>
        /// bricht das Polylinen-Erstellen ab wenn noch nicht komplett erledigt (z.b. bei watchdog-kill)
        /// </summary>
        public void Cancel()
        {
            // Stops reading, then closes the list being recorded so later GL calls are not
            // captured in it; the list keeps whatever was compiled so far.
            timer1.Stop();
            gl.EndList();
            openGLControlProfessional1.myPaint = true;
            openGLControlProfessional1.Invalidate();
            progressBar1.Visible = false;
            // Resetting the pass flags and FinalizeReady lets the next showLines start again from
            // the cutting pass.
            aa = bb = false;
            FinalizeReady = 0x01;
        }

        public byte RCThickness
        {
            get
            {
                return myRadiusThickness;
            }
            set
            {
                myRadiusThickness = value;
            }
        }
        #endregion

        #region DrawView
        /// <summary>
        /// die übergebene polylinie mit dem openGL darstellen
        /// </summary>
        void go()
        {            
            // Counts entries read in this call; the loop stops after 10000 entries or at the end
            // of the pass.
            int x = 0;
            ToolProperty t = null;

            try
            {                                                
                while (progress < nLines && x++<10000)
                {
                    // progress advances before the entry is converted, so an entry that throws is
                    // not read again on the next tick.
                    poly = new Polygon(polyListGo.List[progress++]);                                        
                    // The tool is looked up by the point's tool number and may be null. A null
                    // tool selects the dashed no-tool style and skips both the depth quad and the
                    // circle.
                    t = polyListGo.Tools.GetTool(poly.T);
                    // Points carrying -1e+30 in any coordinate are skipped entirely: they are not
                    // scaled and do not become an anchor.
                    if (poly.X != -1e+30f && poly.Y != -1e+30f && poly.Z != -1e+30f)
                    {
                        poly.X *= xfaktor;
                        poly.Y *= yfaktor;
                        poly.Z *= zfaktor;
                        down = poly.IsDown();

                        // A point straight above or below an up point, at the same x and y, is
                        // treated as up, so that vertical move is not drawn as a cut.
                        if (poly1 != null && !poly1.IsDown() && poly.X == poly1.X && poly.Y == poly1.Y && poly.Z != poly1.Z)
                            down = false;

                        // A point of the kind this pass does not draw only moves the anchor. In
                        // the cutting pass an up point starts a new segment; in the rapid pass a
                        // down point does. With bb set, the radius circle is also drawn at each
                        // such point.
                        if (poly1 == null || down == drawUpFlag)
                        {
                            poly1 = poly;
                            if (bb)
                                drawRadCrCircle(t, poly);
                        }
                        else
                        {
                            poly2 = poly;
                            if (!down)
                            {
                                // Rapid segments take upsColor; cutting segments take the tool
                                // colour when the tool is known.
                                c = upsColor;
                            }
                            else
                            {

                                if (t != null)
                                {
                                    c = Color.FromArgb(t.Argb);
                                }

                                #region ShadowsRegion

                                // Inside this block, rgb comes from the height as (Z - MinZ) /
                                // zRange * 255. For MinZ -5 and MaxZ 0, a point at Z -5 gives rgb
                                // 0, so ShiftBrighness receives 255; a point at Z 0 gives rgb 255,
                                // so it receives 0.
                                if (Shadow && zRange > 0)
                                {                                    
                                    if (zRange != 0)
                                        rgb = (poly2.Z - MinZ) / zRange * 255;
                                    else if (speedRange != 0)
                                        rgb = (poly2.Speed - speedMin) / speedRange * 256;
                                    else
                                        rgb = 0;

                                    if (zRange == 0)
                                        rgb = 256;

                                    // Shading starts again from the tool colour, or from LightGray
                                    // without a tool, before the brightness shift.
                                    if (t != null)
                                    {
                                        c = Color.FromArgb(t.Argb);
                                    }
                                    else
                                    {
                                        c = Color.LightGray;
                                    }
                                    c = HSBColor.ShiftBrighness(c, 255f - (float)rgb);
                                }
                                #endregion

                                // While a radius-correction path exists and this is not its own
                                // pass, the cutting segments of the main path are drawn in
                                // LightGray.
                                if (polyListRadCr != null && polyListRadCr.List.Count > 0 && !bb)
                                    c = Color.LightGray;
                            }                                                        

                            // Distinct endpoints draw a line; identical endpoints draw a single
                            // 1-pixel point instead.
                            if (poly1.X != poly2.X || poly1.Y != poly2.Y || poly1.Z != poly2.Z)
                            {
                                if (bb)
                                {
                                    // The radius-correction path is drawn 3 wide, in myRCColor
                                    // when RCColorOn is set and otherwise in the computed colour.
                                    // Channels are divided by 256, so a channel of 255 gives about
                                    // 0.996.
                                    if (myRCColorOn)
                                        gl.Color3d(myRCColor.R / 256d, myRCColor.G / 256d, myRCColor.B / 256d);
                                    else
                                        gl.Color3d(c.R / 256d, c.G / 256d, c.B / 256d);
                                    gl.LineWidth(3);
                                    gl.Begin(gl.GL_LINES);
                                    gl.Vertex3f(poly1.X, poly1.Y, poly1.Z);
                                    gl.Vertex3f(poly2.X, poly2.Y, poly2.Z);
                                    gl.End();
                                }
                                else
                                {
                                    // An active tool uses the computed colour. A missing or
                                    // inactive tool draws dashed in noToolColor, and the dashing
                                    // is switched off again after the segment.
                                    if (t != null && t.Activ)
                                    {
                                        gl.Color3d(c.R / 256d, c.G / 256d, c.B / 256d);
                                    }
                                    else
                                    {
                                        lineStipple(true);
                                    }

                                    gl.Begin(gl.GL_LINES);
                                    gl.Vertex3f(poly1.X, poly1.Y, poly1.Z);
                                    gl.Vertex3f(poly2.X, poly2.Y, poly2.Z);
                                    gl.End();

                                    // On a flat path, where MinZ equals MaxZ, a vertical quad
                                    // hangs below the segment by Depth + RepetitionOfProcessing *
                                    // CorrectionOfImmersionDepth; for example, 2 + 3 * 0.5 = 3.5
                                    // units.
                                    if (MinZ == MaxZ && t != null)
                                    {
                                        gl.Begin(gl.GL_QUADS);
                                        gl.Vertex3f(poly1.X, poly1.Y, poly1.Z);
                                        gl.Vertex3f(poly2.X, poly2.Y, poly2.Z);
                                        gl.Vertex3f(poly2.X, poly2.Y, poly2.Z - ((float)(t.Depth + t.RepetitionOfProcessing * t.CorrectionOfImmersionDepth)));
                                        gl.Vertex3f(poly1.X, poly1.Y, poly1.Z - ((float)(t.Depth + t.RepetitionOfProcessing * t.CorrectionOfImmersionDepth)));
                                        gl.End();
                                    }
                                }
                            }                                
                            else
                            {
                                gl.PointSize(1);
                                gl.Begin(gl.GL_POINTS);
                                gl.Vertex3f(poly1.X, poly1.Y, poly1.Z);
                                gl.End();
                            }
                            if (bb)
                                drawRadCrCircle(t, poly);
                            // The end of this segment becomes the start of the next, so
                            // consecutive points of the drawn kind form a connected path.
                            poly1 = poly2;
                            if (t == null || !t.Activ)
                                lineStipple(false);
                        }
                    }
                }              
            }
            catch (Exception e)
            {
                // An exception ends only this tick's batch; the timer keeps running, and the next
                // tick continues after the failing entry.
                System.Console.WriteLine("The process failed: {0}", e.ToString());
            }
        }

        void drawRadCrCircle(ToolProperty t, Polygon p)
        {
            // Points without a tool get no circle.
            if (t == null)
                return;
            gl.LineWidth(1);
            gl.Begin(gl.GL_LINES);
            int i;
            Color c = Color.FromArgb(t.Argb);
            gl.Color3d(c.R / 256d, c.G / 256d, c.B / 256d);
            // Consecutive circle points are emitted in pairs for GL_LINES, scaled by the tool
            // diameter around p's x and y and kept at p's z; n points give n - 1 chords.
            for (i = 0; i < rcPoints.Count - 1; i++)
            {
                gl.Vertex3f(rcPoints[i].X * (float)t.Diameter + p.X, rcPoints[i].Y * (float)t.Diameter + p.Y, p.Z);
                gl.Vertex3f(rcPoints[i + 1].X * (float)t.Diameter + p.X, rcPoints[i + 1].Y * (float)t.Diameter + p.Y, p.Z);
            }
            gl.End();
        }

        /// <summary>
        /// vorbereitung für den Linie-Codierung
        /// </summary>
        void lineStipple(Boolean stipple)
        {
            // Enabling sets the colour to noToolColor and turns on dashing with pattern index 1
            // and repeat factor 1. Disabling only turns dashing off and leaves the colour as it
            // is.
            if (stipple)
            {
                gl.Color3d(noToolColor.R / 256d, noToolColor.G / 256d, noToolColor.B / 256d);
                gl.Enable(gl.GL_LINE_STIPPLE);
                gl.LineStipple(1, lineStipples[1]);
            }
            else
            {
                gl.Disable(gl.GL_LINE_STIPPLE);
            }
        }

        #endregion

        /// <summary>
        /// enablen der Orgianlanzeige
        /// </summary>
        public bool ShowOrigin
        {
            set
            {
                openGLControlProfessional1.ShowOrigin = value;
            }
        }

        /// <summary>
        /// enablen der Parkpositionsanzeige
        /// </summary>
        public bool ShowParkPos
        {
            set
            {
                openGLControlProfessional1.ShowParkPos = value;
            }
        }

        public string OriginLabel
        {
            set
            {
                openGLControlProfessional1.originLabel.Text = value;
            }
        }

        public string ParkposLabel
        {
            set
            {
                openGLControlProfessional1.parkposLabel.Text = value;
            }
        }

        public void setOrigin(float x, float y, float z, float r)
        {
            // Position and radius of the origin marker are stored in the inner control, which is
            // then repainted; setParkpos does the same for the park position.
            openGLControlProfessional1.originX = x;
            openGLControlProfessional1.originY = y;
            openGLControlProfessional1.originZ = z;
            openGLControlProfessional1.originRadius = r;

            openGLControlProfessional1.Invalidate();
        }

        public void setParkpos(float x, float y, float z, float r)
        {
            openGLControlProfessional1.parkposX = x;
            openGLControlProfessional1.parkposY = y;
            openGLControlProfessional1.parkposZ = z;
            openGLControlProfessional1.parkposRadius = r;

            openGLControlProfessional1.Invalidate();
        }

        public bool EnableRotateTool1
        {
            set 
            { 
                openGLControlProfessional1.enableRotateTool1 = value;
            }
        }

       

        public bool EnableRotateTool2
        {
            set
            {
                openGLControlProfessional1.enableRotateTool2 = value;
            }
        }

        public void moveTool1(float x, float y, float z)
        {
            // Position of the tool 1 marker; moveTool2 sets the second marker the same way.
            openGLControlProfessional1.millX = x;
            openGLControlProfessional1.millY = y;
            openGLControlProfessional1.millZ = z;

            openGLControlProfessional1.Invalidate();
        }

        public void moveTool2(float x, float y, float z)
        {
            openGLControlProfessional1.mill2X = x;
            openGLControlProfessional1.mill2Y = y;
            openGLControlProfessional1.mill2Z = z;

            openGLControlProfessional1.Invalidate();
        }

        public void movePart(float x, float y, float z)
        {
            // Translation changes where the bounding points and the rotation centre land, so both
            // are recomputed from the stored scaled bounds.
            openGLControlProfessional1.transX = x;
            openGLControlProfessional1.transY = y;
            openGLControlProfessional1.transZ = z;

            modifyMinMaxPoint();
            newRotatePoint();

            openGLControlProfessional1.Invalidate();
        }

        public void scalePart(float x, float y, float z)
        {
            // The scale factors feed the same transform that movePart updates.
            openGLControlProfessional1.scaleX = x;
            openGLControlProfessional1.scaleY = y;
            openGLControlProfessional1.scaleZ = z;

            modifyMinMaxPoint();
            newRotatePoint();

            openGLControlProfessional1.Invalidate();
        }

        /// <summary>
        /// für das rotatieren um den tatsächlichen polygonpunkt benötigte variable
        /// </summary>
        public bool drawRotPtFlag
        {
            set
            {
                openGLControlProfessional1.drawRotPtFlag = value;
            }
        }

        void modifyMinMaxPoint()
        {
            // There is nothing to move before createBoundingPoints has run in showLines.
            if (bound1 == null)
                return;
            // Each corner is bound * scale + trans per axis, the same transform newRotatePoint
            // uses; for MinX 0, scaleX 2 and transX 5, bound1's x becomes 5.
            bound1.Vertices[0, 0] = MinX * openGLControlProfessional1.scaleX + openGLControlProfessional1.transX;
            bound1.Vertices[0, 1] = MinY * openGLControlProfessional1.scaleY + openGLControlProfessional1.transY;
            bound1.Vertices[0, 2] = MinZ * openGLControlProfessional1.scaleZ + openGLControlProfessional1.transZ;

            bound2.Vertices[0, 0] = MaxX * openGLControlProfessional1.scaleX + openGLControlProfessional1.transX;
            bound2.Vertices[0, 1] = MinY * openGLControlProfessional1.scaleY + openGLControlProfessional1.transY;
            bound2.Vertices[0, 2] = MinZ * openGLControlProfessional1.scaleZ + openGLControlProfessional1.transZ;

            bound3.Vertices[0, 0] = MaxX * openGLControlProfessional1.scaleX + openGLControlProfessional1.transX;
            bound3.Vertices[0, 1] = MaxY * openGLControlProfessional1.scaleY + openGLControlProfessional1.transY;
            bound3.Vertices[0, 2] = MinZ * openGLControlProfessional1.scaleZ + openGLControlProfessional1.transZ;

            bound4.Vertices[0, 0] = MinX * openGLControlProfessional1.scaleX + openGLControlProfessional1.transX;
            bound4.Vertices[0, 1] = MaxY * openGLControlProfessional1.scaleY + openGLControlProfessional1.transY;
            bound4.Vertices[0, 2] = MinZ * openGLControlProfessional1.scaleZ + openGLControlProfessional1.transZ;


            bound5.Vertices[0, 0] = MinX * openGLControlProfessional1.scaleX + openGLControlProfessional1.transX;
            bound5.Vertices[0, 1] = MinY * openGLControlProfessional1.scaleY + openGLControlProfessional1.transY;
            bound5.Vertices[0, 2] = MaxZ * openGLControlProfessional1.scaleZ + openGLControlProfessional1.transZ;

            bound6.Vertices[0, 0] = MaxX * openGLControlProfessional1.scaleX + openGLControlProfessional1.transX;
            bound6.Vertices[0, 1] = MinY * openGLControlProfessional1.scaleY + openGLControlProfessional1.transY;
            bound6.Vertices[0, 2] = MaxZ * openGLControlProfessional1.scaleZ + openGLControlProfessional1.transZ;

            bound7.Vertices[0, 0] = MaxX * openGLControlProfessional1.scaleX + openGLControlProfessional1.transX;
            bound7.Vertices[0, 1] = MaxY * openGLControlProfessional1.scaleY + openGLControlProfessional1.transY;
            bound7.Vertices[0, 2] = MaxZ * openGLControlProfessional1.scaleZ + openGLControlProfessional1.transZ;

            bound8.Vertices[0, 0] = MinX * openGLControlProfessional1.scaleX + openGLControlProfessional1.transX;
            bound8.Vertices[0, 1] = MaxY * openGLControlProfessional1.scaleY + openGLControlProfessional1.transY;
            bound8.Vertices[0, 2] = MaxZ * openGLControlProfessional1.scaleZ + openGLControlProfessional1.transZ;
        }
        #endregion

        #region Properties

        /// <summary>
        /// die Farbe der UpsPolylinien
        /// </summary>
        public Color upsColor
        {
            get
            {
                return upscolor;
            }
            set
            {
                upscolor = value;
            }
        }

        /// <summary>
        /// einschalten der Schatten
        /// </summary>
        public bool Shadow
        {
            get
            {
                return shadow;
            }
            set
            {
                shadow = value;
            }
        }

        /// <summary>
        /// die Farbe die gezeichnet wird wenn vorher keine farbe definiert wurde
        /// </summary>
        public Color nonShadowColor
        {
            get
            {
                return nonshadowcolor;
            }
            set
            {
                nonshadowcolor = value;
            }
        }

        /// <summary>
        /// zeichnet die Koordinaten auf der Polylinie ein
        /// </summary>
        public bool showCoordinates
        {
            get
            {
                return showcoor;
            }
            set
            {
                showcoor = value;
            }
        }

        ///<summary>
        /// gibt den Aktuellen Status der Polylinienerstellung für die Progressbar an
        /// </summary>
        public int Progress
        {
            // Entries read so far in the current pass, out of nLines.
            get
            {
                return progress;
            }
        }

        #region Workarea- und Workpiece-Prperties via Methoden

        public SizeF WorkAreaSize
        {
            get
            {
                return workareasize;
            }
            set
            {
                // Storing the size does not resize the quad; modifyWorkArea or apply must run
                // afterwards.
                workareasize = value;
            }
        }
        ///<summary>
        /// gibt die Maße des Materials an
        ///</summary>
        public float[] WorkPieceSize
        {
            get
            {
                return workpiecesize;
            }
            set
            {
                // The array reference is kept as is, and changes reach the box only through
                // modifyWorkPiece or apply.
                workpiecesize = value;
            }
        }
        #endregion

        /// <summary>
        /// wenn der Status gleich 1 ist dann ist zum draw alles fertig
        /// </summary>
        public int FinalizeReady
        {
            get
            {
                return finalizeready;
            }
            set
            {
                finalizeready = value;
            }
        }

        /// <summary>
        /// Farbe des Materials
        /// </summary>
        public Color materialColor
        {
            get
            {
                return materialcolor;
            }
            set
            {
                // The colour is written to all six faces at once, so qf1 to qf6 must already
                // exist, which the constructor ensures.
                materialcolor = qf1.Color = qf2.Color = qf3.Color = qf4.Color = qf5.Color = qf6.Color = value;
                openGLControlProfessional1.Invalidate();
            }
        }

        public void InitZoomRect()
        {
            openGLControlProfessional1.InitZoomRect();
        }

        public ArrayList selectedLayers
        {
            set 
            { 
                // Replaces the inner control's list of layer IDs. Clear later unboxes every entry
                // as uint, so the list must hold boxed uint values.
                openGLControlProfessional1.layerIDArray = value;
                openGLControlProfessional1.Invalidate();
            }
        }

        public bool Selectable
        {
            set 
            { 
                selectable = value; 
            }
        }
        
        public bool RCColorOn
        {
            set 
            { 
                myRCColorOn = value; 
            }
        }

        public Color RCColor
        {
            set 
            { 
                myRCColor = value;
            }
        }

        public Color NoToolColor
        {
            set 
            { 
                noToolColor = value; 
            }
        }

        public double Tool1Radius
        {
            set
            {
                openGLControlProfessional1.toolRadius = value;
                openGLControlProfessional1.Invalidate();
            }
        }

        public double Tool2Radius
        {
            set
            {
                openGLControlProfessional1.tool2Radius = value;
                openGLControlProfessional1.Invalidate();
            }
        }

        public double Tool1Height
        {
            set
            {
                openGLControlProfessional1.toolHight = value;
                openGLControlProfessional1.Invalidate();
            }
        }

        public double Tool2Height
        {
            set
            {
                openGLControlProfessional1.tool2Hight = value;
                openGLControlProfessional1.Invalidate();
            }
        }

        public Color Tool1Color
        {
            set
            {
                openGLControlProfessional1.toolColor = value;
                openGLControlProfessional1.Invalidate();
            }
        }

        public Color Tool2Color
        {
            set
            {
                openGLControlProfessional1.tool2Color = value;
                openGLControlProfessional1.Invalidate();
            }
        }

        public void setTool1ToFlach()
        {
            openGLControlProfessional1.setToolToFlach();
        }

        public void setTool1ToRund()
        {
            openGLControlProfessional1.setToolToRund();
        }

        public void setTool1ToSpitz(float l)
		{
            openGLControlProfessional1.setToolToSpitz(l);
		}

        public void setTool2ToFlach()
        {
            openGLControlProfessional1.setTool2ToFlach();
        }

        public void setTool2ToRund()
        {
            openGLControlProfessional1.setTool2ToRund();
        }

        public void setTool2ToSpitz(float l)
        {
            openGLControlProfessional1.setTool2ToSpitz(l);
        }

        public void showTool2(Boolean flag)
        {
            openGLControlProfessional1.showTool2 = flag;
        }
        #endregion

        #region Sonstige Methoden

        /// <summary>
        /// löscht alle verknüpften Daten für die Anzeige
        /// </summary>
        public void Clear()
        {
            // List 5 is deleted explicitly because initDraw does not record it in layerIDArray.
            gl.DeleteLists(5, 1);
            // Entries are unboxed to uint, which matches the list numbers added by initDraw.
            foreach (uint id in openGLControlProfessional1.layerIDArray)
            {
                gl.DeleteLists(id, 1);
            }
            // This also removes the work area, workpiece and bounding points; showLines recreates
            // them right after calling Clear.
            openGLControlProfessional1.entities.Clear();
            openGLControlProfessional1.layerIDArray.Clear();
            openGLControlProfessional1.Invalidate();
        }

        void openGLControlProfessional1_OnSelectedEventHandler(object source, EventArgs e)
        {            
            idListEventArgs idList = new idListEventArgs();
            Polygon p1 = null, p2 = null;
            byte[] p;
            // A non-negative rotatePolyID means the pick set a rotation point, and the midpoint of
            // that entry and the next is passed to mouse2; points (0,0,0) and (10,4,2) give
            // (5,2,1). The ID must not be the last entry, because rotatePolyID + 1 is read.
            if (openGLControlProfessional1.rotatePolyID >= 0)
            {
                p = polyList.List[openGLControlProfessional1.rotatePolyID];
                p1 = new Polygon(p);
                p = polyList.List[openGLControlProfessional1.rotatePolyID + 1];
                p2 = new Polygon(p);                
                openGLControlProfessional1.mouse2((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2, (p1.Z + p2.Z) / 2);
                // Reset so that the next selection event reaches the ID collection below.
                openGLControlProfessional1.rotatePolyID = -1;
                return;
            }
                
            if (polyList != null)
            {                                
                // Selected indices refer to the main path. Each distinct polygon ID is collected
                // once, and the event fires only when at least one was found.
                foreach (int i in openGLControlProfessional1.selectedPolyIDs)
                {
                    p = polyList.List[i];                    
                    poly = new Polygon(p);
                    if (!idList.idList.Contains(poly.ID)) 
                        idList.idList.Add(poly.ID);
                }
                if (OnIdListEventHandler != null && idList.idList.Count > 0)
                    OnIdListEventHandler(this, idList);//event an eventhandler
            }
        }

        public void selectPolys(ArrayList idList)
        {
            openGLControlProfessional1.DeselectAllPolys();
            // Selection is rebuilt from scratch: everything is deselected, then each ID in the
            // list is selected through SelectSameIDs2.
            foreach (int id in idList)
            {
                openGLControlProfessional1.SelectSameIDs2(id);
            }
            openGLControlProfessional1.Invalidate();
        }


        public void detectLayers()
        {
            float x = 0, y = 0, z = 0;
            float oldZ = -1;
            Byte zLayer = 0;
            bool detected = false;
            
            // Layer numbering starts at the first point whose z equals z1, and from then on every
            // point is stamped with the current zLayer. zLayer rises each time a point lands
            // within 0.01 of (x1, y1), or within 0.01 of (x2, y2) at a new z. Because && binds
            // tighter than ||, the z != oldZ test applies only to the (x2, y2) comparison.
            foreach (byte[] p in polyList.List)
            {
                x = Polygon.GetX(p);
                y = Polygon.GetY(p);
                z = Polygon.GetZ(p);

                if (z == z1 || detected)
                {
                    if ((Math.Abs(x - x1) < 0.01f && Math.Abs(y - y1) < 0.01f) || (Math.Abs(x - x2) < 0.01f && Math.Abs(y - y2) < 0.01f) && (z != oldZ))
                    {
                        zLayer++;
                        oldZ = z;
                    }
                    Polygon.SetLayer(p, zLayer);
                    detected = true;
                }
            }
            //ermittelt die anzahl der layer die gefunden wurden
            {
                layersCountEventArgs lc = new layersCountEventArgs();
                // The count is stored on the list and reported when above zero, then the path is
                // redrawn with ZoomAll and unit factors; that redraw is ignored while another pass
                // is running.
                polyList.LayerCount = zLayer;
                lc.count = zLayer;
                x1 = -1.123f;
                if (OnLayersCountEventHandler != null && lc.count > 0)
                    OnLayersCountEventHandler(this, lc);//event an eventhandler
                showLines(ZommType.ZoomAll, 1, 1, 1);
                    
            };            
        }

        private void openGLControlProfessional1_KeyDown(object sender, KeyEventArgs e)
        {
            // Holding Alt or Shift switches to pick selection; releasing any key goes back to
            // rotate mode through KeyUp.
            if (e.Alt || e.Shift)
            {
                select(true);
            }
            // Ctrl+F1 toggles the help overlay.
            if (e.KeyCode == Keys.F1 && (ModifierKeys & Keys.Control) == Keys.Control)
            {
                helpFlag = !helpFlag;
                openGLControlProfessional1.ShowHelp = helpFlag;
            }
        }

        private void openGLControlProfessional1_KeyUp(object sender, KeyEventArgs e)
        {
            rotate();
        }

        #endregion        

        #region DelegateDefinition

        /// <summary>
        /// Delegates for the three events declared above; the ID list and the layer count travel in
        /// the EventArgs classes below.
        /// </summary>
        public delegate void idListEventHandler(Object source, idListEventArgs e);
        public delegate void layersCountEventHandler(Object source, layersCountEventArgs e);
        public delegate void glListCreateEventHandler(Object source, EventArgs e);
        #endregion
        #endregion
    }

    #region EventArgs Class

    /// <summary>
    /// rüchgabe der selektierten idtypes
    /// </summary>
    public class idListEventArgs : EventArgs
    {
        /// <summary>
        /// Distinct polygon IDs collected from the current pick.
        /// </summary>
        public ArrayList idList = new ArrayList();
    }

    /// <summary>
    /// rückgabe der zähllayer
    /// </summary>
    public class layersCountEventArgs : EventArgs
	{
        /// <summary>
        /// Number of layers found by detectLayers; only counts above zero are sent.
        /// </summary>
        public Int32 count;		
	}
    #endregion
}
