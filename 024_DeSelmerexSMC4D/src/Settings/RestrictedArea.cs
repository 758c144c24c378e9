/*
 * Serializable settings for one area, which can be switched on or off. It has a label, two
 * coordinate pairs (X1,Y1) and (X2,Y2), and an integer Allow. No ordering or range of the
 * coordinates is enforced.
 */
using System;
using System.CodeDom;

namespace De.Selmerex.SMC4D.Settings {

    [Serializable]
    public class RestrictedArea {
        /// <summary>
        /// A new area starts switched on, with the placeholder label "Text".
        /// </summary>
        bool myOn = true;
        string myText = "Text";



        public RestrictedArea() {
        }

        public bool On {
            get { return myOn; }
            set { myOn = value; }
        }

        public string Text {
            get { return myText; }
            set { myText = value; }
        }

        double myX1 = 0;
        double myY1 = 0;
        double myX2 = 0;
        double myY2 = 0;
        /// <summary>
        /// Allow is only stored here, and its meaning is left to the code that reads it.
        /// </summary>
        int myAllow = 0;

        public double X1 { get { return myX1; } set { myX1 = value; } }
        public double Y1 { get { return myY1; } set { myY1 = value; } }
        public double X2 { get { return myX2; } set { myX2 = value; } }
        public double Y2 { get { return myY2; } set { myY2 = value; } }
        public int Allow { get { return myAllow; } set { myAllow = value; } }
    }
}
