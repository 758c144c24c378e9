/*
 * Decides whether polygon IDs can be taken as editor line numbers. Check marks them as not usable
 * once an ID is out of range or lower than the one before, and Reset starts over.
 */
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Steps {
	/// <summary>
	/// Erkennt die Zeilennummer
	/// </summary>
	public class LineNumber {
		#region private properties
		private bool myResoluted = false;
		private CncGraFApp myParent = null;
		private int myID = -1;
		public bool myLineNumber = true;
		#endregion		
		
		#region Constructor
		public LineNumber(CncGraFApp aParent) {
			myParent = aParent;
		}
		#endregion

		#region public methods
		public bool IsLineNumber() {
			return myLineNumber;
		}
		public void Check(Polygon aPolygon) {
			if (myResoluted == false) {
				// IDs 3, 5, 4 fail at 4. Once failed, later polygons are ignored until Reset.
				if (aPolygon.ID < 0 || aPolygon.ID > myParent.SyntaxEditor.Document.Lines.Count || (aPolygon.ID < myID && myID != -1)) {
					myResoluted = true;
					myLineNumber = false;
				}
				myID = aPolygon.ID;
			}
		}
		public void Reset() {
			myID = -1;
			myLineNumber = true;
			myResoluted = false;
		}
		#endregion
	}
}
