/*
 * Checks that an SMCSettings filled with non-default values survives an XmlSerializer round trip
 * through a string, including its lists of output signals and restricted areas. It also checks
 * that the derived step rate and the relay and signal lookups work on the copy that was read back.
 */
using System.IO;
using System.Xml.Serialization;
using De.Selmerex.SMC4D.Settings;
using Xunit;

namespace CncGraF.Tests.SMC4D
{
    public class SettingsTests
    {
        [Fact]
        public void MachineParametersSurviveSavingAndLoading()
        {
            SMCSettings settings = new SMCSettings();
            settings.Name = "Mill1";
            settings.AxisA.On = true;
            settings.AxisX.StepsTurn = 1600;
            settings.Z2.OnZ2toZ = true;
            settings.HeightSensor.Hill = 12;
            settings.ReferenceSequence = ReferenceSequence.YZXA;
            settings.SwitchByte = 5;
            settings.OutputSignals.Outputs.Add(new OutputSignal("After Parkposition", 6, OutputSignal.OutputType.Park));
            RestrictedArea area = new RestrictedArea();
            area.X2 = 50;
            area.Allow = 4 | 16;
            settings.RestrictedArea.Area.Add(area);

            // The round trip stays in memory: a StringWriter holds the XML and a StringReader
            // feeds it back.
            XmlSerializer serializer = new XmlSerializer(typeof(SMCSettings));
            StringWriter text = new StringWriter();
            serializer.Serialize(text, settings);
            SMCSettings read = (SMCSettings)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Equal("Mill1", read.Name);
            Assert.True(read.AxisA.On && read.Z2.OnZ2toZ);
            // This value is derived from the saved 1600 steps per turn; 1600 / 800 means the
            // default settings carry 2 mm of travel per turn.
            Assert.Equal(800, read.GetStepsMMX());
            Assert.Equal(12, read.HeightSensor.Hill);
            Assert.Equal(ReferenceSequence.YZXA, read.ReferenceSequence);
            Assert.Equal(5, read.SwitchByte);
            OutputSignal park = read.OutputSignals.Get(OutputSignal.OutputType.Park);
            Assert.Equal(6, park.Pin);
            Assert.Equal(0x20, read.OutputSignals.GetRelay(park));   // pin 6: second byte, bit 32
            // Get returns null for a type that no signal in the list has.
            Assert.Null(read.OutputSignals.Get(OutputSignal.OutputType.Reference));
            Assert.Equal(50, ((RestrictedArea)read.RestrictedArea.Area[0]).X2);
            // Allow was saved as the bit set 4 | 16, which is 20.
            Assert.Equal(20, ((RestrictedArea)read.RestrictedArea.Area[0]).Allow);
        }
    }
}
