using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// An edit dialog that works on a choice of vectors, drills or all (copy, rotate): the choice's
	/// group box, which DialogUpdater fills; with no group left to work on, OK stays disabled.
	/// </summary>
	public class DlgEditGroupBase : DlgEditBase
	{
		private System.Windows.Forms.GroupBox groupBoxGroup = new System.Windows.Forms.GroupBox();
		private System.Windows.Forms.RadioButton radioButtonVektors = new System.Windows.Forms.RadioButton();
		private System.Windows.Forms.RadioButton radioButtonDrills = new System.Windows.Forms.RadioButton();
		private System.Windows.Forms.RadioButton radioButtonAll = new System.Windows.Forms.RadioButton();

		protected DlgEditGroupBase(CncGraFDoc aDocument, string aHelpTopic)
			: base(aDocument, aHelpTopic)
		{
		}

		public RadioButton All { get { return radioButtonAll; } }
		public RadioButton Drills { get { return radioButtonDrills; } }
		public RadioButton Vektors { get { return radioButtonVektors; } }

		/// <summary>
		/// The group box titled aText at aX, aWidth wide, for the dialog's InitDialog.
		/// </summary>
		protected GroupBox InitGroup(string aText, int aX, int aWidth)
		{
			groupBoxGroup.Controls.AddRange(new Control[] { radioButtonVektors, radioButtonDrills, radioButtonAll });
			groupBoxGroup.Location = new Point(aX, 8);
			groupBoxGroup.Name = "groupBoxGroup";
			groupBoxGroup.Size = new Size(aWidth, 104);
			groupBoxGroup.TabStop = false;
			groupBoxGroup.Text = aText;
			InitRadio(radioButtonVektors, "radioButtonVektors", "Vectors", 24, aWidth - 20, 3);
			InitRadio(radioButtonDrills, "radioButtonDrills", "Drills", 48, aWidth - 20, 4);
			InitRadio(radioButtonAll, "radioButtonAll", "All", 72, aWidth - 20, 5);
			return groupBoxGroup;
		}

		private static void InitRadio(RadioButton aRadio, string aName, string aText, int aY, int aWidth, int aTabIndex)
		{
			aRadio.Location = new Point(10, aY);
			aRadio.Name = aName;
			aRadio.Size = new Size(aWidth, 20);
			aRadio.TabIndex = aTabIndex;
			aRadio.Text = aText;
		}

		protected override void OnCreateControl()
		{
			if (!radioButtonAll.Enabled && !radioButtonDrills.Enabled && !radioButtonVektors.Enabled)
			{
				buttonOK.Enabled = false;
			}
			base.OnCreateControl();
		}
	}
}
