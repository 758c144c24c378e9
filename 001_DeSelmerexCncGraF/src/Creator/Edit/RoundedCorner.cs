using De.Selmerex.CncGraF.Dialog.Edit;

namespace De.Selmerex.CncGraF.Creator.Edit
{
	/// <summary>
	/// Bildet runde Ecken für die Konturpolygone.
	/// </summary>
	/// <remarks>
	/// Die Polygone müssen von einem Konturwerkzeug stammen.
	/// </remarks>
	public class RoundedCorner
	{
		#region private

		private CncGraFApp myParent;

		#endregion

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="aParent"></param>
		public RoundedCorner(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		#region public

		/// <summary>
		/// Zeigt den Dialog an.
		/// </summary>
		public void Show()
		{
			DlgRoundCorner tmpDlgRoundCorner = new DlgRoundCorner(myParent);
			tmpDlgRoundCorner.ShowDialog();
		}

		#endregion

	}
}
