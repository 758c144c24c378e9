/*
 * Exposes the 2D-view options as public properties that read and write the child editors directly,
 * so the control holds no settings of its own and each getter returns whatever the editor shows at
 * that moment. Colors cross the boundary as ARGB integers through Color.ToArgb and Color.FromArgb.
 * Booleans map to check boxes and radio buttons, and the raster spacing passes through as raw
 * text. The radius-correction check box and its color editor are kept in step by both the
 * RadiusColorOn setter and the CheckedChanged handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
    public partial class View2DControl : UserControl
    {
        #region Constructor
        public View2DControl()
        {
            // Must run before any property is used, because every accessor dereferences the child
            // controls created here.
            InitializeComponent();

        }
        #endregion

        #region Properties
        #region RadiusThickness
        public decimal RadiusThickness
        {
            get
            {
                return numericUpDownLineThickness.Value;
            }
            set
            {
                // The designer limits this editor to 1 through 5 with a default of 1, and
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside that range,
                // so stored values must lie in 1..5 before assignment.
                numericUpDownLineThickness.Value = value;
            }
        }
        #endregion
        #region InActiveVectorsColor
        /// <summary>
        /// The color is packed as a signed 32-bit ARGB value with alpha in the top byte; for
        /// example, opaque red 0xFFFF0000 reads back as -65536, and every other int color property
        /// here uses the same encoding.
        /// </summary>
        public int InActiveVectorsColor
        {
            get
            {
                return colorEditInActivColors.Color.ToArgb();
            }
            set
            {
                // FromArgb takes alpha from the high byte, so a value lacking alpha bits, such as
                // 0x00FF0000, produces a fully transparent color.
                colorEditInActivColors.Color = Color.FromArgb(value);
            }
        }
        #endregion
        #region NeutralLineColor
        public int NeutralLineColor
        {
            get
            {
                return colorEditNeutralLine.Color.ToArgb();
            }
            set
            {
                colorEditNeutralLine.Color = Color.FromArgb(value);
            }
        }
        #endregion
        #region ShowNeutralLines
        public bool ShowNeutralLines
        {
            get
            {
                return (checkBoxShowNeutral.Checked);
            }
            set
            {
                checkBoxShowNeutral.Checked = value;
            }
        }
        #endregion
        #region MillDirectionColor
        public int MillDirectionColor
        {
            get
            {
                return colorEditMillDirection.Color.ToArgb();
            }
            set
            {
                colorEditMillDirection.Color = Color.FromArgb(value);
            }
        }
        #endregion
        #region ShowDirection
        public bool ShowDirection
        {
            get
            {
                return (checkBoxShowDirection.Checked);
            }
            set
            {
                checkBoxShowDirection.Checked = value;
            }
        }
        #endregion
        #region StartPoints
        /// <summary>
        /// Holds the start-point color in ARGB form; whether those points are drawn is the separate
        /// ShowStartPoints flag.
        /// </summary>
        public int StartPoints
        {
            get
            {
                return colorEditStartPoints.Color.ToArgb();
            }
            set
            {
                colorEditStartPoints.Color = Color.FromArgb(value);
            }
        }
        #endregion
        #region ShowStartPoints
        public bool ShowStartPoints
        {
            get
            {
                return (checkBoxShowStartPoints.Checked);
            }
            set
            {
                checkBoxShowStartPoints.Checked = value;
            }
        }
        #endregion
        #region StartEndVectorPointsColor
        public int StartEndVectorPointsColor
        {
            get
            {
                return colorEditStartEndVectorPoints.Color.ToArgb();
            }
            set
            {
                colorEditStartEndVectorPoints.Color = Color.FromArgb(value);
            }
        }
        #endregion
        #region ShowStartEndVectorPoints
        public bool ShowStartEndVectorPoints
        {
            get
            {
                return (checkBoxShowStartEndVectorPoints.Checked);
            }
            set
            {
                checkBoxShowStartEndVectorPoints.Checked = value;
            }
        }
        #endregion
        #region 3D-ScanArea
        #region ScanShow
        public bool ScanShow
        {
            get
            {
                return(checkBoxScanShow.Checked);
            }
            set
            {
                checkBoxScanShow.Checked = value;
            }
        }
        #endregion
        #region ScanAreaColor
        public int ScanAreaColor
        {
            get
            {
                return(colorEditScanAreaColor.Color.ToArgb());
            }
            set
            {
                colorEditScanAreaColor.Color = Color.FromArgb(value);
            }
        }
        #endregion
        #endregion
        #region Radiuskorrektur
        #region ColorOn
        public bool RadiusColorOn
        {
            get
            {
                return(checkBoxRadiusColorOn.Checked);
            }
            set
            {
                checkBoxRadiusColorOn.Checked = value;
                // Set explicitly because assigning Checked raises CheckedChanged only when the
                // state actually changes; without this line, assigning the box's current value
                // would leave the editor's Enabled state as it was, even if it disagrees with the
                // box.
                colorEditRadiusCorrection.Enabled = checkBoxRadiusColorOn.Checked;
            }
        }
        #endregion
        #region RadiusCorrectionColor
        public int RadiusCorrectionColor
        {
            get
            {
                return (colorEditRadiusCorrection.Color.ToArgb());
            }
            set
            {
                colorEditRadiusCorrection.Color = Color.FromArgb(value);
            }
        }
        #endregion
        #endregion
        #region Raster
        #region RasterMM
        /// <summary>
        /// RasterMM and RasterInc share groupBox2, so checking one automatically unchecks the
        /// other; setting either to false only clears that button, so both can read false.
        /// </summary>
        public bool RasterMM
        {
            get
            {
                return(radioButtonRasterMM.Checked);
            }
            set
            {
                radioButtonRasterMM.Checked = value;
            }
        }
        #endregion
        #region RasterInc
        public bool RasterInc
        {
            get
            {
                return(radioButtonRasterInc.Checked);
            }
            set
            {
                radioButtonRasterInc.Checked = value;
            }
        }
        #endregion
        #region ShowRaster
        public bool ShowRaster
        {
            get
            {
                return(checkBoxShowRaster.Checked);
            }
            set
            {
                checkBoxShowRaster.Checked = value;
            }
        }
        #endregion
        #region RasterX
        /// <summary>
        /// Returned exactly as typed and not parsed here; the text box has DecimalOnly set, but
        /// callers still have to parse the text and handle an empty value.
        /// </summary>
        public string RasterX
        {
            get
            {
                return(textBoxExRasterX.Text);
            }
            set
            {
                textBoxExRasterX.Text = value;
            }
        }
        #endregion
        #region RasterY
        public string RasterY
        {
            get
            {
                return(textBoxExRasterY.Text);
            }
            set
            {
                textBoxExRasterY.Text = value;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Event handling
        /// <summary>
        /// Wired to CheckedChanged in InitializeComponent, so it runs for user clicks and for state
        /// changes made through RadiusColorOn, keeping the color editor enabled only while the box
        /// is checked.
        /// </summary>
        private void checkBoxRadiusColorOn_CheckedChanged(object sender, EventArgs e)
        {
            colorEditRadiusCorrection.Enabled = checkBoxRadiusColorOn.Checked;
        }

        #endregion


    }
}
