/*
 * Holds the editor's view options as a serializable set of flags, colours and one line thickness.
 * Each value is exposed through a get/set property that does no checking. Colours are stored as
 * ARGB integers from Color.ToArgb, so they are saved as plain ints and need Color.FromArgb to
 * become a Color again.
 */
using System;
using System.Drawing;

namespace De.Selmerex.Editor.Settings
{

    /// <summary>
    /// With formatters that honour [Serializable], the private fields are what gets stored, so
    /// their names and types make up the saved format.
    /// </summary>
    [Serializable()]
    public class ViewSettings
    {
        /// <summary>
        /// By default, off-tool view, radius colouring and transparency start on, and the other
        /// flags start off.
        /// </summary>
        private bool myViewOffTools = true;
        private bool myMillDirection;
        private int myMillDirectionColor = Color.Red.ToArgb();
        private int myColor = Color.Red.ToArgb();

        private bool myShowStartPoints;
        private int myStartPointsColor = Color.Blue.ToArgb();

        private bool myShow;

        private bool myNeutralLines;

        private bool myRadiusColorOn = true;
        private int myRadiusCorrectionColor = Color.Red.ToArgb();
        /// <summary>
        /// The thickness is a byte, so values are limited to 0 through 255.
        /// </summary>
        private Byte myRadiusThickness = 2;

        private bool myTransparenceOn = true;

        /// <summary>
        /// Vector drawing uses this colour both as the selection colour and for greying out
        /// non-radius vectors while a radius list has entries.
        /// </summary>
        private int myInAcitveVectorColor =  Color.LightGray.ToArgb();
        private int myNeutralLineColor = Color.Red.ToArgb();

        private bool myViewPointsAsCrossesForDIN66025;
        
        public ViewSettings ()
        {
        }
        public bool ViewOffTools
        {
            get
            {
                return myViewOffTools;
            }
            set
            {
                myViewOffTools = value;
            }
        }
        public bool TransparenceOn
        {
            get
            {
                return myTransparenceOn;
            }
            set
            {
                myTransparenceOn = value;
            }
        }
        /// <summary>
        /// Backed by myMillDirection; the matching colour is MillDirectionColor.
        /// </summary>
        public bool ShowMillDirection
        {
            get
            {
                return myMillDirection;
            }
            set
            {
                myMillDirection = value;
            }
        }
        public int MillDirectionColor
        {
            get
            {
                return myMillDirectionColor;
            }
            set
            {
                myMillDirectionColor = value;
            }
        }
        /// <summary>
        /// Backed by myColor, the field with the generic name.
        /// </summary>
        public int VectorSegmentColor
        {
            get
            {
                return myColor;
            }
            set
            {
                myColor = value;
            }
        }
        public bool ShowStartPoints
        {
            get
            {
                return myShowStartPoints;
            }
            set
            {
                myShowStartPoints = value;
            }
        }

        public int StartPointsColor
        {
            get
            {
                return myStartPointsColor;
            }
            set
            {
                myStartPointsColor = value;
            }
        }
        /// <summary>
        /// Backed by myShow, which pairs with VectorSegmentColor.
        /// </summary>
        public bool ShowVectorSegment
        {
            get
            {
                return myShow;
            }
            set
            {
                myShow = value;
            }
        }
        public bool ShowNeutralLines
        {
            get
            {
                return myNeutralLines;
            }
            set
            {
                myNeutralLines = value;
            }
        }
        public bool RadiusColorOn
        {
            get
            {
                return myRadiusColorOn;
            }
            set
            {
                myRadiusColorOn = value;
            }
        }
        public int RadiusCorrectionColor
        {
            get
            {
                return myRadiusCorrectionColor;
            }
            set
            {
                myRadiusCorrectionColor = value;
            }
        }
        public Byte RadiusThickness
        {
            get
            {
                return myRadiusThickness;
            }
            set
            {
                myRadiusThickness = value;
            }
        }
        /// <summary>
        /// The property keeps the field's spelling, so renaming either one touches both the callers
        /// and the saved format.
        /// </summary>
        public int InAcitveVectorColor
        {
            get
            {
                return myInAcitveVectorColor;
            }
            set
            {
                myInAcitveVectorColor = value;
            }
        }
        public int NeutralLineColor
        {
            get
            {
                return myNeutralLineColor;
            }
            set
            {
                myNeutralLineColor = value;
            }
        }
        /// <summary>
        /// Reads and writes myViewPointsAsCrossesForDIN66025; the property name drops the "For".
        /// </summary>
        public bool ViewPointsAsCrossesDIN66025
        {
            get
            {
                return myViewPointsAsCrossesForDIN66025;
            }
            set
            {
                myViewPointsAsCrossesForDIN66025 = value;
            }
        }
    }
}
