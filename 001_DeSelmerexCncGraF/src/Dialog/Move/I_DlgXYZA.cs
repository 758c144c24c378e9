/*
 * Modal move dialog contract: X, Y, Z and A axis flags, the Z and A checkboxes, and display under
 * an owner window.
 */
using System.Windows.Forms;
namespace De.Selmerex.CncGraF.Dialog.Move
{
	interface I_DlgXYZA
	{
		bool X { set;get;}
		bool Y { set;get;}
		bool Z { set;get;}
		CheckBox CheckBoxZ { get;set;}
		CheckBox CheckBoxA { get;set;}
		bool A { get;set;}
		DialogResult ShowMoveDialog(IWin32Window owner);
	}
}
