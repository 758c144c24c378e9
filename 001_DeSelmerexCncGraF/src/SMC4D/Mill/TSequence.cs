/*
 * Builds the ordered list of tools to activate for a mill group (type 1) or drill group (type 2),
 * together with the index of the tool where a pause lies. Repetition jobs follow the stored
 * polygon order; other jobs follow the list's active tools. Both keep only tools marked Activ.
 */
using System;
using System.Collections;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Mill {
	/// <summary>
	/// Bestimmt die Aktivications-Reihenfolge der Bohrer und Fraser
	/// </summary>
	public class TSequence {
		#region private properties
		private ArrayList myTxxList = new ArrayList();
		private int myTxxIndex = -1;
		private CncGraFApp myParent;
		#endregion
		#region Constructor
		public TSequence(CncGraFApp aParent) {
			myParent = aParent;
		}
		#endregion
		#region public methods
		/// <summary>
		/// Returns the field list itself, which the next call clears. Any other group type yields
		/// an empty list and index 0.
		/// </summary>
		public ArrayList SetActiveTxx(Group aGroup) {
			myTxxIndex = 0;
			myTxxList.Clear();
			switch (aGroup.Type) {
				case 1:	//Fraser
					if (myParent.Document.Settings.Job.IsRepetition(myParent.Document.FileType) == true)
						SetTxxFileSequence(myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList());
					else
						SetTxx(myParent.Document.CncEditor.Edit.Radius.GetMillPolygonList());
					break;
				case 2:	//Bohrer
					if (myParent.Document.Settings.Job.IsRepetition(myParent.Document.FileType) == true)
						SetTxxFileSequence(myParent.Document.CncEditor.GetDrills());
					else
						SetTxx(myParent.Document.CncEditor.GetDrills());
					break;
			}
			//Ergebnisliste zurückgeben
			return myTxxList;
		}
        public int TxxIndex {
            get { return myTxxIndex; }
        }
		#endregion
	
        #region private methods
		/// <summary>
		/// Without a pause TxxIndex stays 0. With a pause it points at the active tool matching the
		/// paused polygon's tool.
		/// </summary>
		private void SetTxx(PolygonList aList) {
			int pauseT = -1;
			int pauseIndex = aList.IsPause();
			if (pauseIndex > -1) {
				pauseT = aList.GetPolygon(pauseIndex).T;
			}
			foreach (Txx t in aList.ActiveTools) {
				ToolProperty tool = aList.Tools.GetTool(t.T);
				if (tool.Activ == true) {
					myTxxList.Add(t);
					if (t.T == pauseT) {
						myTxxIndex = myTxxList.Count - 1;
					}
				}
			}
		}
		private void SetTxxFileSequence(PolygonList aList) {
			int pauseIndex = aList.IsPause();
			int txxPause = -1;
			if (pauseIndex > -1) {
				txxPause = aList.GetPolygon(pauseIndex).T;
			}
			int lastT = -1;
			ToolProperty tool = null;
			//Bytes sind die gesehene Liste und wird immer benutzt, wenn geladen wird
			if (aList.Bytes != null && aList.Bytes.Length > 0) {
				// Bytes holds fixed 37-byte records, so i / 37 is the polygon index. A tool is
				// added each time the number changes, so a returning tool repeats: tools 1,1,2,2,1
				// give T1,T2,T1, and a pause at record 3 sets index 1.
				for (int i = 0; i < aList.Bytes.Length; i += 37) {
					byte thisT = Polygon.GetTx(aList.Bytes, i);
					if (tool == null || lastT != thisT) {
						tool = aList.Tools.GetTool(thisT);
						if (tool.Activ == true) {
							myTxxList.Add(new Txx(thisT));
						}
						lastT = thisT;
					}
					// If the paused polygon's tool is not Activ, the index falls on the last
					// active tool added before it.
					if (i / 37 == pauseIndex && myTxxList.Count > 0) {
						myTxxIndex = myTxxList.Count - 1;
					}
				}
			}
			//wird normalerweise nicht benutzt, aDraw = false
			else {
				for (int i = 0; i < aList.List.Count; i++) {
					byte thisT = Polygon.GetTx((byte[])aList.List[i]);
					if (tool == null || lastT != thisT) {
						tool = aList.Tools.GetTool(thisT);
						if (tool.Activ == true) {
							myTxxList.Add(new Txx(thisT));
						}
						lastT = thisT;
					}
					if (i == pauseIndex && myTxxList.Count > 0) {
						myTxxIndex = myTxxList.Count - 1;
					}
				}
			}
		}
		#endregion
	}
}
