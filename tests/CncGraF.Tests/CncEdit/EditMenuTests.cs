using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using CncGraF.Tests.CncFileEdit;
using De.Selmerex.CncGraF.Dialog.Edit;
using De.Selmerex.Editor;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.CncEdit
{
    /// <summary>
    /// The Edit menu, the selection split button and the drawing's context menu as their handlers run
    /// them from the main window, on edit.grf4: squares A (10,10)-(40,40) and B (60,10)-(90,40), an
    /// open line (10,60)-(50,60)-(50,80), all tool 1, and drills at (20,50), (70,50), (80,70).
    /// </summary>
    public class EditMenuTests : IDisposable
    {
        readonly FileEditApp myTest = new FileEditApp();

        public EditMenuTests()
        {
            myTest.Load("edit.grf4");
            myTest.Answer = null;
        }

        public void Dispose()
        {
            myTest.Dispose();
        }

        CncEditor Editor { get { return myTest.App.Document.CncEditor; } }

        /// <summary>The three lists as bytes: what undo must give back.</summary>
        string Drawing()
        {
            return string.Concat(new[] { Editor.GetVectors(), Editor.GetDrills(), Editor.GetRadius() }
                .Select(l => string.Concat(l.List.Select(b => BitConverter.ToString(b))) + "|"));
        }

        static PointF At(PolygonList aList, int aIndex)
        {
            return new PointF(Polygon.GetX(aList.List[aIndex]), Polygon.GetY(aList.List[aIndex]));
        }

        /// <summary>Answers the dialog T with aSet then its aButton; other windows take their default.</summary>
        static Action<Form> On<T>(Action<T> aSet, string aButton = "buttonOK") where T : Form
        {
            return delegate(Form form)
            {
                if (form is T)
                {
                    aSet((T)form);
                    FileEditApp.Control<Button>(form, aButton).PerformClick();
                }
                else if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                else form.Close();
            };
        }

        void Undo(string aExpected)
        {
            myTest.Click("undoToolStripMenuItem");
            Assert.Equal(aExpected, Drawing());
        }

        /// <summary>A press of the mouse on the 2D view at a drawing point (mm).</summary>
        void Press(double aX, double aY)
        {
            Point p = Editor.Calculation.GetPointFromFileToScreen(Editor.Settings.Unit, Editor.Settings.Factor.GetSelectedFactorXY(), aX, aY);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Editor.PictureBox, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
            FileEditApp.Pump(() => false, 0.2);
        }

        [Fact]
        public void DrawingCommandsChangeTheCoordinatesAndUndoRestoresThem()
        {
            string loaded = Drawing();

            // Move: the lower left corner to (100, 100) of the machine area; the drills keep their
            // place beside the vectors.
            myTest.Answer = On<DlgCentre>(d => { d.Border = true; d.Area = true; d.All.Checked = true; d.X = "100"; d.Y = "100"; });
            myTest.Click("drawPositionToolStripMenuItem");
            Assert.Equal(new PointF(100, 100), At(Editor.GetVectors(), 0));
            Assert.Equal(new PointF(110, 140), At(Editor.GetDrills(), 0));
            Undo(loaded);

            // Rotate the vectors by 90 degrees: the 80 x 70 drawing stands 70 x 80.
            myTest.Answer = On<DlgRotate>(d => { d.Vektors.Checked = true; d.Winkel = "90"; d.GegenUhrZeigerSinn = true; });
            myTest.Click("drawRotateToolStripMenuItem");
            PolygonList v = Editor.GetVectors();
            Assert.Equal(70, v.Max.X - v.Min.X, 3);
            Assert.Equal(80, v.Max.Y - v.Min.Y, 3);
            Undo(loaded);

            // Mirror at the X axis: the lowest point of square A comes up top.
            myTest.Answer = On<DlgMirror>(d => { d.All.Checked = true; d.XAchse = true; d.Material = false; });
            myTest.Click("drawMirrorToolStripMenuItem");
            Assert.Equal(new PointF(10, 80), At(Editor.GetVectors(), 0));
            Undo(loaded);

            // Copy the vectors once, 100 mm to the right.
            myTest.Answer = On<DlgCopy>(d => { d.Vektors.Checked = true; d.DistanceX = "100"; d.DistanceY = "0"; d.NumberX = 2; d.NumberY = 1; });
            myTest.Click("drawCopyToolStripMenuItem");
            Assert.Equal(26, Editor.GetVectors().List.Count);
            Assert.Equal(9, Editor.GetDrills().List.Count);
            Undo(loaded);

            // Stretch to the machine area less a border of 10 mm.
            myTest.Answer = On<DlgStretch>(d => { d.Area = true; d.X = "10"; d.Y = "10"; });
            myTest.Click("drawStretchToolStripMenuItem");
            v = Editor.GetVectors();
            Assert.Equal(new PointF(10, 10), new PointF(v.Min.X, v.Min.Y));
            Assert.Equal(Editor.Settings.AxisLength.X - 20, v.Max.X - v.Min.X, 1);
            Undo(loaded);

            // Split: no vector longer than 5 mm is left.
            myTest.Answer = On<DlgSplit>(d => d.Split = "5");
            myTest.Click("drawSplitVectorsToolStripMenuItem");
            Assert.True(Editor.GetVectors().List.Count > 13 + 200 / 5 - 5, "split into " + Editor.GetVectors().List.Count);
            Undo(loaded);

            // Rounded corners of 4 mm: each right angle becomes an arc.
            myTest.Answer = On<DlgRoundCorner>(d =>
            {
                FileEditApp.Control<TextBox>(d, "TextBoxExD").Text = "4";
                FileEditApp.Control<Button>(d, "buttonOK").PerformClick();
            }, "buttonClose");
            myTest.Click("roundedCornerToolStripMenuItem");
            Assert.True(Editor.GetVectors().List.Count > 13 + 9, "rounded into " + Editor.GetVectors().List.Count);
            Assert.DoesNotContain(Enumerable.Range(0, Editor.GetVectors().List.Count), i => At(Editor.GetVectors(), i) == new PointF(40, 10));
            Undo(loaded);
        }

        [Fact]
        public void SelectWindowCopiesMovesAndDeletesWhatItCaught()
        {
            string loaded = Drawing();
            int dialogs = myTest.Dialogs.Count;

            // Nothing selected: Delete selection asks nothing and deletes nothing.
            myTest.Click("selectNoneToolStripMenuItem");
            myTest.Click("delSelectToolStripMenuItem");
            Assert.Equal(dialogs, myTest.Dialogs.Count);
            Assert.Equal(loaded, Drawing());

            // The frame (0,0)-(45,45) catches square A as vectors, the drill at (20,50) not.
            myTest.Click("selectVectorsToolStripMenuItem");
            Press(0, 0); Press(45, 45);
            Assert.Equal(5, Editor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count);
            myTest.Click("selectCopyToolStripMenuItem");
            Press(20, 20); Press(120, 20);
            Assert.Equal(18, Editor.GetVectors().List.Count);
            Undo(loaded);

            myTest.Click("selectVectorsToolStripMenuItem");
            Press(0, 0); Press(45, 45);
            myTest.Click("selectMoveToolStripMenuItem");
            Press(20, 20); Press(120, 20);
            Assert.Equal(13, Editor.GetVectors().List.Count);
            Assert.InRange(At(Editor.GetVectors(), 0).X, 105, 115);
            Undo(loaded);

            // Polylines: a frame over one edge of square B takes it whole; Delete asks and deletes it.
            myTest.Click("selectPolylinesToolStripMenuItem");
            Press(85, 5); Press(95, 45);
            Assert.Equal(5, Editor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count);
            myTest.Click("delSelectToolStripMenuItem");
            Assert.Contains(myTest.Dialogs.Skip(dialogs), d => d.StartsWith("MessageBoxForm"));
            Assert.Equal(8, Editor.GetVectors().List.Count);
            Undo(loaded);

            // Drills and All: the frame (0,45)-(100,75) catches the three drills and, with All, the open line's middle.
            myTest.Click("selectDrillsToolStripMenuItem");
            Press(0, 45); Press(100, 75);
            Assert.Equal(9, Editor.Edit.SelectorRectPreparer.SelectedDrillList.List.Count);
            Assert.Empty(Editor.Edit.SelectorRectPreparer.SelectedVectorList.List);
            myTest.Click("selectAllToolStripMenuItem");
            Press(0, 45); Press(100, 75);
            Assert.Equal(9, Editor.Edit.SelectorRectPreparer.SelectedDrillList.List.Count);
            Assert.NotEmpty(Editor.Edit.SelectorRectPreparer.SelectedVectorList.List);
            myTest.Click("selectRadiusPolylinesToolStripMenuItem");
            Assert.Equal(De.Selmerex.Editor.Selector.SelectorMode.RadiusPolygon, Editor.Edit.SelectorRectPreparer.SelectedMode);
            myTest.Click("selectNoneToolStripMenuItem");
            Assert.False(Editor.Edit.SelectorRectPreparer.Enabled);
        }

        [Fact]
        public void DeleteDrillsAndScanData()
        {
            System.Collections.ArrayList scan = new System.Collections.ArrayList { new De.Selmerex.CncGraF.SMC4D.Scan.Area.ScanPoint() };
            myTest.App.Document.ScanData = new De.Selmerex.CncGraF.SMC4D.Scan.Area.ScanData(new De.Selmerex.Editor.Settings.ScanSettings(), scan);
            myTest.Click("deleteScanDataToolStripMenuItem");
            Assert.Null(myTest.App.Document.ScanData);
            Assert.Empty(scan);
            myTest.Click("deleteDrillsToolStripMenuItem");
            Assert.Empty(Editor.GetDrills().List);
            Assert.Equal(13, Editor.GetVectors().List.Count);
        }

        /// <summary>
        /// The tool diameter correction's Radius refuses the caller (its DES key is a weak key), so each
        /// command built on it ends in that exception with the drawing unchanged. The path
        /// optimisation's Route, after its dialog's OK, cannot decrypt the empty caller key.
        /// </summary>
        [Fact]
        public void RadiusCommandsStopAtThePolygonRouteCallerCheck()
        {
            string loaded = Drawing();
            foreach (string item in new[] { "toolDiameterCorrectionToolStripMenuItem", "deleteToolDiameterCorrectionToolStripMenuItem", "radiusSetToolStripMenuItem" })
            {
                Exception ex = Assert.Throws<CryptographicException>(() => ((ToolStripItem)myTest.Field(item)).PerformClick());
                Assert.Contains("PolygonRoute.Correction.Radius..ctor", ex.StackTrace);
            }
            Assert.Equal(loaded, Drawing());

            myTest.Answer = On<De.Selmerex.PolygonRoute.Dialogs.DlgRoute>(d => { }, "buttonOK");
            Exception route = Assert.ThrowsAny<CryptographicException>(() => ((ToolStripItem)myTest.Field("pathOptimisationToolStripMenuItem")).PerformClick());
            Assert.Contains("PolygonRoute.Optimization.Route..ctor", route.StackTrace);
            Assert.Equal(loaded, Drawing());
        }

        static Form Window(string aType)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == aType && f.Visible);
        }

        /// <summary>Runs a context-menu command whose tool window stays open, then presses its start button.</summary>
        Form Start(string aItem, string aWindow, string aStart = "buttonStart")
        {
            myTest.Click(aItem);
            Form window = Window(aWindow);
            Assert.NotNull(window);
            if (aStart != null) FileEditApp.Control<Button>(window, aStart).PerformClick();
            return window;
        }

        [Fact]
        public void PolylineBeforeAtStartAndAtEndReorderTheClickedContours()
        {
            string loaded = Drawing();
            // At the end: square A, clicked on its lower edge, is cut last.
            Start("polylineAtEndToolStripMenuItem", "DlgWorkPolylineSequencing");
            Press(25, 10);
            Assert.Equal(new PointF(60, 10), At(Editor.GetVectors(), 0));
            Assert.Equal(new PointF(10, 10), At(Editor.GetVectors(), Editor.GetVectors().List.Count - 1));
            Window("DlgWorkPolylineSequencing").Close();
            Undo(loaded);

            // At the start: the open line comes first.
            Start("polylineAtStartToolStripMenuItem", "DlgWorkPolylineSequencing");
            Press(30, 60);
            Assert.Equal(new PointF(10, 60), At(Editor.GetVectors(), 0));
            Window("DlgWorkPolylineSequencing").Close();
            Undo(loaded);

            // Before: the open line, then square B, both where the first of them stood.
            Start("polylineBevoreToolStripMenuItem", "DlgWorkPolylineSequencing");
            Press(30, 60);
            Press(75, 10);
            Assert.Equal(new[] { new PointF(10, 10), new PointF(10, 60), new PointF(60, 10) },
                new[] { 0, 5, 9 }.Select(i => At(Editor.GetVectors(), i)));
            Window("DlgWorkPolylineSequencing").Close();
            Undo(loaded);
        }

        [Fact]
        public void ContextMenuCommandsOnTheSelectedPolyline()
        {
            string loaded = Drawing();
            myTest.Click("radiusSetAsDrillToolStripMenuItem");
            myTest.Click("radiusDelToolStripMenuItem");
            Assert.Contains("(161)", myTest.Messages);
            Assert.Contains("(162)", myTest.Messages);
            Assert.Equal(loaded, Drawing());

            // A selected polyline: "set as drill" puts a drill of its tool at its centre.
            myTest.Click("selectPolylinesToolStripMenuItem");
            Press(0, 0); Press(45, 45);
            myTest.Click("radiusSetAsDrillToolStripMenuItem");
            Assert.Equal(3, Editor.GetRadius().List.Count);
            Assert.Equal(new PointF(25, 25), At(Editor.GetRadius(), 1));
            Undo(loaded);

            // Thread on the selected square: it is replaced by a helix down to the depth.
            myTest.Click("selectPolylinesToolStripMenuItem");
            Press(0, 0); Press(45, 45);
            Start("threadToolStripMenuItem", "DlgThread", "buttonSet").Close();
            Assert.True(Editor.GetVectors().List.Count > 13, "thread of " + Editor.GetVectors().List.Count);
            Assert.True(Editor.GetVectors().Min.Z < 0, "down to " + Editor.GetVectors().Min.Z);
            Undo(loaded);

            // The tool windows of the other commands open over the drawing.
            foreach (string[] item in new[] {
                new[] { "routePropertiesToolStripMenuItem", "DlgProperty" }, new[] { "showSequenceToolStripMenuItem", "DlgShowWorkSequencing" }, new[] { "setbridgeToolStripMenuItem", "DlgBridge" },
                new[] { "eintauchenUndHerausstechenToolStripMenuItem", "DlgSetInOut" }, new[] { "startpointsToolStripMenuItem", "StartPointControl" },
                new[] { "teachInToolStripMenuItem", "DlgTeachIn" } })
            {
                myTest.Click(item[0]);
                Form window = Window(item[1]);
                Assert.True(window != null, item[1]);
                window.Close();
                FileEditApp.Pump(() => false, 0.2);
            }
            // Set sequence asks with a modal start dialog, then waits for the clicks on the contours.
            myTest.Answer = On<De.Selmerex.Editor.Dialogs.DlgWorkSequencing>(d => { }, "buttonStart");
            myTest.Click("setsequenceToolStripMenuItem");
            Assert.True(Editor.Edit.WorkSequencing.IsOn());
        }

        [Fact]
        public void TimeCalculationPauseAndTrailingCutterCorrection()
        {
            // The drawing lies outside the Z axis for the machine's check; without the check the
            // time dialog opens and finds the time of the vectors.
            myTest.Click("timecalculationToolStripMenuItem");
            Assert.Contains("(20)", myTest.Messages);
            myTest.App.Document.Settings.Check.DrawingPosition = false;
            string result = null;
            myTest.Answer = On<DlgTimeFind>(d =>
            {
                FileEditApp.Control<Button>(d, "buttonFindTime").PerformClick();
                FileEditApp.Pump(() => FileEditApp.Control<TextBox>(d, "textBoxResult").Text != "", 60);
                result = FileEditApp.Control<TextBox>(d, "textBoxResult").Text;
            }, "buttonClose");
            myTest.Click("timecalculationToolStripMenuItem");
            Assert.False(string.IsNullOrEmpty(result), "no time found");

            // Switched to the drills, then closed by its window: the dialog does not open again.
            int opened = 0;
            myTest.Answer = form =>
            {
                opened++;
                if (opened == 1) FileEditApp.Control<RadioButton>(form, "radioButtonDrills").Checked = true;
                else if (opened == 2) form.Close();
                else FileEditApp.Control<Button>(form, "buttonClose").PerformClick();
            };
            myTest.Click("timecalculationToolStripMenuItem");
            Assert.Equal(2, opened);

            // Pause at line 5 of the drawing, then deleted again.
            myTest.Answer = On<DlgPause>(d =>
            {
                FileEditApp.Control<NumericUpDown>(d, "numericUpDownLine").Value = 5;
                FileEditApp.Control<Button>(d, "buttonSet").PerformClick();
                Assert.True(myTest.App.Document.Pause.Execute);
                Assert.Equal(4, myTest.App.Document.Pause.ID);
                FileEditApp.Control<Button>(d, "buttonDelete").PerformClick();
            }, "buttonClose");
            myTest.Click("pauseToolStripMenuItem");
            Assert.False(myTest.App.Document.Pause.Execute);

            // The trailing cutter correction takes 3D drawings only; a 2D one shows no dialog.
            int dialogs = myTest.Dialogs.Count;
            myTest.Click("trailingCutterCorrectionToolStripMenuItem");
            Assert.Equal(dialogs, myTest.Dialogs.Count);
            // A 3D drawing gets its dialog and the correction is calculated; taking it over asks
            // the tool diameter correction's Radius, which refuses the caller.
            myTest.App.Document.Load(FileEditApp.Data("job.nc"), false);
            FileEditApp.Pump(() => false, 0.3);
            string job = Drawing();
            Exception ex = Assert.ThrowsAny<CryptographicException>(() => ((ToolStripItem)myTest.Field("trailingCutterCorrectionToolStripMenuItem")).PerformClick());
            Assert.Contains("PolygonRoute.Correction.Radius..ctor", ex.StackTrace);
            Assert.Contains(myTest.Dialogs.Skip(dialogs), d => d.StartsWith("DlgSkalp"));
            Assert.Equal(job, Drawing());
        }
    }
}
