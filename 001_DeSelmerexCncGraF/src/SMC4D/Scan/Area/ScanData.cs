/*
 * Holds scan settings and the list of scan points for XML storage. The parameterless constructor
 * lets XmlSerializer create it.
 */
using System;
using De.Selmerex.Editor.Settings;
using System.Collections;
using System.Xml.Serialization;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Area {
	/// <summary>
	/// Objekt zum Speichern der XML-Daten
	/// </summary>
	[Serializable]
	public class ScanData {
		#region private properties
		private	ScanSettings myScanSettings;
		private	ArrayList myScanList;
		#endregion
		#region Constructor
		public ScanData() {
		}
		public ScanData(ScanSettings aScanSettings, ArrayList aScanList) {
			myScanSettings = aScanSettings;
			myScanList = aScanList;
		}
		#endregion
		#region public properties
		public ScanSettings ScanSettings {
			get {return myScanSettings;}
			set {myScanSettings = value;}
		}
		/// <summary>
		/// Each list item is written as a ScanPosition element of type ScanPoint directly under
		/// ScanData, with no wrapping list element.
		/// </summary>
		[XmlElement("ScanPosition", typeof(ScanPoint))]
		public ArrayList ScanList {
			get {return myScanList;}
			set {myScanList = value;}
		}
		#endregion
	}
}
