/*
 * Sets the spindle and relay outputs of one machine step according to the Z2 configuration and the
 * tool's Z2 setting. Nothing is changed when Z2 is switched off in the settings.
 */
using De.Selmerex.CncGraF.Document;
using De.Selmerex.SMC4D;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Steps
{
    public class Z2Step
    {
        private CncGraFDoc myDocument;
        private ToolProperty myToolProperty;

        public Z2Step(CncGraFDoc aDocument, ToolProperty aToolProperty)
        {
            myDocument = aDocument;
            myToolProperty = aToolProperty;
        }

        /// <summary>
        /// A tool set to Z2 or Both turns the spindle on and switches on the relay configured for
        /// Z2; any other setting switches that relay off.
        /// </summary>
        public void SetZ2Spindle(De.Selmerex.SMC4D.Mill.Step aStep)
        {
            if (myDocument.Settings.SMC.Z2.On)
            {
                if ((myToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2) || (myToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Both))
                {
                    if (myToolProperty.Z2EmbossingPenBoth == ToolProperty.Z2EmbossingPenBothEnum.Z2)
                    {
                        // Z2 alone passes false and Both passes true to SetSpindle.
                        myDocument.Settings.Pins.SetSpindle(false, aStep);
                    }
                    else
                    {
                        myDocument.Settings.Pins.SetSpindle(true, aStep);
                    }

                    // Relays 1 to 4 are set through SetRelayN. Relays 5 to 8 set a single bit from
                    // 0x10 to 0x80 by assigning the whole OutBytes[1], which clears the other bits
                    // of that byte; e.g. relay 6 leaves OutBytes[1] equal to 0x20. A value outside
                    // 1 to 8 sets no relay.
                    switch (myDocument.Settings.SMC.Z2.RelayForSpindleZ2)
                    {
                        case 1:
                            aStep.SetRelay1(true);
                            break;
                        case 2:
                            aStep.SetRelay2(true);
                            break;
                        case 3:
                            aStep.SetRelay3(true);
                            break;
                        case 4:
                            aStep.SetRelay4(true);
                            break;
                        case 5:
                            aStep.OutBytes[1] = 0x10;
                            break;
                        case 6:
                            aStep.OutBytes[1] = 0x20;
                            break;
                        case 7:
                            aStep.OutBytes[1] = 0x40;
                            break;
                        case 8:
                            aStep.OutBytes[1] = 0x80;
                            break;
                    }
                }
                else
                {

                    // Only relays 1 to 4 are switched off here; for relays 5 to 8, OutBytes[1]
                    // keeps whatever it already holds.
                    switch (myDocument.Settings.SMC.Z2.RelayForSpindleZ2)
                    {
                        case 1:
                            aStep.SetRelay1(false);
                            break;
                        case 2:
                            aStep.SetRelay2(false);
                            break;
                        case 3:
                            aStep.SetRelay3(false);
                            break;
                        case 4:
                            aStep.SetRelay4(false);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
