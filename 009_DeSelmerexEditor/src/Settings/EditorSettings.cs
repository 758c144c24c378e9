/*
 * Groups the editor's settings into one serializable object: sub-setting objects, offsets, axis
 * lengths, a unit value and a list of positions, each behind a get/set property. Every field
 * starts with a default, so a newly constructed instance has no null members. The setters replace
 * whole objects, so code still holding a previous sub-object keeps the old one. Public read-write
 * properties and the default constructor are what XmlSerializer uses to write and read it.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using De.Selmerex.Utility.CNC;
using De.Selmerex.SMC4D.Settings;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor.Settings
{
	/// <summary>
	/// [Serializable] serves runtime serialization of the private fields; XmlSerializer goes
	/// through the public properties instead.
	/// </summary>
	[Serializable]
	public class EditorSettings
	{
		private PauseSettings myPause = new PauseSettings();

		public De.Selmerex.Editor.Settings.PauseSettings Pause
		{
			get{ return myPause; }
			set{ myPause = value; }
		}

		private RestrictedAreaSettings myRestrictedAreaSettings = new RestrictedAreaSettings();

		public De.Selmerex.SMC4D.Settings.RestrictedAreaSettings RestrictedArea
		{
			get{ return myRestrictedAreaSettings; }
			set{ myRestrictedAreaSettings = value; }
		}

		private DrillConverterSettings myDrillConverterSettings = new DrillConverterSettings();

		public DrillConverterSettings DrillConverterSettings
		{
			get{ return myDrillConverterSettings; }
			set{ myDrillConverterSettings = value; }
		}

		private BridgeSettings myBridgeSettings = new BridgeSettings();

		public BridgeSettings BridgeSettings
		{
			get{ return myBridgeSettings; }
			set{ myBridgeSettings = value; }
		}

		private VectorSegmentSettings myVectorSegmentSettings = new VectorSegmentSettings();

		public VectorSegmentSettings VectorSegment
		{
			get{ return myVectorSegmentSettings; }
			set{ myVectorSegmentSettings = value; }
		}

		private AutoToolSettings myAutoToolSettings = new AutoToolSettings();

		public AutoToolSettings AutoTool
		{
			get{ return myAutoToolSettings; }
			set{ myAutoToolSettings = value; }
		}

		private AreaSettings myAreaSettings = new AreaSettings();

		public AreaSettings Area
		{
			get{ return myAreaSettings; }
			set{ myAreaSettings = value; }
		}

		private SymbolSettings mySymbolSettings = new SymbolSettings();

		public SymbolSettings Symbols
		{
			get{ return mySymbolSettings; }
			set{ mySymbolSettings = value; }
		}

		private PropertySettings myPropertySettings = new PropertySettings();

		public PropertySettings Property
		{
			get{ return myPropertySettings; }
			set{ myPropertySettings = value; }
		}

		private RotateSettings myRotate = new RotateSettings();

		public RotateSettings Rotate
		{
			get{ return myRotate; }
			set{ myRotate = value; }
		}

		private PointD3D myMaterialOffset = new PointD3D(0, 0, 0);

		public PointD3D MaterialOffset
		{
			get{ return myMaterialOffset; }
			set{ myMaterialOffset = value; }
		}

		private bool myMoveAfterZeroChange = true;

		public bool MoveAfterZeroChange
		{
			get{ return myMoveAfterZeroChange; }
			set{ myMoveAfterZeroChange = value; }
		}

		private ScanSettings myScanSettings = new ScanSettings();

		public ScanSettings ScanSettings
		{
			get{ return myScanSettings; }
			set{ myScanSettings = value; }
		}

		
		private RasterSettings myRasterSettings = new RasterSettings();

		public RasterSettings Raster
		{
			get{ return myRasterSettings; }
			set{ myRasterSettings = value; }
		}


		private ArrayList myPositionList = new ArrayList();

		/// <summary>
		/// XmlSerializer cannot infer the item type of an untyped ArrayList. This attribute writes
		/// each item as a Position element, and items of any other type make serialization fail.
		/// </summary>
		[XmlElement("Position", typeof(Position))]
		public ArrayList PositionList
		{
			get{ return myPositionList; }
			set{ myPositionList = value; }
		}

		private MaterialSettings myMaterialSettings = new MaterialSettings();

		public MaterialSettings Material
		{
			get{ return myMaterialSettings; }
			set{ myMaterialSettings = value; }
		}

		private ViewSettings myViewSettings = new ViewSettings();

		public ViewSettings View
		{
			get{ return myViewSettings; }
			set{ myViewSettings = value; }
		}

		/// <summary>
		/// The value is stored and returned exactly as given; no conversion happens in this class.
		/// </summary>
		private double myUnit = 0.02539999969303608;

		public double Unit
		{
			get{ return myUnit; }
			set{ myUnit = value; }
		}

		private Factor myFactor = new Factor();

		public Factor Factor
		{
			get{ return myFactor; }
			set{ myFactor = value; }
		}

		/// <summary>
		/// The four axis defaults are 240, 330, 70 and 0.
		/// </summary>
		private Point4D myAxisLength = new Point4D(240, 330, 70, 0);
		
		public Point4D AxisLength
		{
			get{ return myAxisLength; }
			set{ myAxisLength = value; }
		}
	}
}
