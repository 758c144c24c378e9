using De.Selmerex.CncGraF.SMC4D.Positions;

namespace De.Selmerex.CncGraF.Creator.Move
{
	/// <summary>
	/// Fährt ohne Dialog auf den Nullpunkt, z.B. nach dem Vermessen eines Werkzeugs.
	/// Moves to the zero point without asking, e.g. after a tool was measured. Z takes part as the
	/// location settings say (ZeroMoveInZ).
	/// </summary>
	public class ZeroMove
	{
		private CncGraFApp myParent;

		public ZeroMove(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		public void Move(System.Windows.Forms.IWin32Window owner)
		{
			Location aLocation = new Location(myParent, true, true);
			// Registered before the move starts, so Abort and Pause of the runtime reach it.
			myParent.Document.RunTime.Set(aLocation);
			aLocation.MoveZero(true);
		}
	}
}
