/*
 * Selects the mill or drill polygon list for a step and keeps its tool list and the properties of
 * one tool. InitData must run first; SetProperties can then swap in another tool's properties
 * while keeping the tool number.
 */
using De.Selmerex.CncGraF.Document;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Steps.General {
	public class Initialize {
		#region private fields
		private ToolList myTools;
		private ToolProperty myToolProperty;
		private CncGraFDoc myDocument;
        /// <summary>
        /// -1 means the selected tool's own properties are used.
        /// </summary>
        private int myUsePropertiesFromTxx = -1;
		#endregion
		#region Constructor
		public Initialize(CncGraFDoc aDocument) {
			myDocument = aDocument;
		}
		#endregion
		#region public properties
		public ToolProperty ToolProperty {
			get {return myToolProperty;}
			set {myToolProperty = value;}
		}
		public ToolList Tools {
			get {return myTools;}
		}
        public int UsePropertiesFromTxx {
            get { return myUsePropertiesFromTxx; }
            set { myUsePropertiesFromTxx = value; }
        }
		#endregion
		#region public methods
		/// <summary>
		/// aDraw true takes the mill list and false the drills.
		/// </summary>
		public PolygonList InitData(bool aDraw, int aTxx) {
			if (aDraw == true) {
				PolygonList list = myDocument.CncEditor.Edit.Radius.GetMillPolygonList();
				myTools = list.Tools;
				myToolProperty = list.Tools.GetTool(aTxx);
				return list;
			}
			else {
				myTools = myDocument.CncEditor.GetDrills().Tools;
				myToolProperty = myDocument.CncEditor.GetDrills().Tools.GetTool(aTxx);
				return myDocument.CncEditor.GetDrills();
			}
		}
        public PolygonList GetPolygonList(bool aDraw) {
			return aDraw ? myDocument.CncEditor.Edit.Radius.GetMillPolygonList() : myDocument.CncEditor.GetDrills();
        }
		/// <summary>
		/// Replaces ToolProperty with a clone of tool UsePropertiesFromTxx's properties, then
		/// restores the original T: tool 3 given the settings of tool 5 stays T 3. ToolProperty
		/// must already be set.
		/// </summary>
		public void SetProperties(bool aDraw) {
			if (myUsePropertiesFromTxx != -1) {
				byte t = myToolProperty.T;
				if (aDraw == true) {
					myToolProperty = (ToolProperty)myDocument.CncEditor.Edit.Radius.GetMillPolygonList().Tools.GetTool(myUsePropertiesFromTxx).Clone();
				}
				else {
					myToolProperty = (ToolProperty)myDocument.CncEditor.GetDrills().Tools.GetTool(myUsePropertiesFromTxx).Clone();
				}
				myToolProperty.T = t;
			}
		}
		public void SetProperties() {
			SetProperties(true);
		}
		#endregion		
	}
}
