/*
 * Exercises the drawing editor through the same calls a user's actions reach: each test gets a
 * fresh editor, since xUnit builds a new instance per test, loaded with two 10 mm squares and one
 * drill and zoomed to fit. Presses and moves are sent by invoking the picture box's protected
 * mouse handlers through reflection, at pixel points converted from file coordinates with the
 * current zoom. After every press the message loop is pumped so queued redraws run. Modal dialogs
 * are answered by a WinForms timer that finds the open form and clicks a button. Results are
 * checked by decoding the editor's vector and drill lists back into X/Y points and comparing them
 * with a tolerance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.Editor;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Editor.Settings;
using De.Selmerex.Editor.View;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using Xunit;

namespace CncGraF.Tests.Editor
{
    /// <summary>
    /// The drawing editor as the main window holds it: a CncEditor docked in a shown form,
    /// InitializeEditor, then the loaded lists and a redraw. File units are millimetres (Unit 1).
    /// </summary>
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// Fixed client size and a manual start position at the screen origin keep the picture box
        /// size, and so the zoom and the pixel points of clicks, the same on every run.
        /// </summary>
        readonly Form myForm = new Form { ClientSize = new Size(400, 300), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
        readonly CncEditor myEditor;

        public EditorTests()
        {
            EditorSettings settings = new EditorSettings();
            settings.Unit = 1;
            myEditor = new CncEditor("", settings, "Test");
            myEditor.Dock = DockStyle.Fill;
            myForm.Controls.Add(myEditor);
            myEditor.InitializeEditor();
            myForm.Show();
            // square A 10..20 and square B 40..50, tool 1; one drill at (30, 30)
            myEditor.SetVectors(List(Square(10, 10, 10), Square(40, 10, 10)));
            // Each drill is three points at one spot, raised, lowered and raised, so GetDrills
            // reports (30, 30) three times.
            myEditor.SetDrills(List(Drill(30, 30)));
            // The drawing spans 10..50 in X and 10..30 in Y with the drill included, and ZoomAll
            // fits it into the picture box; Screen depends on the zoom set here.
            Draw(Drawing.ZoomAll);
        }

        public void Dispose()
        {
            // queued redraws call BeginInvoke on the editor, so they must run before it goes
            Pump();
            // Runs only after Pump, so no redraw queued through BeginInvoke is left for an editor
            // that is going away.
            myEditor.KillDraw();
            myForm.Dispose();
        }

        /// <summary>
        /// Yields the closed outline counter-clockwise from (aX, aY) with Z 0 and tool 1, the first
        /// point raised and the other four lowered; Square(10, 10, 10) gives the points of A below.
        /// </summary>
        static IEnumerable<Polygon> Square(float aX, float aY, float aSize)
        {
            float[] xy = { aX, aY, aX + aSize, aY, aX + aSize, aY + aSize, aX, aY + aSize, aX, aY };
            for (int i = 0; i < xy.Length; i += 2)
            {
                Polygon p = new Polygon(xy[i], xy[i + 1], 0, 1);
                if (i == 0) p.SetUp(); else p.SetDown();
                yield return p;
            }
        }

        /// <summary>
        /// The same Polygon is changed between yields, so the first two are clones and stay
        /// independent if a caller keeps them; the third is p itself because nothing changes it
        /// afterwards. Tool 2 sets drills apart from the tool-1 vectors.
        /// </summary>
        static IEnumerable<Polygon> Drill(float aX, float aY)
        {
            Polygon p = new Polygon(aX, aY, 0, 2);
            p.SetUp(); yield return p.Clone();
            p.SetDown(); yield return p.Clone();
            p.SetUp(); yield return p;
        }

        /// <summary>
        /// Points go straight into the underlying byte-array list, so min/max and the active tool
        /// numbers are recomputed once after the last part is added.
        /// </summary>
        static PolygonList List(params IEnumerable<Polygon>[] aParts)
        {
            PolygonList list = new PolygonList(Dimension.Level2D);
            foreach (IEnumerable<Polygon> part in aParts)
                foreach (Polygon p in part)
                    list.List.Add(p.ToByteArray());
            list.UpdateMinMax();
            list.UpdateActiveToolNumbers();
            return list;
        }

        static void Pump()
        {
            // Waits a fixed 250 ms, not for a condition, running DoEvents every 5 ms so posted
            // calls and timer ticks are handled on this thread.
            DateTime end = DateTime.Now.AddMilliseconds(250);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(5); }
        }

        /// <summary>Draws the view and waits for its new picture: the drawing sets the zoom.</summary>
        void Draw(Drawing aDrawing)
        {
            // The current image reference is kept so the wait can tell a newly assigned picture
            // from the old one; equal content in a new object still counts as drawn.
            Image shown = myEditor.PictureBox.Image;
            myEditor.View.Draw(aDrawing);
            Assert.True(CncFileEdit.FileEditApp.Pump(() => myEditor.PictureBox.Image != shown, 30), aDrawing + " was not drawn");
        }

        Point Screen(double aX, double aY)
        {
            // The result moves with every zoom change, so it has to be called after the Draw that
            // sets the zoom being tested.
            return myEditor.Calculation.GetPointFromFileToScreen(1, new PointD(1, 1), aX, aY);
        }

        /// <summary>A press of the mouse on the drawing at a file point, as the picture box reports it.</summary>
        void Click(double aX, double aY, MouseButtons aButton = MouseButtons.Left)
        {
            Point p = Screen(aX, aY);
            // OnMouseDown is protected on Control, so it is found with NonPublic | Instance and
            // invoked on the picture box; this raises its MouseDown handlers the way a single real
            // press at that pixel would.
            MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            onMouseDown.Invoke(myEditor.PictureBox, new object[] { new MouseEventArgs(aButton, 1, p.X, p.Y, 0) });
            Pump();
        }

        static List<PointF> Points(PolygonList aList, bool aDownOnly = false)
        {
            // Each stored byte array is decoded into a Polygon and only X and Y are kept; with
            // aDownOnly the raised travel points are dropped.
            return aList.List.Select(b => new Polygon(b)).Where(p => !aDownOnly || p.IsDown()).Select(p => new PointF(p.X, p.Y)).ToList();
        }

        static List<PointF> P(params float[] aXY)
        {
            List<PointF> list = new List<PointF>();
            // Reads the values in x, y pairs, so an odd count throws on the last, unpaired value.
            for (int i = 0; i < aXY.Length; i += 2) list.Add(new PointF(aXY[i], aXY[i + 1]));
            return list;
        }

        static void Near(List<PointF> aExpected, List<PointF> aActual, float aTolerance = 0.01f)
        {
            // The counts must match exactly before any point is compared; each point must then lie
            // within aTolerance on each axis separately, so the check is a box, not a distance.
            Assert.True(aExpected.Count == aActual.Count, "count " + aActual.Count + ": " + string.Join(" ", aActual));
            for (int i = 0; i < aExpected.Count; i++)
                Assert.True(Math.Abs(aExpected[i].X - aActual[i].X) <= aTolerance && Math.Abs(aExpected[i].Y - aActual[i].Y) <= aTolerance,
                    "point " + i + ": " + string.Join(" ", aActual));
        }

        /// <summary>
        /// A and B list the points Square(10, 10, 10) and Square(40, 10, 10) produce, in the same
        /// order, so they can be concatenated to match the whole vector list.
        /// </summary>
        static readonly List<PointF> A = P(10, 10, 20, 10, 20, 20, 10, 20, 10, 10);
        static readonly List<PointF> B = P(40, 10, 50, 10, 50, 20, 40, 20, 40, 10);

        /// <summary>Clicks the named button of the modal dialog T once it is open, after aSet.</summary>
        static void WhenOpen<T>(string aButton, Action<T> aSet = null) where T : Form
        {
            // The tick runs on the UI thread and keeps firing inside a modal dialog's message
            // loop, so the timer has to be started before the call that opens the dialog.
            // Disposing it at the first sighting makes the button be clicked only once.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                timer.Dispose();
                if (aSet != null) aSet(dialog);
                ((Button)dialog.Controls.Find(aButton, true)[0]).PerformClick();
            };
            timer.Start();
        }

        static void Check(Form aDialog, string aRadio)
        {
            ((RadioButton)aDialog.Controls.Find(aRadio, true)[0]).Checked = true;
        }

        [Fact]
        public void ZoomAllFramesTheDrawingAndZoomPlusEnlargesIt()
        {
            // File Y grows upward while screen Y grows downward, so the top corner (50, 30) must
            // come out with the smaller pixel Y.
            Point min = Screen(10, 10), max = Screen(50, 30);
            Size box = myEditor.PictureBox.Size;
            Assert.InRange(min.X, 0, box.Width); Assert.InRange(max.X, 0, box.Width);
            Assert.InRange(max.Y, 0, min.Y);
            Assert.InRange(min.Y, 0, box.Height);
            Assert.True(max.X - min.X > box.Width * 3 / 4, "the drawing fills the width");
            float zoom = myEditor.Calculation.Zoom;
            Draw(Drawing.ZoomPlus);
            // ZoomPlus is expected to divide Zoom by 1.2; a smaller Zoom gives a larger picture,
            // which is why the later tests use 2 * Zoom as a tolerance of about two pixels in file
            // units.
            Assert.Equal(zoom / 1.2f, myEditor.Calculation.Zoom, 4);
        }

        [Theory]
        [InlineData(SelectorMode.Vectors, 5, 5, 25, 25, 0)]     // the whole square lies inside
        [InlineData(SelectorMode.Vectors, 18, 12, 25, 18, 1)]   // the frame crosses only its right edge
        [InlineData(SelectorMode.Polygons, 18, 12, 25, 18, 0)]  // a touched contour is taken whole
        public void WindowSelectionTakesWhatTheFrameCatches(SelectorMode aMode, float aX1, float aY1, float aX2, float aY2, int aFirst)
        {
            myEditor.Edit.SelectorRectPreparer.SetOn(aMode);
            Click(aX1, aY1);
            Click(aX2, aY2);
            Assert.True(myEditor.Edit.SelectorRectPreparer.Enabled);
            // With aFirst 1 only A's right edge, (20, 10) to (20, 20), is expected: the frame
            // 18..25 × 12..18 crosses that segment while containing neither of its end points. The
            // drill at (30, 30) lies outside every frame.
            List<PointF> expected = aFirst == 0 ? A : A.GetRange(1, 2);
            Near(expected, Points(myEditor.Edit.SelectorRectPreparer.SelectedVectorList));
            Assert.Empty(myEditor.Edit.SelectorRectPreparer.SelectedDrillList.List);
        }

        [Fact]
        public void PointSelectionPicksTheContourUnderTheClick()
        {
            // (30, 15) lies in the gap between the squares, away from any contour, while (45,
            // 10.3) is 0.3 above B's lower edge.
            Assert.False(myEditor.Edit.SelectorPointPreparer.Select(new PointD(30, 15), false));
            Assert.True(myEditor.Edit.SelectorPointPreparer.Select(new PointD(45, 10.3), false));
            Near(B, Points(myEditor.Edit.SelectorPointPreparer.SelectedVectorList));
            // B's first point is the sixth entry because A occupies entries 0 to 4.
            Assert.Equal(5, myEditor.Edit.SelectorPointPreparer.SelectorPoint.SelectedPolygonStartIndex);
        }

        [Fact]
        public void DraggingTheSelectionMovesItAndUndoRestoresIt()
        {
            myEditor.Edit.SelectorRectPreparer.SetOn(SelectorMode.Vectors);
            Click(5, 5);
            Click(25, 25);
            Click(12, 12);      // press on the selection: move mode
            Click(42, 32);      // press at the target: 30 right, 20 up
            List<PointF> moved = Points(myEditor.GetVectors());
            // The offset (30, 20) is taken from two pixel positions, so the moved points may be
            // off by rounding, hence the two-pixel tolerance; B, entries 5 to 9, must not move.
            Near(A.Select(p => new PointF(p.X + 30, p.Y + 20)).ToList(), moved.GetRange(0, 5), 2 * myEditor.Calculation.Zoom);
            Near(B, moved.GetRange(5, 5));
            myEditor.Edit.Undo.Back();
            Near(A.Concat(B).ToList(), Points(myEditor.GetVectors()));
            myEditor.Edit.Undo.Redo();
            Near(moved, Points(myEditor.GetVectors()));
        }

        [Fact]
        public void UndoAfterAnEditOfARestoredDrawingGivesBackEachEarlierDrawing()
        {
            List<PointF> start = Points(myEditor.GetVectors());
            myEditor.Edit.Move.MoveVectorsRelative(5, 0, true);
            List<PointF> once = Points(myEditor.GetVectors());
            // Traced: start, then once (+5 in X), then +10 in X; Back returns to once; the Y move
            // then gives once shifted 5 up. The three Backs below are expected to give once, once
            // again, then start.
            myEditor.Edit.Move.MoveVectorsRelative(5, 0, true);
            // each move below shifts the points of the drawing that Back or Redo gave back
            myEditor.Edit.Undo.Back();
            myEditor.Edit.Move.MoveVectorsRelative(0, 5, true);
            foreach (List<PointF> expected in new[] { once, once, start })
            {
                myEditor.Edit.Undo.Back();
                Near(expected, Points(myEditor.GetVectors()));
            }
            myEditor.Edit.Undo.Redo();
            // Redo followed by a new edit adds one more step, so four Backs are expected: once
            // three times, then start.
            myEditor.Edit.Move.MoveVectorsRelative(0, 5, true);
            foreach (List<PointF> expected in new[] { once, once, once, start })
            {
                myEditor.Edit.Undo.Back();
                Near(expected, Points(myEditor.GetVectors()));
            }
        }

        [Fact]
        public void MoveRotateAndMirrorTheWholeDrawing()
        {
            myEditor.Edit.Move.MoveVectorsRelative(5, -5, true);
            Near(A.Concat(B).Select(p => new PointF(p.X + 5, p.Y - 5)).ToList(), Points(myEditor.GetVectors()));
            // Only the vectors move; the drill stays at (30, 30).
            Near(P(30, 30, 30, 30, 30, 30), Points(myEditor.GetDrills()));
            myEditor.Edit.Undo.Back();

            // 90 degrees clockwise about the centre (30, 15) of the vectors' frame
            myEditor.Edit.Rotate.RotateAll(90, true);
            // Clockwise about (30, 15) maps (x, y) to (30 + y − 15, 15 − (x − 30)); for example
            // (10, 10) becomes (25, 35) and (20, 10) becomes (25, 25).
            Near(P(25, 35, 25, 25, 35, 25, 35, 35, 25, 35), Points(myEditor.GetVectors()).GetRange(0, 5));
            // The minimum comes from B: its corner (40, 10) maps to (25, −5).
            Assert.Equal(new PointF(25, -5), new PointF(myEditor.GetVectors().Min.X, myEditor.GetVectors().Min.Y));
            myEditor.Edit.Undo.Back();

            // about the vertical centre line x = 30: the two squares change places
            myEditor.Edit.Mirror.MirrorAll(false);
            // Mirroring about x = 30 maps x to 60 − x, so (10, 10) becomes (50, 10).
            Near(P(50, 10, 40, 10, 40, 20, 50, 20, 50, 10), Points(myEditor.GetVectors()).GetRange(0, 5));
            myEditor.Edit.Undo.Back();
            Near(A.Concat(B).ToList(), Points(myEditor.GetVectors()));
        }

        [Fact]
        public void PlacingAfterARelativeMovePutsTheMovedCornerOnTheTarget()
        {
            myEditor.Edit.Move.MoveVectorsRelative(5, -5, true);
            myEditor.Edit.Move.SetVectorsToArea(0, 0, true);
            // After the move the vector frame starts at (15, 5); placing it at (0, 0) brings every
            // point 10 left and 10 down of its original position, so the relative move does not
            // remain in the result.
            Near(A.Concat(B).Select(p => new PointF(p.X - 10, p.Y - 10)).ToList(), Points(myEditor.GetVectors()));
        }

        [Fact]
        public void CopyStretchAndSplitTheVectors()
        {
            // two copies side by side, 5 mm apart: the second starts 40 + 5 further right
            myEditor.Edit.Copier.CopyVectors(new PointF(5, 0), new Point(2, 1), false);
            List<PointF> copied = Points(myEditor.GetVectors());
            // The list holds the originals first, then the copies in the same order, each 45 to
            // the right: drawing width 40 plus the 5 mm gap.
            Near(A.Concat(B).Concat(A.Concat(B).Select(p => new PointF(p.X + 45, p.Y))).ToList(), copied);
            myEditor.Edit.Undo.Back();

            // onto the 240 x 330 mm machine area with a 10 mm border
            myEditor.Edit.Stretch.StretchAllToArea(10, 10);
            PolygonList vectors = myEditor.GetVectors();
            Assert.Equal(10, vectors.Min.X, 3); Assert.Equal(10, vectors.Min.Y, 3);
            // Each axis is scaled on its own: 40 × 10 mm becomes 220 × 310 mm, from 10 to 240 − 10
            // and from 10 to 330 − 10.
            Assert.Equal(230, vectors.Max.X, 3); Assert.Equal(320, vectors.Max.Y, 3);
            myEditor.Edit.Undo.Back();

            // 10 mm edges in pieces of at most 3 mm
            new De.Selmerex.Editor.Edit.SplitVector(myEditor).Split();
            Near(P(10, 10, 13, 10, 16, 10, 19, 10, 20, 10, 20, 13), Points(myEditor.GetVectors()).GetRange(0, 6));
            // Each 10 mm edge becomes pieces of 3, 3, 3 and 1 mm, so each square holds 1 raised
            // point plus 4 edges × 4 pieces; 17 per square, 34 in all.
            Assert.Equal(2 * (1 + 4 * 4), myEditor.GetVectors().List.Count);
        }

        [Fact]
        public void DeleteSelectedVectorsAndUndoRedo()
        {
            myEditor.Edit.SelectorRectPreparer.SetOn(SelectorMode.Polygons);
            // The frame 38..45 × 12..15 reaches only B's left edge at x = 40; in Polygons mode
            // this selects all of B, and deleting it leaves A.
            Click(38, 12);
            Click(45, 15);
            Assert.True(myEditor.Edit.Del.DelAllSelected(true));
            Near(A, Points(myEditor.GetVectors()));
            myEditor.Edit.Undo.Back();
            Near(A.Concat(B).ToList(), Points(myEditor.GetVectors()));
            myEditor.Edit.Undo.Redo();
            Near(A, Points(myEditor.GetVectors()));
        }

        [Fact]
        public void NewStartPointOnTheLastContourAfterTwoTravelMovesKeepsTheContour()
        {
            Polygon travel = new Polygon(30, 30, 0, 1);
            travel.SetUp();
            // The raised travel point makes B follow two raised points: the travel move and B's
            // own start.
            myEditor.SetVectors(List(Square(10, 10, 10), new[] { travel }, Square(40, 10, 10)));
            myEditor.Edit.StartPoint.Start();
            myEditor.Edit.StartPoint.NextSet(Screen(50, 15));
            List<PointF> vectors = Points(myEditor.GetVectors());
            Near(A, vectors.GetRange(0, 5));
            Assert.True(vectors.Count > 5, "B is gone");
            // (50, 15) is the middle of B's right edge; B has to run on from there through its
            // corners, and A before it stays unchanged.
            Near(P(50, 15, 50, 20, 40, 20, 40, 10), vectors.GetRange(5, 4), 2 * myEditor.Calculation.Zoom);
            // Start opened this dialog, and it is closed here so it does not stay open for later
            // tests.
            foreach (Form dialog in Application.OpenForms.OfType<De.Selmerex.Editor.Dialogs.StartPointControl>().ToList())
                dialog.Close();
        }

        [Fact]
        public void DrillConverterTurnsPlungesAndCrossesIntoDrills()
        {
            // two lines crossing at (65, 25), a plunge at (70, 5), a last travel move
            myEditor.SetVectors(List(Square(10, 10, 10), Line(60, 20, 70, 30), Line(60, 30, 70, 20), Line(70, 5, 70, 5), Line(0, 0, 0, 0).Take(1)));
            // Registered before Start, so the timer is already running and can pick Points and
            // click Convert while the dialog is open.
            WhenOpen<De.Selmerex.Editor.Dialogs.DlgDrillConverter>("buttonConvert", d => Check(d, "radioButtonPoints"));
            myEditor.Edit.DrillConverter.Start();
            Near(P(30, 30, 30, 30, 30, 30, 70, 5, 70, 5, 70, 5), Points(myEditor.GetDrills()));
            // The plunge at (70, 5) has become a drill. Only the two lowered ends of the crossing
            // lines, (70, 30) and (70, 20), remain at x ≥ 60.
            Assert.Equal(2, Points(myEditor.GetVectors(), true).Count(p => p.X >= 60));

            WhenOpen<De.Selmerex.Editor.Dialogs.DlgDrillConverter>("buttonConvert", d => Check(d, "radioButtonCrosses"));
            myEditor.Edit.DrillConverter.Start();
            // The crossing point (65, 25) is added as a three-point drill after the six drill
            // points already present; A stays first in the vectors.
            Near(P(65, 25, 65, 25, 65, 25), Points(myEditor.GetDrills()).GetRange(6, 3));
            Near(A, Points(myEditor.GetVectors()).GetRange(0, 5));
            Assert.DoesNotContain(Points(myEditor.GetVectors()), p => p.X >= 60);
        }

        static IEnumerable<Polygon> Line(float aX1, float aY1, float aX2, float aY2)
        {
            Polygon p = new Polygon(aX1, aY1, 0, 1);
            p.SetUp(); yield return p;
            p = new Polygon(aX2, aY2, 0, 1);
            p.SetDown(); yield return p;
        }

        [Fact]
        public void LeadInIsSetInFrontOfTheClickedContour()
        {
            myEditor.Edit.SetInOut.Start(ArcDetail.Low);
            De.Selmerex.Editor.Dialogs.DlgSetInOut dialog = myEditor.Edit.SetInOut.DlgSetInOut;
            // Start leaves the dialog open without blocking, so its controls are set directly
            // instead of through WhenOpen.
            Check(dialog, "radioButtonLine");
            ((Button)dialog.Controls.Find("buttonStartLine", true)[0]).PerformClick();
            Click(15, 10.2);
            Point target = Screen(0, 10);
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(myEditor.PictureBox, new object[] { new MouseEventArgs(MouseButtons.None, 0, target.X, target.Y, 0) });
            Click(0, 10);
            List<PointF> vectors = Points(myEditor.GetVectors());
            Assert.False(Polygon.IsDown(myEditor.GetVectors().List[0]));
            Assert.True(Polygon.IsDown(myEditor.GetVectors().List[1]), "the lead-in is cut");
            Near(P(0, 10), vectors.GetRange(0, 1), 2 * myEditor.Calculation.Zoom);
            Near(A.Concat(B).ToList(), vectors.GetRange(vectors.Count - 10, 10));
            // The lead-in adds a single raised point at (0, 10) in front of all ten original
            // points. A's start (10, 10), formerly raised, is now lowered, so the lead-in runs
            // from (0, 10) to A.
            Assert.Equal(11, vectors.Count);
            dialog.Close();
        }

        [Fact]
        public void LeadInOnTheSecondContourKeepsItsPlaceInTheProgram()
        {
            myEditor.Edit.SetInOut.Start(ArcDetail.Low);
            De.Selmerex.Editor.Dialogs.DlgSetInOut dialog = myEditor.Edit.SetInOut.DlgSetInOut;
            Check(dialog, "radioButtonLine");
            ((Button)dialog.Controls.Find("buttonStartLine", true)[0]).PerformClick();
            ((CheckBox)dialog.Controls.Find("checkBoxStartEndOnly", true)[0]).Checked = false;
            Click(45, 10.2);    // B now starts on its lower edge, at (45, 10)
            Point target = Screen(45, 0);
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(myEditor.PictureBox, new object[] { new MouseEventArgs(MouseButtons.None, 0, target.X, target.Y, 0) });
            Click(45, 0);
            List<PointF> vectors = Points(myEditor.GetVectors());
            // A must keep entries 0 to 4, so B's lead-in point lands at entry 5, directly after A.
            Near(A, vectors.GetRange(0, 5));
            Near(P(45, 0), vectors.GetRange(5, 1), 2 * myEditor.Calculation.Zoom);
            dialog.Close();
        }

        [Fact]
        public void WorkSequencingReordersTheContoursInClickOrder()
        {
            // WhenOpen is set up before Start so that the timer can click the dialog's Start
            // button.
            WhenOpen<De.Selmerex.Editor.Dialogs.DlgWorkSequencing>("buttonStart");
            myEditor.Edit.WorkSequencing.Start();
            Assert.True(myEditor.Edit.WorkSequencing.IsOn());
            Click(45, 10.2);
            Assert.True(myEditor.Edit.WorkSequencing.IsOn());
            Click(15, 10.2);
            // The mode stays on after the first contour and ends with the second click, once both
            // contours have been chosen.
            Assert.False(myEditor.Edit.WorkSequencing.IsOn());
            // Only lowered points are compared: B's four cut points now come before A's.
            Near(B.Skip(1).Concat(A.Skip(1)).ToList(), Points(myEditor.GetVectors(), true));
        }
    }
}
