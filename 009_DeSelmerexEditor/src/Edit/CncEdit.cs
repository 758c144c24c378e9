/*
 * Holds the editing tools of one editor and creates each on first access, so a tool that is never
 * used is never built. Every tool receives the same editor instance, except the position store,
 * which gets only the editor's settings. Repeated reads of a property return the same object until
 * a setter replaces it. Only Positions, Undo, Mirror and Rotate have setters; assigning null to
 * one of them makes the next read build a fresh instance.
 */
using De.Selmerex.Editor.Positions;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Editor.Dialogs;

namespace De.Selmerex.Editor.Edit {
	public class CncEdit	{

		/// <summary>
		/// Count passed to the Undo constructor, used only when the undo object is first created
		/// through the property.
		/// </summary>
		private const short C_UndoNumbers = 30;
		
		#region Declarations
		/// <summary>
		/// The editor handed to every lazily built tool; it is assigned only in the constructor.
		/// </summary>
		private CncEditor									myCncEditor;

		private DrillConverter					myDrillConverter;

		private SetInOut									mySetInOut;

		private WorkPolyStartEndSequencing	myWorkPolyStartEndSequencing;

		private WorkPolySequencing				myWorkPolySequencing;

		private ShowWorkSequencing				myShowWorkSequencing;

		private Bridge										myBridge;

		private StartPointControl					myStartPoint;

		private WorkSequencing							myWorkSequencing;

		private Radius										myRadius;

		private Property									myProperty;

		private AreaControl								myAreaControl;

		private PositionAdmin							myPositions;

		private Undo											myUndo;

		private Insert										myInsert;

		private SelectorRectPreparer			mySelectorRectPreparer;

		private SelectorPointPreparer			mySelectorPointPreparer;

		private Deletor										myDeletor;

		private Mirror										myMirror;

		private Rotate										myRotate;

		private Move										myMove;

		private Copier										myCopier;

		private Stretch										myStretch;
		#endregion

		/// <summary>
		/// No tools are built here. Each is created on its first property read, so the editor
		/// passed in must be usable by the time a tool is first requested.
		/// </summary>
		public CncEdit(CncEditor aCncEditor) {

			myCncEditor = aCncEditor;

		}/* End Sub */

		#region Properties
		public DrillConverter DrillConverter { get {
			if (myDrillConverter == null) {
				myDrillConverter = new DrillConverter(myCncEditor);
			}
			return myDrillConverter; } }

		public SetInOut SetInOut { get {
			if (mySetInOut == null) {
				mySetInOut = new SetInOut(myCncEditor);
			}
			return mySetInOut; } }

		public WorkPolyStartEndSequencing WorkPolyStartEndSequencing { get {
			if (myWorkPolyStartEndSequencing == null) {
				myWorkPolyStartEndSequencing = new WorkPolyStartEndSequencing(myCncEditor);
			}
			return myWorkPolyStartEndSequencing; } }

		public WorkPolySequencing WorkPolySequencing { get {
			if (myWorkPolySequencing == null) {
				myWorkPolySequencing = new WorkPolySequencing(myCncEditor);
			}
			return myWorkPolySequencing; } }

		public ShowWorkSequencing ShowWorkSequencing { get {
			if (myShowWorkSequencing == null) {
				myShowWorkSequencing = new ShowWorkSequencing(myCncEditor);
			}
			return myShowWorkSequencing; } }

		public Bridge Bridge { get {
			if (myBridge == null) {
				myBridge = new Bridge(myCncEditor);
			}
			return myBridge; } }

		/// <summary>
		/// The start-point dialog is a form cached like the other tools, so this property returns
		/// the same form instance for the life of this object, whether or not it has been closed.
		/// </summary>
		public StartPointControl StartPoint { get {
			if (myStartPoint == null) {
				myStartPoint = new StartPointControl(myCncEditor);
			}
			return myStartPoint; } }

		public WorkSequencing WorkSequencing { get {
			if (myWorkSequencing == null) {
				myWorkSequencing = new WorkSequencing(myCncEditor);
			}
			return myWorkSequencing; } }

		public Radius Radius { get {
			if (myRadius == null) {
				myRadius = new Radius(myCncEditor);
			}
			return myRadius; } }

		public Property Property { get {
			if (myProperty == null) {
				myProperty = new Property(myCncEditor);
			}
			return myProperty; } }

		public AreaControl AreaControl { get {
			if (myAreaControl == null) {
				myAreaControl = new AreaControl(myCncEditor);
			}
			return myAreaControl; } }

		/// <summary>
		/// Unlike the other tools, this one is built from the editor's settings alone. Assigning
		/// replaces the store for all later readers, and null makes the next read build a new one
		/// from the current settings.
		/// </summary>
		public PositionAdmin Positions { get {
			if (myPositions == null) {
				myPositions = new PositionAdmin(myCncEditor.Settings);
			}
			return myPositions; } 
			set {
				myPositions = value; 
			}}

		/// <summary>
		/// The setter replaces the cached Undo for all later readers; the replaced object is no
		/// longer reachable through this property.
		/// </summary>
		public Undo Undo { get {
			if (myUndo == null) {
				myUndo = new Undo(myCncEditor, C_UndoNumbers);
			}
			return myUndo; } 
			set {
				myUndo = value; 
			}}

		public Insert Insert { get {
			if (myInsert == null) {
				myInsert = new Insert(myCncEditor);
			}
			return myInsert; } }

		public SelectorRectPreparer SelectorRectPreparer { get {
			if (mySelectorRectPreparer == null) {
				mySelectorRectPreparer = new SelectorRectPreparer(myCncEditor);
			}
			return mySelectorRectPreparer; } }

		public SelectorPointPreparer SelectorPointPreparer { get {
			if (mySelectorPointPreparer == null) {
				mySelectorPointPreparer = new SelectorPointPreparer(myCncEditor);
			}
			return mySelectorPointPreparer; } }

		public Deletor Del { get {
			if (myDeletor == null) {
				myDeletor = new Deletor(myCncEditor);
			}
			return myDeletor; } }

		public Mirror Mirror { get {
			if (myMirror == null) {
				myMirror = new Mirror(myCncEditor);
			}
			return myMirror; } 
			set {
				myMirror = value; 
			}}

		public Rotate Rotate { get {
			if (myRotate == null) {
				myRotate = new Rotate(myCncEditor);
			}
			return myRotate; } 
			set {
				myRotate = value;
			}}

		public Move Move { get {
			if (myMove == null) {
				myMove = new Move(myCncEditor);
			}
			return myMove; } }

		/// <summary>
		/// The Copier is the only tool built with an extra argument, fixed to true here.
		/// </summary>
		public Copier Copier { get {
			if (myCopier == null) {
				myCopier = new Copier(myCncEditor, true);
			}
			return myCopier; } }

		public Stretch Stretch { get {
			if (myStretch == null) {
				myStretch = new Stretch(myCncEditor);
			}
			return myStretch; } }
		#endregion
	}/* End Class */
}/* End Namespace */
