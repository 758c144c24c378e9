/*
 * Drives the Move menu's handlers, jobs, reference runs, scans and macros through one window that
 * xUnit shares as a class fixture, and checks where the machine ends up in steps and in
 * millimetres. Handlers are called by name with Call. Each run is awaited by pumping the message
 * loop until Idle holds or a timeout passes. Tests that expect a modal window set Allowed to its
 * type, a Deadline and an OnDialog answer, then check Closed. Every setting a test changes is put
 * back in a finally block, because the fixture's document and settings carry on into the next
 * test.
 */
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
        /// <summary>
        /// Shared by every test of the class, so positions, saved points and settings persist
        /// between tests.
        /// </summary>
        readonly MoveTestApp myTest;

        public MoveMenuTests(MoveTestApp aTest)
        {
            myTest = aTest;
            // xUnit builds a new instance of this class for each test while the fixture stays, so
            // Reset runs before every test.
            myTest.Reset();
        }

        /// <summary>
        /// Absolute position in steps per axis; GetMMX, GetMMY and GetMMZ with the SMC settings
        /// turn it into millimetres.
        /// </summary>
        GlobPosition Position
        {
            get { return myTest.App.Document.CoordinateAdmin.AbsolutGlobPosition; }
        }

        [Fact]
        public void ManualXPlusOf10MmMovesTheControllerByTheAxisStepsAndTheShownPositionBy10()
        {
            ((RadioButton)myTest.Field("radioButtonMove1")).Checked = true;
            ((FloatingUpDown.FloatingUpDown)myTest.Field("floatingUpDownMove1")).Value = 10;
            // Both the step count and the shown millimetres are taken before the move, so the
            // checks are relative to wherever the previous test left the machine.
            int x = Position.X;
            double mm = myTest.App.Document.CoordinateAdmin.GetAbsolutX();

            // The MouseDown handler is called directly and starts the 10 mm move chosen above.
            myTest.Call("buttonXPlus_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Pump returns whether Idle held within 20 s, so a move that never ends fails here
            // rather than in the later asserts.
            Assert.True(MoveTestApp.Pump(myTest.Idle, 20));

            // Expected steps are 10 mm times the X steps per mm, rounded; at 80 steps/mm that is x
            // + 800.
            Assert.Equal(x + (int)Math.Round(10 * myTest.App.Document.Settings.SMC.GetStepsMMX()), Position.X);
            // The label shows the absolute X rounded to three decimals, so 12.3456 mm before the
            // move expects "X= 22.346".
            Assert.Equal("X= " + Math.Round(mm + 10, 3), ((ToolStripStatusLabel)myTest.Field("toolStripStatusLabelAbsXCoordinates")).Text);
        }

        [Fact]
        public void AnEmptyTargetFieldKeepsItsStoredValueWhileTheManualMoveSettingsAreStored()
        {
            // Manual move settings live on the shared document, so the fields read here are the
            // ones later tests also use.
            var move = myTest.App.Document.Settings.ManualMove;
            var target = (System.Windows.Forms.TextBox)myTest.Field("textBoxExX");
            // The old text is kept so that the finally block can put it back for the later tests.
            string text = target.Text;
            double stored = move.Move.X;
            ((FloatingUpDown.FloatingUpDown)myTest.Field("floatingUpDownMove1")).Value = 7;
            // An empty X target cannot be read as a number; storing must skip only that value and
            // still take the rest, such as MoveValue1.
            target.Text = "";
            try
            {
                myTest.App.UpdateSettingsFromManualMoveDialog();
            }
            finally
            {
                target.Text = text;
            }

            // The stored X target is unchanged by the empty field.
            Assert.Equal(stored, move.Move.X);
            // The distance set above was still stored in the same call.
            Assert.Equal(7.0, move.MoveValue1);
        }

        /// <summary>
        /// One left-button press, shared as the event args of the MouseDown and MouseUp handlers
        /// below.
        /// </summary>
        static readonly MouseEventArgs Press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        /// <summary>
        /// Sets the manual move window's distance (0 = continuous while pressed).
        /// </summary>
        void MoveBy(double aMM)
        {
            ((RadioButton)myTest.Field("radioButtonSpeed1")).Checked = true;
            ((RadioButton)myTest.Field(aMM == 0 ? "radioButtonMoveOff" : "radioButtonMove1")).Checked = true;
            ((FloatingUpDown.FloatingUpDown)myTest.Field("floatingUpDownMove1")).Value = Math.Max(aMM, 1);
        }

        [Fact]
        public void AJogAfterADistanceMoveIsCountedInTheShownPosition()
        {
            // A 1 mm distance move runs and ends first, so the jog below follows a finished
            // distance move.
            MoveBy(1);
            myTest.Call("buttonYPlus_MouseDown", null, Press);
            Assert.True(MoveTestApp.Pump(myTest.Idle, 20));
            // Distance off: the next press keeps Y moving until the MouseUp handler is called.
            MoveBy(0);
            int y = Position.Y;
            try
            {
                myTest.Call("buttonYPlus_MouseDown", null, Press);
                // Passes once Y has run more than 100 steps past its start while the button is
                // still held.
                Assert.True(MoveTestApp.Pump(() => Position.Y > y + 100, 10), "the jog is not counted");
            }
            finally
            {
                // MouseUp sits in finally so the jog stops even after a failed assert, and
                // MoveBy(1) sets the window back to a distance move.
                myTest.Call("buttonMouseUp", null, Press);
                MoveBy(1);
            }
            // After the release the axis must come to rest within 10 s.
            Assert.True(MoveTestApp.Pump(myTest.Idle, 10));
        }

        [Fact]
        public void ZeroPointSetXYFromTheToolStripIsWhereMoveToZeroPointGoes()
        {
            var smc = myTest.App.Document.Settings.SMC;
            var positions = myTest.App.Document.CncEditor.Edit.Positions;
            // Position number 3 is the zero, here at Z20. The asserts below show that the XY
            // button replaces its X and Y with the current position and keeps its Z.
            positions.Save(new Position(3, 0, 0, 20, 0, "zero", true));
            // The current position, rounded to three decimals, is what the zero point is expected
            // to hold.
            double x = Math.Round(Position.GetMMX(smc), 3), y = Math.Round(Position.GetMMY(smc), 3);
            // its question answered with Yes
            myTest.Allowed = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
            myTest.Deadline = DateTime.Now.AddSeconds(10);
            // Setting DialogResult on a modal form closes it, which returns the answer to the
            // handler.
            myTest.OnDialog = form => form.DialogResult = DialogResult.Yes;
            myTest.Call("toolStripButtonXYToolStripButton_Click", null, EventArgs.Empty);
            Assert.Equal(x, positions.GetZero().X, 3);
            Assert.Equal(y, positions.GetZero().Y, 3);
            Assert.Equal(20, positions.GetZero().Z, 3);

            // A 10 mm move away from the new zero gives the move to the zero point a distance to
            // come back.
            MoveBy(10);
            myTest.Call("buttonXPlus_MouseDown", null, Press);
            Assert.True(MoveTestApp.Pump(myTest.Idle, 20));
            Assert.Equal(x + 10, Position.GetMMX(smc), 2);
            // The move to the zero point opens the XYZA dialog, which is taken with its OK button.
            myTest.Allowed = typeof(DlgXYZA);
            myTest.OnDialog = form => MoveTestApp.Click(form, "buttonOK");
            myTest.Call("zeroPointToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(MoveTestApp.Pump(myTest.Idle, 20));

            // Back at the X and Y the zero was set to, within 0.01 mm.
            Assert.Equal(x, Position.GetMMX(smc), 2);
            Assert.Equal(y, Position.GetMMY(smc), 2);
        }

        /// <summary>
        /// The reference tour of the Move menu; its dialog starts the run and closes at its end.
        /// </summary>
        void Reference()
        {
            myTest.Allowed = typeof(De.Selmerex.CncGraF.Dialog.Move.DlgReferenceXYZA);
            // A reference tour may take up to 60 s.
            myTest.Deadline = DateTime.Now.AddSeconds(60);

            myTest.App.Reference(true);

            // Closed must still be empty once the tour returns.
            Assert.Equal("", myTest.Closed);
            // Cleared so that the next use of the fixture does not accept this dialog type.
            myTest.Allowed = null;
        }

        [Fact]
        public void ReferenceTourEndsReferenced()
        {
            Reference();

            // Both the stored setting and the connector must report the reference.
            Assert.True(myTest.App.Document.Settings.Reference.ReferenceExecuted);
            Assert.True(myTest.App.Document.Connector.ReferenceCreated);
        }

        [Fact]
        public void ReferenceOfTheExternalSignalWithOnlyMeasuringAfterItEndsAtTheMeasuringPoint()
        {
            var location = myTest.App.Document.Settings.Location;
            var smc = myTest.App.Document.Settings.SMC;
            // Position number 2, at X30 Y25, is the measuring point this reference is expected to
            // end at.
            myTest.App.Document.CncEditor.Edit.Positions.Save(new Position(2, 30, 25, 0, 0, "measure", true));
            // The old flags are kept for the finally block, as the settings are shared.
            bool zero = location.ZeroAfterReference, park = location.ParkAfterReference;
            // With zero and park off, the move to the measuring point is the last move checked.
            location.ZeroAfterReference = location.ParkAfterReference = false;
            location.MeasuringAfterReference = true;
            try
            {
                new De.Selmerex.CncGraF.SMC4D.Keypad.Functions.KeyReference(myTest.App).Execute();
                // The keypad function returns before the run, so the end is awaited for up to 60
                // s.
                Assert.True(MoveTestApp.Pump(myTest.Idle, 60), "the reference did not end");
            }
            finally
            {
                location.ZeroAfterReference = zero;
                location.ParkAfterReference = park;
                location.MeasuringAfterReference = false;
            }
            // Ended at the measuring point's X30 Y25.
            Assert.Equal(30, Position.GetMMX(smc), 2);
            Assert.Equal(25, Position.GetMMY(smc), 2);
        }

        /// <summary>
        /// Zero point at X0 Y0 Z20, park point at X50 Y40 Z30; the 5 mm square of
        /// Data/CncMove/square.nc loaded.
        /// </summary>
        void LoadSquare()
        {
            var positions = myTest.App.Document.CncEditor.Edit.Positions;
            // Number 3 is saved as the zero and number 1 as the park point; the job tests below
            // expect these places.
            positions.Save(new Position(3, 0, 0, 20, 0, "zero", true));
            positions.Save(new Position(1, 50, 40, 30, 0, "park", true));
            // G-code is in mm, as the scale dialog of a G-code file sets it
            myTest.App.Document.Settings.Editor.Unit = 1.0;
            // The relative data path is made full against the current directory before it is
            // loaded.
            myTest.App.Document.Load(Path.GetFullPath("Data/CncMove/square.nc"), "*.*", false, true, false);
            // The file must have given vectors before a job is started on it.
            Assert.True(myTest.App.Document.CncEditor.GetVectors().IsData());
        }

        [Fact]
        public void JobOfASmallDrawingRunsToItsEndAndEndsAtTheParkPointAndAbortStopsIt()
        {
            LoadSquare();
            var job = myTest.App.Document.Settings.Job;
            // Only parking is on after the end, so the job must stop at X50 Y40 Z30.
            job.AfterEndHill = false;
            job.AfterEndZero = false;
            job.AfterEndPark = true;
            var smc = myTest.App.Document.Settings.SMC;

            // the edges at X5 and at Y5 cut at Z19
            bool edgeX = false, edgeY = false;
            // Besides reporting Idle, each poll records whether the cutting depth Z19 was reached
            // at X5 and at Y5. Z19 is 1 mm below the zero's Z20.
            Func<bool> idle = () =>
            {
                // Tolerances are 0.1 mm in Z and 0.3 mm in X and Y, since a poll sees the position
                // only now and then.
                bool cut = Math.Abs(Position.GetMMZ(smc) - 19) < 0.1;
                edgeX |= cut && Math.Abs(Position.GetMMX(smc) - 5) < 0.3;
                edgeY |= cut && Math.Abs(Position.GetMMY(smc) - 5) < 0.3;
                return myTest.Idle();
            };

            // Execute returns at once. The first wait is for the run to begin, so the next wait
            // does not end on the idle state from before the start.
            new StartJob(myTest.App).Execute();
            Assert.True(MoveTestApp.Pump(() => !myTest.Idle(), 10));
            Assert.True(MoveTestApp.Pump(idle, 60), "job did not end");
            Assert.True(edgeX && edgeY, "the square was not cut");
            // Parked after the end, at X50 Y40 Z30 within 0.01 mm.
            Assert.Equal(50, Position.GetMMX(smc), 2);
            Assert.Equal(40, Position.GetMMY(smc), 2);
            Assert.Equal(30, Position.GetMMZ(smc), 2);

            // A second run, aborted once X has come back below 45 from the park point's X50.
            new StartJob(myTest.App).Execute();
            Assert.True(MoveTestApp.Pump(() => Position.GetMMX(smc) < 45, 10));
            myTest.App.Document.RunTime.Abort();
            Assert.True(MoveTestApp.Pump(myTest.Idle, 10), "abort did not stop the job");
            // X is read right after idle and again half a second later; an equal value shows that
            // the axes really stopped.
            int x = Position.X;
            MoveTestApp.Pump(() => false, 0.5);
            Assert.Equal(x, Position.X);
            // Stopped between the zero and the 45 mm at which the abort came.
            Assert.InRange(Position.GetMMX(smc), 0, 45);
        }

        [Fact]
        public void JobWithTwoToolsUnderAutoToolChangeFetchesCutsAndPutsOffEachTool()
        {
            var doc = myTest.App.Document;
            var at = doc.Settings.Editor.AutoTool;
            var smc = doc.Settings.SMC;
            // Zero at Z20, so the tools cut at Z19 as in the square test.
            doc.CncEditor.Edit.Positions.Save(new Position(3, 0, 0, 20, 0, "zero", true));
            doc.Settings.Editor.Unit = 1.0;
            doc.Load(Path.GetFullPath("Data/CncMove/tools.nc"), "*.*", false, true, false);
            // the magazine: T1 at X30 Y10 Z30, T2 10 mm further in X; the last tool put off at the end
            at.Position = new De.Selmerex.Utility.Formulary.PointF3D(30, 10, 30);
            // Offsets are added until there are two, each 10 mm times its index in X. With an
            // empty list, T1 stays at X30 and T2 goes to X40.
            while (at.AutoToolOffset.Count < 2)
                at.AutoToolOffset.Add(new De.Selmerex.Editor.Settings.AutoToolOffset { Offset = new System.Drawing.PointF(at.AutoToolOffset.Count * 10, 0) });
            doc.Settings.AutoToolChange.Speed = 10;
            doc.Settings.AutoToolChange.SetAfterEndPutOff(true);
            // -1 stands for an empty spindle here; the expected record starts and ends with it.
            at.SelectedToolNumber = -1;
            at.On = doc.Settings.Job.ChangeTools = true;
            // the tool in the spindle at each change with its X, and the tools that cut at Z19
            string tools = "";
            // cut collects a bit per tool seen below Z19.5: T1 sets 1 and T2 sets 2, so both give
            // 3.
            int last = -1, cut = 0;
            try
            {
                new StartJob(myTest.App).Execute();
                // between the steps of a tool change (its wait) no run is shown: the end is the last put off, back at Z30
                Assert.True(MoveTestApp.Pump(() =>
                {
                    // Each change of tool appends "tool@X;". For example, fetching T1 at X30
                    // appends "1@30;".
                    int tool = at.SelectedToolNumber;
                    if (tool != last)
                        tools += (last = tool) + "@" + Math.Round(Position.GetMMX(smc)) + ";";
                    if (tool > 0 && Position.GetMMZ(smc) < 19.5)
                        cut |= tool;
                    // Done when T2 has been put off at X40, Z is back at 30 and the run is idle,
                    // since there is no idle run between change steps.
                    return tools.EndsWith("-1@40;") && Math.Abs(Position.GetMMZ(smc) - 30) < 0.01 && myTest.Idle();
                }, 120), "the job stopped after " + tools);
            }
            finally
            {
                // Automatic change and the put-off at the end are switched off again for the later
                // tests.
                at.On = doc.Settings.Job.ChangeTools = false;
                doc.Settings.AutoToolChange.SetAfterEndPutOff(false);
            }
            // Each tool is fetched and put off at its own magazine place, in order.
            Assert.Equal("1@30;-1@30;2@40;-1@40;", tools);
            // Both tools cut.
            Assert.Equal(3, cut);
        }

        [Fact]
        public void ExternalJobStartWithJobContinueOnAnotherPinStartsTheJobOncePerPress()
        {
            LoadSquare();
            // inside the working area also after a reference tour
            myTest.App.Document.CncEditor.Edit.Positions.Save(new Position(3, 20, 20, 20, 0, "zero", true));
            var signals = myTest.App.Document.Settings.ExternStartSignals;
            signals.JobStart = signals.JobContinue = true;          // pins 8 and 9, active at low level
            signals.JobInvert = signals.JobContinueInvert = false;
            // Input levels are read from this file in the test's base directory; the test writes
            // it and deletes it in finally.
            string inputs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbsim.in");
            bool ran = false;
            // run latches true once any poll sees the machine busy.
            Func<bool> run = () => ran |= !myTest.Idle();
            try
            {
                myTest.App.Document.ExtStartSignal.Start();
                File.WriteAllText(inputs, "FF70");                   // job start held: its first polls only arm the inputs
                // With "&& false" the pump always runs its full 5 s, while run still records any
                // start.
                MoveTestApp.Pump(() => run() && false, 5);
                Assert.False(ran, "a held input started the job");
                // The input is released for 2 s, so the polling sees it go off.
                File.WriteAllText(inputs, "FFF0");
                MoveTestApp.Pump(() => false, 2);
                File.WriteAllText(inputs, "FF70");                   // pressed again, and held on
                Assert.True(MoveTestApp.Pump(run, 5), "the press did not start the job");
                // The press started a job, which must end within 60 s.
                Assert.True(MoveTestApp.Pump(myTest.Idle, 60), "job did not end");
                ran = false;
                // The input is still held from the press; 4 s of polling must not start the job
                // again.
                MoveTestApp.Pump(() => run() && false, 4);
                Assert.False(ran, "the job started again without a press");
            }
            finally
            {
                signals.JobStart = signals.JobContinue = false;
                myTest.App.Document.ExtStartSignal.Stop();
                // The input file is removed, so no later run reads these levels.
                File.Delete(inputs);
            }
        }

        [Fact]
        public void JobRepetitionOfADrawingWithTwoToolsRunsBothToolsOncePerPassAndEnds()
        {
            var doc = myTest.App.Document;
            var at = doc.Settings.Editor.AutoTool;
            var job = doc.Settings.Job;
            var smc = doc.Settings.SMC;
            doc.CncEditor.Edit.Positions.Save(new Position(3, 0, 0, 20, 0, "zero", true));
            // a drawing, not G-code, so the job's repetition applies: pen 1 and pen 2 draw 1 mm each
            doc.Load(Path.GetFullPath("Data/CncMove/pens.plt"), "*.*", false, true, false);
            at.Position = new De.Selmerex.Utility.Formulary.PointF3D(30, 10, 30);
            while (at.AutoToolOffset.Count < 2)
                at.AutoToolOffset.Add(new De.Selmerex.Editor.Settings.AutoToolOffset { Offset = new System.Drawing.PointF(at.AutoToolOffset.Count * 10, 0) });
            doc.Settings.AutoToolChange.Speed = 10;
            doc.Settings.AutoToolChange.SetAfterEndPutOff(true);
            at.SelectedToolNumber = -1;
            at.On = job.ChangeTools = true;
            // Repetition with a counter of 1 gives two passes, as the expected record shows.
            job.Repetition = true;
            job.RepetitionCounter = 1;
            // two passes, each fetching and putting off both tools; a further change ends the wait
            const string twice = "1@30;-1@30;2@40;-1@40;1@30;-1@30;2@40;-1@40;";
            string tools = "";
            int last = -1;
            try
            {
                new StartJob(myTest.App).Execute();
                MoveTestApp.Pump(() =>
                {
                    int tool = at.SelectedToolNumber;
                    if (tool != last)
                        tools += (last = tool) + "@" + Math.Round(Position.GetMMX(smc)) + ";";
                    // The wait also stops as soon as the record grows past two passes, so an extra
                    // change fails the equality below at once instead of after 240 s.
                    return tools.Length > twice.Length || tools == twice && Math.Abs(Position.GetMMZ(smc) - 30) < 0.01 && myTest.Idle();
                }, 240);
            }
            finally
            {
                // Repetition and tool changes are reset on the shared settings.
                at.On = job.ChangeTools = job.Repetition = false;
                job.RepetitionCounter = 0;
                doc.Settings.AutoToolChange.SetAfterEndPutOff(false);
            }
            Assert.Equal(twice, tools);
            Assert.True(myTest.Idle(), "the job did not end");
        }

        [Fact]
        public void SimulationOfTheDrawingRunsToItsLastLineAndLeavesThePositionAsItWas()
        {
            LoadSquare();
            // Step counts before the simulation; a simulation must leave the machine where it was.
            int x = Position.X, z = Position.Z;
            myTest.Allowed = typeof(DlgSimulation);
            myTest.Deadline = DateTime.Now.AddSeconds(30);

            myTest.Call("simulationToolStripMenuItem_Click", null, EventArgs.Empty);
            DlgSimulation dialog = null;
            // The handler shows the simulation window; it is found among the open forms.
            foreach (Form form in Application.OpenForms)
                if (form is DlgSimulation) dialog = (DlgSimulation)form;
            MoveTestApp.Click(dialog, "buttonStart");
            // SimExe only exists once Start has made the run, so the wait needs it as well as
            // Idle.
            Assert.True(MoveTestApp.Pump(() => dialog.SimExe != null && myTest.Idle(), 30));
            dialog.Close();

            // Status and last line index are the values this run is expected to leave.
            Assert.Equal(1001, dialog.SimExe.Status);
            Assert.Equal(6, dialog.SimExe.LastLineIndex);
            // X and Z in steps are exactly as before the simulation.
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
            // Earlier tests leave Z anywhere, below the bottom or past the top end too (the switch
            // is on there as well): Z goes fast onto the switch, lifted first until it is off (from
            // below the bottom), then down until it has been off and is on.
            Switch probe = new Switch(myTest.App.Document.Connector);
            // Monitoring is ignored, so Z can be driven past the working area onto its switch.
            De.Selmerex.SMC4D.Move.ManualMove lift = new De.Selmerex.SMC4D.Move.ManualMove(myTest.App.Document.Connector, Position, new GlobPosition());
            lift.IgnoreMonitoring = true;
            double z = Position.GetMMZ(smc);
            // Z goes up until the switch reads off or Z has gone more than 200 mm, within 15 s.
            lift.Step(Axis.Z, true, 200, 0);
            MoveTestApp.Pump(() => !probe.IsOn(3, true) || Math.Abs(Position.GetMMZ(smc) - z) > 200, 15);
            lift.Stop();
            lift.Step(Axis.Z, false, 200, 0);
            bool off = false;
            // off latches once the switch has read off, so a start on the switch counts only after
            // Z has left it and come back onto it.
            bool done = MoveTestApp.Pump(() => (off |= !probe.IsOn(3, true)) && probe.IsOn(3, true), 60);
            lift.Stop();
            Assert.True(done, "Z did not reach its switch");
            // then lifted 2 mm off it
            z = Position.GetMMZ(smc);
            lift.Step(Axis.Z, true, 20, 0);
            // Up at 20 until the switch is off and Z is more than 2 mm above the contact.
            done = MoveTestApp.Pump(() => !probe.IsOn(3, true) && Math.Abs(Position.GetMMZ(smc) - z) > 2, 10);
            lift.Stop();
            Assert.True(done);
            // A start sets Z to the top of the working area wherever the stand-in stands, so the
            // switch may lie above that area: its top is raised to 5 mm above Z for the scan.
            var area = myTest.App.Document.Settings.Editor.AxisLength;
            // The editor's area and the SMC axis length are both kept for the finally block.
            int top = area.Z, length = smc.AxisZ.AxisLength;
            // Both get the larger of the old top and Z plus 5; a top of 100 with Z at 120.7 mm
            // gives 125.
            area.Z = smc.AxisZ.AxisLength = Math.Max(top, (int)Position.GetMMZ(smc) + 5);
            myTest.App.Document.CncEditor.Edit.Positions.Save(new Position(3, 0, 0, 20, 0, "zero", true));
            myTest.Allowed = typeof(DlgScan);
            myTest.Deadline = DateTime.Now.AddSeconds(60);
            // A 10 by 10 mm area with no border and one division per axis gives 2 by 2 points,
            // lifted 1 mm between them.
            myTest.OnDialog = form =>
            {
                DlgScan scan = (DlgScan)form;
                scan.AreaX = scan.AreaY = "10";
                scan.BorderX = scan.BorderY = "0";
                scan.DivX = scan.DivY = 1;
                scan.ScanLift = "1";
                MoveTestApp.Click(scan, "buttonScan");
            };

            try
            {
                myTest.Call("materialScanToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(MoveTestApp.Pump(myTest.Idle, 60), "scan did not end");
            }
            finally
            {
                area.Z = top;
                smc.AxisZ.AxisLength = length;
            }
            // Z back into the working area (the scan ends at its top)
            lift.Step(Axis.Z, false, 200, 0);
            // Z is back once it is 5 mm below the saved top, with the old area in force again.
            done = MoveTestApp.Pump(() => Position.GetMMZ(smc) < top - 5, 30);
            lift.Stop();
            Assert.True(done, "Z did not come back into the working area");

            // Messages is the failure text, so a failed scan shows what the program reported.
            Assert.True(myTest.App.Document.ScanData != null, myTest.Messages);
            // One point for each of the 2 by 2 places.
            Assert.Equal(4, myTest.App.Document.ScanData.ScanList.Count);
            Assert.Equal("", myTest.Closed);
        }

        [Fact]
        public void DinExportOfAScanLiftsAtTheStartOfEachRowOfDivXPlus1Points()
        {
            // rows of 3 points (DivX 2), 2 rows (DivY 1)
            var scan = new System.Collections.ArrayList();
            // Points row by row: Y 0 and then 10, X 0, 10 and 20 in each row, all at Z5.
            for (int y = 0; y < 2; y++)
                for (int x = 0; x < 3; x++)
                    scan.Add(new De.Selmerex.CncGraF.SMC4D.Scan.Area.ScanPoint { X = 10 * x, Y = 10 * y, Z = 5 });
            var settings = new De.Selmerex.Editor.Settings.ScanSettings { DivX = 2, DivY = 1 };
            // A fresh temp file, deleted once it has been read.
            string file = Path.GetTempFileName();
            myTest.Allowed = typeof(De.Selmerex.CncGraF.Dialog.File.DlgScanToDin);
            myTest.Deadline = DateTime.Now.AddSeconds(10);
            myTest.OnDialog = form =>
            {
                ((De.Selmerex.CncGraF.Dialog.File.DlgScanToDin)form).Vectors = true;
                MoveTestApp.Click(form, "buttonOK");
            };

            // Save opens the export dialog, answered by OnDialog with vector output chosen.
            new De.Selmerex.CncGraF.SMC4D.Scan.Area.Export.DinPublisher(myTest.App).Save(file, new De.Selmerex.CncGraF.SMC4D.Scan.Area.ScanData(settings, scan));

            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // Only two rapid moves: a lift at the start of each of the two rows, the first one
            // also naming tool T1.
            Assert.Equal(new[] { "N10 G00 Z7 T1", "N60 G00 Z7" }, Array.FindAll(lines, l => l.Contains("G00")));
            // The middle point of the second row is written with its full coordinates.
            Assert.Contains("N90 X10 Y10 Z5", lines);
        }

        [Fact]
        public void MacroRunReplaysItsMoves()
        {
            // The macro file is written into the "macros" folder under the document's current
            // directory.
            string macros = Path.Combine(myTest.App.Document.CurrentDirectory, "macros");
            Directory.CreateDirectory(macros);
            De.Selmerex.CncGraF.SMC4D.Macros.Vector vector = new De.Selmerex.CncGraF.SMC4D.Macros.Vector();
            // Each step is built on the one before, the first on an empty Step. The last step's 8,
            // 2 and 30 are the X, Y and Z the asserts expect.
            Step first = vector.GetVector(5, 5, 30, 0, 20, new Step());
            Macro macro = new Macro();
            macro.StepList.Add(first);
            macro.StepList.Add(vector.GetVector(8, 2, 30, 0, 20, first));
            // Serialized with XmlSerializer as a Macro, the form the dialog lists it in.
            using (FileStream stream = File.Create(Path.Combine(macros, "move.macro")))
                new XmlSerializer(typeof(Macro)).Serialize(stream, macro);
            myTest.Allowed = typeof(DlgMacroMove);
            myTest.Deadline = DateTime.Now.AddSeconds(30);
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
        public void GoToWithAnEmptyTargetFieldMovesNothingAndLeavesTheWindowReady()
        {
            var target = (System.Windows.Forms.TextBox)myTest.Field("textBoxExX");
            string text = target.Text;
            int x = Position.X;
            // An empty X target: Go To must start no move and leave Start enabled.
            target.Text = "";
            try
            {
                myTest.Call("buttonStart_Click", null, EventArgs.Empty);
            }
            finally
            {
                // The old text is restored even if the handler throws.
                target.Text = text;
            }

            // The Start button is usable again after the handler returns.
            Assert.True(((Button)myTest.Field("buttonStart")).Enabled);
            Assert.True(MoveTestApp.Pump(myTest.Idle, 5));
            Assert.Equal(x, Position.X);
        }

        [Fact]
        public void ManualMoveIntoARestrictedAreaIsRefusedWithTheProgramsMessage()
        {
            var smc = myTest.App.Document.Settings.SMC;
            double x = Position.GetMMX(smc), y = Position.GetMMY(smc);
            // A zone from 5 to 8 mm ahead in X, spanning 10 mm of Y around the current Y, so a 10
            // mm move in X would cross it.
            smc.RestrictedArea.Area.Add(new RestrictedArea { X1 = x + 5, X2 = x + 8, Y1 = y - 5, Y2 = y + 5, Text = "clamp" });
            ((RadioButton)myTest.Field("radioButtonMove1")).Checked = true;
            ((FloatingUpDown.FloatingUpDown)myTest.Field("floatingUpDownMove1")).Value = 10;
            try
            {
                myTest.Call("buttonXPlus_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(MoveTestApp.Pump(myTest.Idle, 20));
                // Waits up to 30 s until Closed has recorded a window.
                MoveTestApp.Pump(() => myTest.Closed != "", 30);
            }
            finally
            {
                // Clear removes every restricted area, leaving the shared settings without zones.
                smc.RestrictedArea.Area.Clear();
            }

            // Stopped short of the full 10 mm, between 4 and 8 mm along.
            Assert.InRange(Position.GetMMX(smc), x + 4, x + 8);
            // The refusal's window is recorded in Closed; its text is compared exactly.
            Assert.Equal("NC-EAS(Y);", myTest.Closed);
            // The message list shows number 1007 with its resource text.
            Assert.Contains("(1007)- " + myTest.App.Document.GetResourceString("stepcontrol_1007"), myTest.Messages);
        }
    }
}
