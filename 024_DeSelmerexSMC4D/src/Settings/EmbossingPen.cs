/*
 * Serializable settings for an embossing pen: whether it is switched on, its X and Y offsets and
 * the relay number assigned to it. Setters only store values in their backing fields without
 * checks, so negative offsets or any relay number are kept as given.
 */
using System;

namespace De.Selmerex.SMC4D.Settings
{
    [System.Serializable]
    public class EmbossingPen
    {
        private bool myON = false;
        private double myOffsetX = 0;
        private double myOffsetY = 0;
        /// <summary>
        /// Relay 3 is used until a set or loaded value replaces it.
        /// </summary>
        private int myRelayEmbossingPen = 3;

        public EmbossingPen()
        {
        }

        public bool ON
        {
            get
            {
                return myON;
            }
            set
            {
                myON = value;
            }
        }

        public double OffsetX
        {
            get
            {
                return myOffsetX;
            }
            set
            {
                myOffsetX = value;
            }
        }

        public double OffsetY
        {
            get
            {
                return myOffsetY;
            }
            set
            {
                myOffsetY = value;
            }
        }

        public int RelayEmbossingPen
        {
            get
            {
                return myRelayEmbossingPen;
            }
            set
            {
                myRelayEmbossingPen = value;
            }
        }
    }
}
