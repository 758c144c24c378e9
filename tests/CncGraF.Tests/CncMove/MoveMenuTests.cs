using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using De.Selmerex.CncGraF.Creator.Move;
using De.Selmerex.CncGraF.Dialog.Move;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.CncMove
{
    /// <summary>
    /// The Move menu's jobs as its handlers join them, against the controller stand-in.
    /// </summary>
    public class MoveMenuTests : IClassFixture<MoveTestApp>
    {
        readonly MoveTestApp myTest;

        public MoveMenuTests(MoveTestApp aTest)
        {
            myTest = aTest;
            myTest.Reset();
        }

        GlobPosition Position
        {
            get { return myTest.App.Document.CoordinateAdmin.AbsolutGlobPosition; }
        }

        [Fact]
        public void ManualXPlusOf10MmMovesTheControllerByTheAxisStepsAndTheShownPositionBy10()
        {
            ((RadioButton)myTest.Field("radioButtonMove1")).Checked = true;
            ((FloatingUpDown.FloatingUpDown)myTest.Field("floatingUpDownMove1")).Value = 10;
            int x = Position.X;
            double mm = myTest.App.Document.CoordinateAdmin.GetAbsolutX();

            myTest.Call("buttonXPlus_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(MoveTestApp.Pump(myTest.Idle, 20));

            Assert.Equal(x + (int)Math.Round(10 * myTest.App.Document.Settings.SMC.GetStepsMMX()), Position.X);
            Assert.Equal("X= " + Math.Round(mm + 10, 3), ((ToolStripStatusLabel)myTest.Field("toolStripStatusLabelAbsXCoordinates")).Text);
        }

        /// <summary>
        /// The reference tour of the Move menu; its dialog starts the run and closes at its end.
        /// </summary>
        void Reference()
        {
            myTest.Allowed = typeof(De.Selmerex.CncGraF.Dialog.Move.DlgReferenceXYZA);
            myTest.Deadline = DateTime.Now.AddSeconds(60);

            myTest.App.Reference(true);

            Assert.Equal("", myTest.Closed);
            myTest.Allowed = null;
        }

        [Fact]
        public void ReferenceTourEndsReferenced()
        {
            Reference();

            Assert.True(myTest.App.Document.Settings.Reference.ReferenceExecuted);
            Assert.True(myTest.App.Document.Connector.ReferenceCreated);
        }

        /// <summary>
        /// Zero point at X0 Y0 Z20, park point at X50 Y40 Z30; the 5 mm square of
        /// Data/CncMove/square.nc loaded.
        /// </summary>
        void LoadSquare()
        {
            var positions = myTest.App.Document.CncEditor.Edit.Positions;
            positions.Save(new Position(3, 0, 0, 20, 0, "zero", true));
            positions.Save(new Position(1, 50, 40, 30, 0, "park", true));
            // G-code is in mm, as the scale dialog of a G-code file sets it
            myTest.App.Document.Settings.Editor.Unit = 1.0;
            myTest.App.Document.Load(Path.GetFullPath("Data/CncMove/square.nc"), "*.*", false, true, false);
            Assert.True(myTest.App.Document.CncEditor.GetVectors().IsData());
        }

        [Fact]
        public void JobOfASmallDrawingRunsToItsEndAndEndsAtTheParkPointAndAbortStopsIt()
        {
            LoadSquare();
            var job = myTest.App.Document.Settings.Job;
            job.AfterEndHill = false;
            job.AfterEndZero = false;
            job.AfterEndPark = true;
            var smc = myTest.App.Document.Settings.SMC;

            // the edges at X5 and at Y5 cut at Z19
            bool edgeX = false, edgeY = false;
            Func<bool> idle = () =>
            {
                bool cut = Math.Abs(Position.GetMMZ(smc) - 19) < 0.1;
                edgeX |= cut && Math.Abs(Position.GetMMX(smc) - 5) < 0.3;
                edgeY |= cut && Math.Abs(Position.GetMMY(smc) - 5) < 0.3;
                return myTest.Idle();
            };

            new StartJob(myTest.App).Execute();
            Assert.True(MoveTestApp.Pump(() => !myTest.Idle(), 10));
            Assert.True(MoveTestApp.Pump(idle, 60), "job did not end");
            Assert.True(edgeX && edgeY, "the square was not cut");
            Assert.Equal(50, Position.GetMMX(smc), 2);
            Assert.Equal(40, Position.GetMMY(smc), 2);
            Assert.Equal(30, Position.GetMMZ(smc), 2);

            new StartJob(myTest.App).Execute();
            Assert.True(MoveTestApp.Pump(() => Position.GetMMX(smc) < 45, 10));
            myTest.App.Document.RunTime.Abort();
            Assert.True(MoveTestApp.Pump(myTest.Idle, 10), "abort did not stop the job");
            int x = Position.X;
            MoveTestApp.Pump(() => false, 0.5);
            Assert.Equal(x, Position.X);
            Assert.InRange(Position.GetMMX(smc), 0, 45);
        }

        [Fact]
        public void SimulationOfTheDrawingRunsToItsLastLineAndLeavesThePositionAsItWas()
        {
            LoadSquare();
            int x = Position.X, z = Position.Z;
            myTest.Allowed = typeof(DlgSimulation);
            myTest.Deadline = DateTime.Now.AddSeconds(30);

            myTest.Call("simulationToolStripMenuItem_Click", null, EventArgs.Empty);
            DlgSimulation dialog = null;
            foreach (Form form in Application.OpenForms)
                if (form is DlgSimulation) dialog = (DlgSimulation)form;
            MoveTestApp.Click(dialog, "buttonStart");
            Assert.True(MoveTestApp.Pump(() => dialog.SimExe != null && myTest.Idle(), 30));
            dialog.Close();

            Assert.Equal(1001, dialog.SimExe.Status);
            Assert.Equal(6, dialog.SimExe.LastLineIndex);
            Assert.Equal(x, Position.X);
            Assert.Equal(z, Position.Z);
        }

        [Fact]
        public void MaterialScanOfA2By2GridStoresFourPoints()
        {
            // The stand-in's Z end switch (input 3, on at the bottom of its travel) is the probe,
            // the material surface lies there.
            var smc = myTest.App.Document.Settings.SMC;
            smc.HeightSensor.ScanAreaPin = 3;
            smc.HeightSensor.ScanAreaPinInvert = true;
            smc.MeasureScanSpeed = 20;
            // Z is lifted off that switch first (a reference tour leaves it there).
            De.Selmerex.SMC4D.Move.ManualMove lift = new De.Selmerex.SMC4D.Move.ManualMove(myTest.App.Document.Connector, Position, new GlobPosition());
            lift.IgnoreMonitoring = true;
            double z = Position.GetMMZ(smc);
            lift.Step(Axis.Z, true, 20, 0);
            MoveTestApp.Pump(() => Math.Abs(Position.GetMMZ(smc) - z) > 2, 10);
            lift.Stop();
            myTest.App.Document.CncEditor.Edit.Positions.Save(new Position(3, 0, 0, 20, 0, "zero", true));
            myTest.Allowed = typeof(DlgScan);
            myTest.Deadline = DateTime.Now.AddSeconds(5);
            myTest.OnDialog = form =>
            {
                DlgScan scan = (DlgScan)form;
                scan.AreaX = scan.AreaY = "10";
                scan.BorderX = scan.BorderY = "0";
                scan.DivX = scan.DivY = 1;
                scan.ScanLift = "1";
                MoveTestApp.Click(scan, "buttonScan");
            };

            myTest.Call("materialScanToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(MoveTestApp.Pump(myTest.Idle, 60), "scan did not end");

            Assert.Equal(4, myTest.App.Document.ScanData.ScanList.Count);
            Assert.Equal("", myTest.Closed);
        }

        [Fact]
        public void MacroRunReplaysItsMoves()
        {
            string macros = Path.Combine(myTest.App.Document.CurrentDirectory, "macros");
            Directory.CreateDirectory(macros);
            De.Selmerex.CncGraF.SMC4D.Macros.Vector vector = new De.Selmerex.CncGraF.SMC4D.Macros.Vector();
            Step first = vector.GetVector(5, 5, 30, 0, 20, new Step());
            Macro macro = new Macro();
            macro.StepList.Add(first);
            macro.StepList.Add(vector.GetVector(8, 2, 30, 0, 20, first));
            using (FileStream stream = File.Create(Path.Combine(macros, "move.macro")))
                new XmlSerializer(typeof(Macro)).Serialize(stream, macro);
            myTest.Allowed = typeof(DlgMacroMove);
            myTest.Deadline = DateTime.Now.AddSeconds(5);
            myTest.OnDialog = form =>
            {
                ((ListBox)form.Controls.Find("listBoxMacros", true)[0]).SelectedIndex = 0;
                MoveTestApp.Click(form, "buttonOK");
            };

            myTest.Call("macroToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(MoveTestApp.Pump(myTest.Idle, 30));

            var smc = myTest.App.Document.Settings.SMC;
            Assert.Equal(8, Position.GetMMX(smc), 2);
            Assert.Equal(2, Position.GetMMY(smc), 2);
            Assert.Equal(30, Position.GetMMZ(smc), 2);
        }

        [Fact]
        public void ManualMoveIntoARestrictedAreaIsRefusedWithTheProgramsMessage()
        {
            var smc = myTest.App.Document.Settings.SMC;
            double x = Position.GetMMX(smc), y = Position.GetMMY(smc);
            smc.RestrictedArea.Area.Add(new RestrictedArea { X1 = x + 5, X2 = x + 8, Y1 = y - 5, Y2 = y + 5, Text = "clamp" });
            ((RadioButton)myTest.Field("radioButtonMove1")).Checked = true;
            ((FloatingUpDown.FloatingUpDown)myTest.Field("floatingUpDownMove1")).Value = 10;
            try
            {
                myTest.Call("buttonXPlus_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(MoveTestApp.Pump(myTest.Idle, 20));
                MoveTestApp.Pump(() => myTest.Closed != "", 3);
            }
            finally
            {
                smc.RestrictedArea.Area.Clear();
            }

            Assert.InRange(Position.GetMMX(smc), x + 4, x + 8);
            Assert.Equal("NC-EAS(Y);", myTest.Closed);
            Assert.Contains("(1007)- " + myTest.App.Document.GetResourceString("stepcontrol_1007"), myTest.Messages);
        }
    }
}
