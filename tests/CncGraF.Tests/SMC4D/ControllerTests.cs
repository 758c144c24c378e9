/*
 * Tests the connector, manual move, reference run, job, time calculation, simulation and switch
 * classes against the usb1.dll library built beside the tests. The constructor gives each test
 * fresh settings, a fresh position and an enabled connector. Counter reads the controller's step
 * count through ParIn, and WaitWhile polls background operations until they finish. The asserts
 * show the status values: 1001 after finishing, 1002 while running, and 1003 after Abort.
 */
using System;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Threading;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Base;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.SMC4D.Settings;
using Xunit;

namespace CncGraF.Tests.SMC4D
{
    /// <summary>
    /// The controller classes against the usb1.dll stand-in (built beside the tests by
    /// stubs/usb/build.sh): 200 steps/mm on every axis, drives not inverted, the stand-in's axes
    /// have their reference switches at position 0 (X, Y, A minus, Z with its reference direction
    /// inverted).
    /// </summary>
    public class ControllerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with zeroed positions
        /// and its own connector.
        /// </summary>
        readonly SMCSettings mySettings = new SMCSettings();
        readonly GlobPosition myPosition = new GlobPosition();
        readonly Connector myConnector;

        public ControllerTests()
        {
            mySettings.MaximumSpeedXY = 100;
            foreach (SMCAxis axis in new[] { mySettings.AxisX, mySettings.AxisY, mySettings.AxisZ, mySettings.AxisA })
            {
                axis.DriveDirectionInvert = false;
                axis.ReferenceDriveDirectionInvert = false;
                axis.ReferenceSpeed = 100;
            }
            // Z alone searches its reference in the inverted direction, matching where its switch
            // lies.
            mySettings.AxisZ.ReferenceDriveDirectionInvert = true;
            mySettings.AxisA.On = true;
            myConnector = new Connector(mySettings, myPosition, new string[0]);
            // Enable must report 1001 before any test can drive an axis.
            Assert.Equal(1001, myConnector.Enable());
        }

        static long Counter()
        {
            byte[] state = new byte[8];
            // Reads 8 bytes from channel 0, of which only the first four are used, as an unsigned
            // step count.
            USBDLL.ParIn(0, state, 8);
            return BitConverter.ToUInt32(state, 0);
        }

        /// <summary>
        /// Polls every 20 ms for up to aSeconds, then asserts the operation has ended, so a hang
        /// fails the test instead of blocking it.
        /// </summary>
        static void WaitWhile(Func<bool> aBusy, int aSeconds = 60)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (aBusy() && watch.Elapsed.TotalSeconds < aSeconds)
                Thread.Sleep(20);
            Assert.False(aBusy(), "still busy after " + aSeconds + " s");
        }

        [Fact]
        public void ManualMoveOfXCountsTheControllersStepsIntoBothPositions()
        {
            GlobPosition relative = new GlobPosition();
            // The global position starts at 1000 so the test can show that steps are added to it;
            // the relative position starts at 0.
            myPosition.X = 1000;
            ManualMove move = new ManualMove(myConnector, myPosition, relative);
            Stopwatch watch = Stopwatch.StartNew();
            move.Step(Axis.X, true, 10, 0);
            Assert.Equal(1002, move.Status);
            Thread.Sleep(150);
            move.Stop();

            long steps = Counter();
            Assert.Equal(1001, move.Status);
            // 10 mm/s at 200 steps/mm is 2000 steps/s, so the upper bound of 4000 per elapsed
            // second allows twice that rate.
            Assert.InRange(steps, 100, 4000 * watch.Elapsed.TotalSeconds);   // 2000 steps/s for 150 ms (longer when busy)
            Assert.Equal(1000 + steps, myPosition.X);
            Assert.Equal(steps, relative.X);
            Assert.Equal(0, myPosition.Y);
            // A second read gives the same count only if no steps came after Stop.
            Assert.Equal(steps, Counter());            // the axis rests after Stop
        }

        [Fact]
        public void ReferenceTourEndsEveryAxisAtItsSwitchAndComesBackThereExactly()
        {
            // RA adds axis A to the X, Y and Z reference runs.
            Reference reference = new Reference(myConnector) { RA = true };
            reference.Run();
            Assert.Equal(1002, reference.Status);
            WaitWhile(() => reference.Status == 1002);
            Assert.Equal(1001, reference.Status);
            Assert.True(myConnector.ReferenceCreated);
            Switch inputs = new Switch(myConnector);
            for (int pin = 1; pin <= 4; pin++)
                Assert.True(inputs.IsOn(pin, true));

            ManualMove move = new ManualMove(myConnector, myPosition, null);
            move.Step(Axis.X, true, 10, 0);
            Thread.Sleep(100);
            move.Stop();
            int away = myPosition.X;
            Assert.True(away > 0);

            // All flags are cleared first, so the second run references X alone.
            reference.RX = reference.RY = reference.RZ = reference.RA = false;
            reference.RX = true;
            reference.Run();
            WaitWhile(() => reference.Status == 1002);
            Assert.Equal(1001, reference.Status);
            // The reference run reports -away for X, the distance back to the switch; Y was not
            // moved and reads 0.
            Assert.Equal(-away, reference.GlobPosition.X);
            Assert.Equal(0, reference.GlobPosition.Y);
        }

        [Fact]
        public void JobRunsToItsEndAndAnAbortStopsItMidway()
        {
            StepList steps = new StepList(myPosition, mySettings);
            steps.AddSwitchByte(1);
            // 5 mm and 2 mm at 200 steps/mm give 1000 and 400 steps; the following Z of -1 mm
            // gives -200.
            steps.AddXY(5, 2, 20);
            steps.AddZ(-1, 10);
            Job job = new Job(myConnector, steps.List, myPosition, RestrictedAreaExcept.NONE, false);
            job.Start();
            WaitWhile(() => job.Status == 1002);
            Assert.Equal(1001, job.Status);
            Assert.Equal(1000, myPosition.X);
            Assert.Equal(400, myPosition.Y);
            Assert.Equal(-200, myPosition.Z);
            Assert.Equal(1, myPosition.SwitchByte);

            steps = new StepList(myPosition, mySettings);
            // 100 mm is 20000 steps, so the abort comes well before the end.
            steps.AddX(100, 10);
            job = new Job(myConnector, steps.List, myPosition, RestrictedAreaExcept.NONE, false);
            job.Start();
            WaitWhile(() => myPosition.X < 1500);
            job.Abort();
            Assert.Equal(1003, job.Status);
            int stopped = myPosition.X;
            // The stop lies beyond 1500, where the wait ended, and short of the target.
            Assert.InRange(stopped, 1500, 19000);
            Thread.Sleep(100);
            // Two equal readings 100 ms after the abort show that the axis has come to rest.
            Assert.Equal(Counter(), Counter());
            Assert.Equal(stopped, job.GetPosition().X);
        }

        [Fact]
        public void SimulationAndTimeCalculationWalkAStepFile()
        {
            // A GUID in the name keeps parallel runs from sharing a file; finally deletes it.
            string file = Path.Combine(Path.GetTempPath(), "smc4d-" + Guid.NewGuid().ToString("N"));
            StepList steps = new StepList(myPosition, mySettings);
            steps.AddX(10, 10);
            steps.AddWait(500);
            ((Step)steps.List[2]).LineIndex = 7;
            StepWriter writer = new StepWriter(file);
            writer.Write(steps.List);
            writer.Close();
            try
            {
                TimeCalculation time = new TimeCalculation(myConnector, file, myPosition);
                time.Start();
                WaitWhile(() => time.IsRun());
                Assert.Equal(7, time.LastLineIndex);
                Assert.Equal(7, time.CurrentLineIndex);
                // 1 s of motion plus 0.5 s of wait gives 1.5 s; the band up to 2.5 allows for
                // ramps.
                Assert.InRange(time.Time, 1.5, 2.5);   // 10 mm at 10 mm/s and 0.5 s wait

                Simulation simulation = new Simulation(myConnector, file, myPosition) { StepSize = 5 };
                simulation.Start();
                WaitWhile(() => simulation.Status == 1002);
                Assert.Equal(1001, simulation.Status);
                // 10 mm at 200 steps/mm is 2000 steps.
                Assert.Equal(2000, simulation.GetPosition().X);
                Assert.Equal(7, simulation.GetPosition().LineIndex);
                simulation.Dispose();
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void SwitchedOutputIsNotedAndAnInputSetOnReadsOn()
        {
            Switch outputs = new Switch(myConnector);
            outputs.SetPin(2, true);
            // Switching pin 2 on shows up in the position's switch byte as 2, and switching it off
            // clears it.
            Assert.Equal(2, myPosition.SwitchByte);
            outputs.SetPin(2, false);
            Assert.Equal(0, myPosition.SwitchByte);

            // The inputs are read from this file in the test directory; finally removes it so that
            // later tests do not read these levels.
            string inputs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usbsim.in");
            File.WriteAllText(inputs, "FFEF");          // input 5 at low level
            try
            {
                Assert.True(outputs.IsOn(5, false));
                Assert.False(outputs.IsOn(6, false));
                outputs.ReadSignalIn(true);
                // Switches is indexed from 0, so entries 4 and 5 belong to inputs 5 and 6.
                Assert.False(outputs.Switches[4]);
                Assert.True(outputs.Switches[5]);
            }
            finally { File.Delete(inputs); }
        }

        [Fact]
        public void ControllerWithoutLicenceReadsAsNotLicensed()
        {
            // Without a licence the check fails with ErrorID 1 and the controller returns no ID.
            Assert.False(myConnector.Lic.IsLicensed());
            Assert.Equal(1, myConnector.Lic.ErrorID);
            Assert.Empty(myConnector.Get().ReadID());
        }
    }
}
