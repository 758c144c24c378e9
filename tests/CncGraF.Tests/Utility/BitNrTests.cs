using De.Selmerex;
using Xunit;

namespace CncGraF.Tests.Utility
{
    public class BitNrTests
    {
        [Fact]
        public void OrSetsAndResetClearsOnlyThatBit()
        {
            byte b = BitNr.Or(64, 0x01);
            Assert.Equal(0x41, b);
            Assert.True(BitNr.IsOne(64, b));
            Assert.Equal(0x01, BitNr.Reset(64, b));
            Assert.False(BitNr.IsOne(2, b));
        }
    }
}
