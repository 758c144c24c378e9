namespace De.Selmerex.CncGraF.Dialog.Move
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Axis selection while the rotary device lies along X and no A axis is used: the X motor
    /// turns the workpiece, so X is shown as the rotation; A is hidden (MoveHelper).
    /// </summary>
    public class DlgRotateYZA : DlgXYZRotate
    {
        public DlgRotateYZA(String aText, De.Selmerex.SMC4D.Settings.SMCSettings aSettings)
            : base(aText, aSettings)
        {
            Control[] aBoxes = this.Controls.Find("checkBoxX", true);
            if (aBoxes.Length > 0)
            {
                aBoxes[0].Text = "Rotation (X)";
            }
        }
    }
}
