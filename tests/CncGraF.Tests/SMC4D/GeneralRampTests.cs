/*
 * Tests GeneralRamp.SetRamp, which rewrites a list of GeneralLine moves in place into speed-ramped
 * pieces. Line builds a move from two axis deltas, a speed, an end speed and the first output
 * byte, and Ramp runs SetRamp with default settings. The facts check that the pieces add up to the
 * original deltas, that speed rises and then falls by at most 8 per piece, that a line with output
 * bit 64 stays whole, and that a short line ends at the speed it reached.
 */
using System.Collections;
using De.Selmerex.SMC4D.Internal.Mill.General;
using De.Selmerex.SMC4D.Settings;
using Xunit;

namespace CncGraF.Tests.SMC4D
{
    public class GeneralRampTests
    {
        private static GeneralLine Line(int aDelta0, int aDelta1, byte aSpeed, byte aEndSpeed, byte aOutByte0)
        {
            GeneralLine line = new GeneralLine();
            line.Delta[0] = aDelta0;
            line.Delta[1] = aDelta1;
            line.Speed = aSpeed;
            line.EndSpeed = aEndSpeed;
            line.OutByte[0] = aOutByte0;
            return line;
        }

        // JobAcceleration 5 gives speed steps of 8 per 32 steps (200 steps/mm, divider 3)
        private static ArrayList Ramp(params GeneralLine[] aLines)
        {
            // SetRamp replaces the entries of this list, and the same list is returned.
            ArrayList list = new ArrayList(aLines);
            SMCSettings settings = new SMCSettings();
            new GeneralRamp(list, settings).SetRamp();
            // Guards the default acceleration on which the expected step of 8 depends; a changed
            // default fails here first.
            Assert.Equal(3, settings.SMCJobAcceleration);
            return list;
        }

        [Fact]
        public void LongLineIsSplitIntoAcceleratingAndBrakingPiecesAndAWaitLineIsLeftWhole()
        {
            // The second line, with output bit 64 and speed 0, is the one kept whole as the last
            // entry.
            ArrayList list = Ramp(Line(1000, -500, 100, 10, 0), Line(1000, 0, 0, 0, 64));

            GeneralLine wait = (GeneralLine)list[list.Count - 1];
            Assert.Equal(64, wait.OutByte[0]);
            // 1000 / 8 / 5.35 = 23.36, compared to 0 decimal places.
            Assert.Equal(1000 / 8 / 5.35, wait.Delta[0], 0);   // ms into ticks at the divider

            int sum0 = 0, sum1 = 0, top = 0;
            byte last = 0;
            bool braking = false;
            // Every entry except the last, the wait line, is a piece of the ramped move.
            for (int i = 0; i < list.Count - 1; i++)
            {
                GeneralLine piece = (GeneralLine)list[i];
                Assert.Equal(0, piece.OutByte[0] & 64);
                sum0 += piece.Delta[0];
                sum1 += piece.Delta[1];
                // braking latches on the first drop in speed; from then on the speed may not rise
                // again.
                braking |= piece.Speed < last;
                Assert.True(braking ? piece.Speed <= last : piece.Speed >= last);
                Assert.InRange(piece.Speed - last, -8, 8);
                last = piece.Speed;
                top = System.Math.Max(top, piece.Speed);
            }
            // The ramp starts at one step of 8 and reaches the requested 100, and the last piece
            // ends at the end speed 10.
            Assert.Equal(8, ((GeneralLine)list[0]).Speed);
            Assert.Equal(100, top);
            Assert.Equal(10, ((GeneralLine)list[list.Count - 2]).EndSpeed);
            // Splitting must not lose steps: the pieces add up to 1000 and -500.
            Assert.Equal(1000, sum0);
            Assert.Equal(-500, sum1);
        }

        [Fact]
        public void LineTooShortForFullSpeedEndsAtTheSpeedItReached()
        {
            ArrayList list = Ramp(Line(100, 0, 100, 50, 0));

            // 100 steps allow only three rises, to 8, 16 and 24, before the line ends.
            Assert.Equal(new byte[] { 8, 16, 24 }, new[] { ((GeneralLine)list[0]).Speed, ((GeneralLine)list[1]).Speed, ((GeneralLine)list[2]).Speed });
            // The end speed is the 24 reached, not the requested 50.
            Assert.Equal(24, ((GeneralLine)list[2]).EndSpeed);
        }
    }
}
