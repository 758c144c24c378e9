namespace De.Selmerex.CncGraF.Dialog.Move
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Axis selection while the rotary device lies along Y and no A axis is used: the Y motor
    /// turns the workpiece, so Y is shown as the rotation; A is hidden (MoveHelper).
    /// </summary>
    public class DlgXRotateZA : DlgXYZRotate
    {
        public DlgXRotateZA(String aText, De.Selmerex.SMC4D.Settings.SMCSettings aSettings)
            : base(aText, aSettings)
        {
            Control[] aBoxes = this.Controls.Find("checkBoxY", true);
            if (aBoxes.Length > 0)
            {
                aBoxes[0].Text = "Rotation (Y)";
            }
        }
    }
}
