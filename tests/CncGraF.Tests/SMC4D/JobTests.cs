using System.Collections;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Internal.Mill;
using De.Selmerex.SMC4D.Internal.Mill.Control;
using De.Selmerex.SMC4D.Internal.Mill.General;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.SMC4D.Settings;
using Xunit;

namespace CncGraF.Tests.SMC4D
{
    /// <summary>
    /// A move as a job runs it: step list -> general lines with ramp -> control lines for the
    /// controller -> position read back from the lines the controller has done.
    /// </summary>
    public class JobTests
    {
        // 400 steps per turn on 2 mm: 200 steps/mm on X, Y and Z
        private static ArrayList Charge(SMCSettings aSettings, StepList aMove, bool aIgnoreStop)
        {
            Puffer puffer = new Puffer(aSettings, aMove.List, new GlobPosition(), new Backlash(aSettings));
            puffer.Charge(1 << 20, aIgnoreStop);
            return puffer.ControlCreator.ControlList;
        }

        [Fact]
        public void MoveArrivesAtItsTargetInStepsWithItsOutputs()
        {
            SMCSettings settings = new SMCSettings();
            GlobPosition start = new GlobPosition();
            start.SetMMX(settings, 1);
            StepList move = new StepList(start, settings);
            move.AddSwitchByte(1);                   // spindle (relay 1) on, with the switch wait
            move.AddXY(11, -5, 10);
            move.AddZ(-2, 5);

            ArrayList lines = Charge(settings, move, false);

            PosDetector detector = new PosDetector(settings, start);
            detector.AddRange(lines);
            detector.UpdateGlobPosition(lines.Count);
            Assert.Equal(200 + 2000, start.X);
            Assert.Equal(-1000, start.Y);
            Assert.Equal(-400, start.Z);
            Assert.Equal(1, start.SwitchByte);
            Assert.Equal(0, detector.CountPosition);
            foreach (ControlLine line in lines)
                Assert.InRange(line.CKR[1], 1, 254);   // every line, waits too, runs at a speed
        }

        [Fact]
        public void InvertedDrivesAndOutputPolarityAreUndoneWhenReadBack()
        {
            SMCSettings settings = new SMCSettings();
            settings.AxisX.DriveDirectionInvert = false;
            settings.AxisZ.DriveDirectionInvert = false;
            settings.SwitchByte = 3;                 // spindle and pump switch at low level
            StepList move = new StepList(new GlobPosition(), settings);
            move.AddSwitchByte(2);
            move.AddXY(-3, 4, 20);                   // Y leads
            move.AddZ(10, 5);                        // Z leads

            ArrayList lines = Charge(settings, move, false);

            ControlLine first = (ControlLine)lines[0];
            Assert.Equal(128 + (2 ^ 3), first.CKR[3]);
            GlobPosition pos = new GlobPosition();
            PosDetector detector = new PosDetector(settings, pos);
            detector.AddRange(lines);
            detector.UpdateGlobPosition(lines.Count);
            Assert.Equal(-600, pos.X);
            Assert.Equal(800, pos.Y);
            Assert.Equal(2000, pos.Z);
            Assert.Equal(2, pos.SwitchByte);
        }

        [Fact]
        public void DiagonalMoveRunsNoFasterThanItsSlowerAxisMay()
        {
            SMCSettings settings = new SMCSettings();
            settings.AxisY.MaximumSpeed = 5;         // X may run at 20 mm/s
            StepList move = new StepList(new GlobPosition(), settings);
            move.AddXY(10, 10, 20);                  // 45°: X and Y make the same number of steps

            foreach (ControlLine line in Charge(settings, move, false))
                Assert.InRange(line.CKR[1], 1, 45);  // 5 mm/s at 200 steps/mm, 22 steps/s per unit
        }
    }
}
