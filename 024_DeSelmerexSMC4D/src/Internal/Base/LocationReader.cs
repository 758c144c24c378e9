/*
 * Turns successive counter readings from the USB20 link into position increments. Each public read
 * calls ReadNumber once and hands the value to a private overload. That overload applies the
 * change since the previous reading to one or two axes, then stores the new reading in
 * myPosiBufferOld. Every call shares that field, so the result is only the movement since the last
 * read of either kind. Reset must be called before a fresh count starts from zero.
 */
using System.Windows.Forms;

using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Settings;

namespace De.Selmerex.SMC4D.Internal.Base
{
    public class LocationReader
    {
        /// <summary>
        /// Counter value seen at the previous read; it is the baseline for the next difference.
        /// </summary>
        private long myPosiBufferOld = 0;

        private SMCSettings mySettings;
        private USB20 myConnect;

        public LocationReader(Connector aConnector)
        {
            mySettings = aConnector.GetSMCSettings();

            myConnect = aConnector.Get();
        }

        public void Reset()
        {
            myPosiBufferOld = 0;
        }

        public GlobPosition GetXY(bool aXPlus, bool aYPlus)
        {
            try
            {
                // Without settings no read happens and null is returned, so callers must handle
                // null.
                if (mySettings != null)
                {
                    return GetXY(aXPlus, aYPlus, myConnect.ReadNumber());
                }
            }
            catch (SMCException SMCExp)
            {
                throw SMCExp;
            }
            return null;
        }

        public GlobPosition Get(int aAxis, bool aPlus)
        {
            try
            {
                if (mySettings != null)
                {
                    return Get(aAxis, aPlus, myConnect.ReadNumber());
                }
            }
            catch (SMCException SMCExp)
            {
                throw SMCExp;
            }
            return null;
        }

        public USB20 Connector
        {
            get { return myConnect; }
        }

        /// <summary>
        /// The same counter difference goes to X and Y, each with its own sign: old 100, new 130,
        /// aXPlus true and aYPlus false give X += 30 and Y -= 30.
        /// </summary>
        private GlobPosition GetXY(bool aXPlus, bool aYPlus, long aPosiBuffer)
        {
            GlobPosition aPos = new GlobPosition();

            if (aXPlus)
            {
                aPos.X += (int)(aPosiBuffer - myPosiBufferOld);
            }
            else
            {
                aPos.X -= (int)(aPosiBuffer - myPosiBufferOld);
            }

            if (aYPlus)
            {
                aPos.Y += (int)(aPosiBuffer - myPosiBufferOld);
            }
            else
            {
                aPos.Y -= (int)(aPosiBuffer - myPosiBufferOld);
            }

            myPosiBufferOld = aPosiBuffer;

            return aPos;
        }

        private GlobPosition Get(int aAxis, bool aPlus, long aPosiBuffer)
        {
            GlobPosition aPos = new GlobPosition();

            // Axis numbers 0, 1, 2 and 4 select X, Y, Z and A; any other value changes no
            // coordinate, yet the baseline below is still updated.
            switch (aAxis)
            {
                case 0: // X
                    if (aPlus)
                    {
                        aPos.X += (int)(aPosiBuffer - myPosiBufferOld);
                    }
                    else
                    {
                        aPos.X -= (int)(aPosiBuffer - myPosiBufferOld);
                    }
                    break;
                case 1: // Y
                    if (aPlus)
                    {
                        aPos.Y += (int)(aPosiBuffer - myPosiBufferOld);
                    }
                    else
                    {
                        aPos.Y -= (int)(aPosiBuffer - myPosiBufferOld);
                    }
                    break;
                case 2: // Z
                    if (aPlus)
                    {
                        aPos.Z += (int)(aPosiBuffer - myPosiBufferOld);
                    }
                    else
                    {
                        aPos.Z -= (int)(aPosiBuffer - myPosiBufferOld);
                    }
                    break;
                case 4: // A
                    if (aPlus)
                    {
                        aPos.A += (int)(aPosiBuffer - myPosiBufferOld);
                    }
                    else
                    {
                        aPos.A -= (int)(aPosiBuffer - myPosiBufferOld);
                    }
                    break;
            }

            myPosiBufferOld = aPosiBuffer;

            return aPos;
        }
    }
}
