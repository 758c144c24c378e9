/*
 * A WinForms user control that hosts a picture box with two scroll bars and owns the drawing data
 * of a CNC job: the vector, drill and radius polygon lists, a Calculation for scaling and
 * coordinates, and the settings. The constructor only builds the child controls and the resource
 * manager. InitializeEditor or Init must then create the mouse capture, CncView, CncEdit and mouse
 * handler, because the paint, mouse, key, scroll and timer handlers all reach through them. Mouse
 * moves and presses on the picture box update the stored pointer position and coordinate text,
 * then pass on to the capture, edit and selector objects, while the wheel, keys 1 and 2 and the
 * scroll bars become zoom or pan calls on CncView. A 200 ms timer keeps the scroll bars and the
 * cursor look in step, and clearing the radius list is reported to subscribers through
 * OnEditorEventHandler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using De.Selmerex.Editor.Edit;
using De.Selmerex.Editor.Selector;
using De.Selmerex.Editor.Settings;
using De.Selmerex.Editor.View;
using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Editor {
    public class CncEditor : UserControl
    {       
        public const int C_ToolNumber = 100;
        private const string ResourceLink = "De.Selmerex.Editor.Res.WinFormStrings";

        #region private member   

        private string  myProjectName = "";
        /// <summary>
        /// Vector, drill and radius data. The Get and Set pairs below hand these instances out by
        /// reference, so Clear empties them for every holder, while ResetVectors and ResetDrills
        /// swap in new instances that earlier holders do not see.
        /// </summary>
        private PolygonList myVectorList = new PolygonList();
        private PolygonList myDrillList = new PolygonList(Dimension.Unknown);   
        private PolygonList myRadiusList = new PolygonList(Dimension.Unknown);
        private Calculation myCalculation = new Calculation();      
        private CncView myCncView;
        private CncEdit myCncEdit;
        /// <summary>
        /// Set to true when the pointer leaves the control and back to false on the next move over
        /// the picture box; OnKeyUp zooms only while it is false.
        /// </summary>
        private bool myMouseLeave;     
        private MouseEventEditor myMouseEventEditor;        
        private MouseCapture myMouseCapture;
        private string myCoordinates = "";
        /// <summary>
        /// Backing delegate for the OnEditorEventHandler event. It is null while nobody subscribes,
        /// which RadiusListDeletedEvent checks before raising.
        /// </summary>
        private EditorEventHandler OnDelegateEditorEventHandler;//Event
        private System.Windows.Forms.ImageList imageSelectorList;
        private System.Windows.Forms.ImageList imageSymbolList;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.Timer timer;
        private System.ComponentModel.IContainer components;      
        
        /// <summary>
        /// Starts true. Hovering over the picture box sets it and leaving the box clears it, and
        /// timer_Tick reapplies the cursor look only while it is true.
        /// </summary>
        private bool mySetCursorLock = true;
        /// <summary>
        /// Culture name turned into a CultureInfo on every GetResourceString call.
        /// </summary>
        private string myCulture;
        private ResourceManager myResourceManager;
        /// <summary>
        /// Last pointer position in picture-box client pixels, set on mouse down and mouse move.
        /// </summary>
        private Point myMouse;
        /// <summary>
        /// Set by RadiusListClear only when it really removed entries, and reset once
        /// RadiusListDeletedEvent has raised the event.
        /// </summary>
        private bool myRadiusListCleared;
        private EditorSettings mySettings;

        #endregion
 
        #region public Event member

        public delegate void EditorEventHandler(object source, EditorEventArgs e);

        /// <summary>
        /// Custom accessors forward to the private delegate, so the class can test it for null and
        /// invoke it directly.
        /// </summary>
        public event EditorEventHandler OnEditorEventHandler
        {
            add   { OnDelegateEditorEventHandler += value; }
            remove { OnDelegateEditorEventHandler -= value; }
        }  

        #endregion

        #region RessourceSring
        /// <summary>
        /// Loads the string table embedded in this assembly under ResourceLink. It runs from the
        /// constructor after InitializeComponent, and any failure propagates out of the
        /// constructor.
        /// </summary>
        private void InitRes() {
            try { 
                myResourceManager = new ResourceManager(ResourceLink,typeof(CncEditor).Assembly);
            } catch(Exception exception) { throw exception; }
        }

        #region internal method

        /// <summary>
        /// Looks up aName for the culture given at construction. An exception on the way, such as
        /// an unknown culture name, yields a readable error text instead of propagating. A name
        /// missing from a resource set that was found comes back from ResourceManager.GetString as
        /// null, not as that text.
        /// </summary>
        internal string GetResourceString(string aName) { 
            try{
                return myResourceManager.GetString(aName,new System.Globalization.CultureInfo(myCulture));
            } catch {
                return "Resource error, string " +aName + " not found!";
            }
        }

        #endregion

        #endregion       

        #region internal construktor 

        internal string ProjectName { get { return myProjectName; } }

        #endregion

        #region public Initialize 

         //---------------------------------------------------
        // Functionname: Constructor                      
        // Description:  Constructor                       
        // Created     : 2005.12.22
        //---------------------------------------------------
        public CncEditor(string  aCulture, EditorSettings aSettings, string aProjectName) {                       
            // Only stores state and builds the child controls; the view, edit and mouse objects
            // stay null until InitializeEditor or Init runs.
            myCulture = aCulture;
            mySettings = aSettings;
            myProjectName = aProjectName;

            InitializeComponent();
           
            InitRes();
        }           

        /// <summary>
        /// Creates each helper only while it is still null, so a helper built earlier by Init is
        /// kept. That includes a CncView placed at Init's cross location instead of at the origin
        /// used here. The timer start, the extent calculation and InitMyEvents run on every call,
        /// so each further call attaches the picture-box, wheel and focus handlers once more.
        /// </summary>
        public void InitializeEditor() {

           
            if(myMouseCapture == null) {
                myMouseCapture = new MouseCapture(this);
            }
            if(myCncView == null) {
                myCncView = new CncView(this,myMouseCapture,new PointD3D(0,0,0)); 
            }                        
            if(myCncEdit == null) {
                myCncEdit = new CncEdit(this);                                   
            }
            if(myMouseEventEditor == null) {
                myMouseEventEditor = new MouseEventEditor(this);
            }
            timer.Start();

            // Sets the drawing extent from the current vector and drill data, in the configured
            // unit and selected factor, before any redraw uses it.
            myCalculation.SetDrawMaxMinXY(myVectorList, myDrillList, mySettings.Unit, mySettings.Factor.GetSelectedFactor());
                       
            InitMyEvents();      
          
        }

        #endregion

     
        #region public member

        public void ResetDrills() {
            // Replaces the list with a new instance from the parameterless constructor; a list
            // fetched earlier through GetDrills keeps its content.
            myDrillList = new PolygonList();
            GC.Collect();
        }

        public void ResetVectors() {
            myVectorList = new PolygonList();
            GC.Collect();
        }

        //------------------------------
        // Event Funktion
        // erstellt        : 09.01.2007 
        // letzte Änderung : 
        //------------------------------
        private void InitMyEvents() {
            // Picture-box handlers feed the pointer position, capture drawing and the cursor lock.
            // The wheel is taken on the control itself, and focus on either scroll bar is handed
            // to the picture box by GotFocus.
            pictureBox.MouseMove +=new MouseEventHandler(OnMouseMovePicture); 
            pictureBox.MouseDown +=new MouseEventHandler(OnMouseDownPicture);
            pictureBox.MouseLeave +=new EventHandler(pictureBox_MouseLeave);
            pictureBox.MouseHover +=new EventHandler(pictureBox_MouseHover);
            
            this.MouseWheel +=new MouseEventHandler(OnMouseWheel);

            hScrollBar.GotFocus+=new EventHandler(GotFocus);
            vScrollBar.GotFocus+=new EventHandler(GotFocus);
        }

        //------------------------------
        // owm Function
        // erstellt        : 12.03.2007 
        // letzte Änderung : 
        //------------------------------
        public PictureBox PictureBox { get { return pictureBox; } }

        //------------------------------
        // Cross Threads Function
        // erstellt        : 12.03.2007 
        // letzte Änderung : 
        //------------------------------
        private delegate void SetCursorCallback(Cursor aCursor);
        /// <summary>
        /// Can be reached from the redraw thread. In that case it calls itself again on the
        /// control's UI thread through Invoke, which blocks until the cursor has been set.
        /// </summary>
        public void SetCursor(Cursor aCursor) {                        
            if (this.pictureBox.InvokeRequired){
                SetCursorCallback deleg = new SetCursorCallback(SetCursor);                
                this.Invoke(deleg, new object[] {aCursor});
            } else {
                pictureBox.Cursor = aCursor;  
            }
        }
        
        //------------------------------
        // horizontale Scollbar       
        // erstellt        : 03.03.2007 
        // letzte Änderung : 
        //------------------------------
        public HScrollBar HScrollBar { get { return hScrollBar; } }

        //------------------------------
        // vertikale Scollbar       
        // erstellt        : 03.03.2007 
        // letzte Änderung : 
        //------------------------------
        public VScrollBar VScrollBar { get { return vScrollBar; } }

        //------------------------------
        // Scollbar enablen oder disablen      
        // erstellt        : 10.03.2007 
        // letzte Änderung : 
        //------------------------------
        public void ScrollbarsEnable(bool aEnable) {
            // Needs the CncView created by InitializeEditor or Init.
            myCncView.VHScrollBar.Enable(aEnable);
        }

        //------------------------------
        // Cursor-Liste
        // erstellt        : 09.01.2007 
        // letzte Änderung : 
        //------------------------------
        public System.Windows.Forms.ImageList ImageSelectorList { get { return imageSelectorList; } }
        
        //------------------------------
        // Update       
        // erstellt        : 20.03.2007 
        // letzte Änderung : 
        //------------------------------
        protected override void OnPaint(PaintEventArgs e) {                                       
            // Flushes pending picture-box painting and refreshes the scroll-bar state before the
            // base paint; myCncView must already exist at this point.
            UpdatePictureBox();
            myCncView.VHScrollBar.Update();
            base.OnPaint (e);
        }

        //------------------------------
        // Cross Threads Function
        // erstellt        : 20.03.2007 
        // letzte Änderung : 
        //------------------------------
        private delegate void UpdatePictureBoxCallback();
        private void UpdatePictureBox() {                        
            // Same marshalling as SetCursor: a call from another thread is re-run on the UI thread
            // through a blocking Invoke.
            if (this.pictureBox.InvokeRequired){
                UpdatePictureBoxCallback deleg = new UpdatePictureBoxCallback(UpdatePictureBox);                
                this.Invoke(deleg);
            } else {
                pictureBox.Update();  
            }
        }

        //------------------------------
        // Bilder-Liste      
        // erstellt        : 09.01.2007 
        // letzte Änderung : 
        //------------------------------
        public System.Windows.Forms.ImageList ImageSymbolList { get { return imageSymbolList; } }

        //-------------------------------------------
        // Acces Funktion Mouse    
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------        
        public Point Mouse {  get { return myMouse; } }
       
        //-------------------------------------------
        // Acces Funktion Vector       
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        public PolygonList GetVectors() { return myVectorList; }

        //-------------------------------------------
        // Config Funktion Vector    
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------                
        public void SetVectors(PolygonList aVectors) { myVectorList = aVectors; }

        //-------------------------------------------
        // Acces Funktion Drill    
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        public PolygonList GetDrills() { return myDrillList; }
        
        //-------------------------------------------
        // Config Funktion Drill    
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        public void SetDrills(PolygonList aDrills) { myDrillList = aDrills; }
        
        //-------------------------------------------
        // Acces Funktion Radius   
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        public PolygonList GetRadius() { return myRadiusList; }
        
        //-------------------------------------------
        // Config Funktion Radius   
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        public void SetRadius(PolygonList aRadius) { myRadiusList = aRadius; }

        //-------------------------------------------
        // Hilfsfunktion zurücksetzen Radius   
        // erstellt        : 19.01.2007 
        // letzte Änderung : 
        //------------------------------
        public void RadiusListClear() {
            // Does nothing on an empty list, so the flag and the later event only follow a real
            // removal. The list is emptied in place, so holders of GetRadius see the change.
            if(myRadiusList.List.Count > 0) {
                myRadiusList.Clear();            
                myRadiusListCleared = true;               
                GC.Collect();
            }
        }

        //-------------------------------------------
        // Hilfsfunktion für den Delegate
        // erstellt        : 19.01.2007 
        // letzte Änderung : 
        //------------------------------
        public void RadiusListDeletedEvent() {            
            // Second step of the notification: RadiusListClear only sets the flag, this call
            // raises RadiusListDeleted once and resets it. A second call without another clear
            // raises nothing.
            if(myRadiusListCleared){
                EditorEventArgs args = new EditorEventArgs(EditorStatus.RadiusListDeleted);
                if(OnDelegateEditorEventHandler != null) OnDelegateEditorEventHandler(this,args);                            
                myRadiusListCleared = false;
            }                      
        }
        //-------------------------------------------
        // clear Funktion   
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        public void Clear() {
            // Empties all three lists in place along with the undo history. Edit must exist, so
            // this needs InitializeEditor or Init first. The radius flag is not set here, so
            // RadiusListDeletedEvent stays silent after Clear.
            myVectorList.Clear();
            myDrillList.Clear();
            
            myRadiusList.Clear();                      
            Edit.Undo.Clear();
            GC.Collect();
        }

        //-------------------------------------------
        // Acces Funktion Settings   
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        public EditorSettings Settings { 
            get { return mySettings; } 
            set { mySettings = value; } 
        }        

        //-------------------------------------------
        // Acces Funktion Calculation
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        [Category("Apperance"),Description("Zugriff auf mathematische Funktionen der Anzeige")]
        public Calculation Calculation { get { return myCalculation; } }
       
        //-------------------------------------------
        // Acces Funktion CncView
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        public CncView View { get { return myCncView; } }
        
        //-------------------------------------------
        // Acces Funktion CncEdit
        // erstellt        : 03.01.2007 
        // letzte Änderung : 09.01.2007
        //------------------------------
        public CncEdit Edit { get { return myCncEdit; } }

        //-------------------------------------------
        // Init
        // erstellt        : 09.01.2007 
        // letzte Änderung : 29.03.2007
        //------------------------------
        public void Init(PointF3D aCrossLocation) {
            // Builds the same helpers as InitializeEditor, each only while it is still null. The
            // view's cross starts at aCrossLocation, converted by Calculation from millimetres
            // into file units. This method does not start the timer or attach the mouse handlers,
            // and it always resets the pause position to null.
            if(myMouseCapture == null)
                myMouseCapture = new MouseCapture(this);
            if(myCncView == null) 
                myCncView = new CncView(this,myMouseCapture,myCalculation.GetPointFromMMToFile(mySettings.Unit,aCrossLocation.X,aCrossLocation.Y,aCrossLocation.Z)); 
            if(myCncEdit == null) 
                myCncEdit = new CncEdit(this);
            mySettings.Pause.Position = null;          
        }
        
        //-------------------------------------------
        // render
        // erstellt        : 19.01.2007 
        // letzte Änderung : 
        //------------------------------
        public void KillDraw() {
            // Stops a running redraw thread and waits for it to end; does nothing before a view
            // exists.
            if(myCncView != null) myCncView.KillThreadRedraw();
        }

        //------------------------------------------------
        // Funktionnname: Mouse EventHandler MouseDown       
        // Beschreibung:  MouseDown
        // Kreiert am   :  04.01.06
        //-------------------------------------------------              
        private void OnMouseDownPicture(object sender ,System.Windows.Forms.MouseEventArgs e) 
        {                       
            // Position and coordinate text are refreshed before the editor handler runs, so it
            // sees this press's point. Both button handlers receive every press, and the base call
            // then raises the control's own MouseDown with picture-box coordinates.
            UpdateMousePosition(e);                
            myMouseEventEditor.LeftButton(e,myMouseCapture);
            myMouseEventEditor.RightButton(e,myMouseCapture);
            base.OnMouseDown (e);              
        }

        /// <summary>
        /// Reads the flag of the mouse handler, which exists only after InitializeEditor.
        /// </summary>
        public bool MouseStartedProcedure { get { return myMouseEventEditor.MouseStartedProcedure;} }

        private void OnMouseWheel(object sender ,System.Windows.Forms.MouseEventArgs e) {                        
            // A negative delta zooms out and a zero or positive delta zooms in, around a point
            // nudged toward the pointer.
            Point centre = GetMouseWheel();            
            if(e.Delta < 0) 
                myCncView.Draw(Drawing.ZoomMinus,centre);            
            else 
                myCncView.Draw(Drawing.ZoomPlus,centre);
        }

        private Point GetMouseWheel() {
           // Starts at the picture-box centre and moves it 50 px toward the pointer on each axis
           // where the two differ. Example: a 372 x 291 box gives a centre of (186,145); a pointer
           // at (300,20) yields (236,95), and a pointer exactly at (186,145) leaves the centre
           // unchanged.
           int adder = 50;
           Point centre = new Point(pictureBox.Size.Width/2,pictureBox.Size.Height/2);
           if(myMouse.Y > centre.Y) centre.Y += adder;
           else if(myMouse.Y < centre.Y) centre.Y -= adder;
           if(myMouse.X > centre.X) centre.X += adder;
           else if(myMouse.X < centre.X) centre.X -= adder;
           return centre;
        }

        protected override void OnSizeChanged(System.EventArgs e) {            
            // Redraws only once a view exists and the handle is created, so resizes during
            // designer layout or before InitializeEditor draw nothing.
            if(myCncView != null && this.Created) myCncView.Draw();                      
            base.OnSizeChanged (e);               
        }

        protected override void OnCreateControl() {            
            // Chooses the zoom type and extent for the first display, either the machine frame or
            // the data, without drawing.
            if(myCncView != null) myCncView.SetEmpty();      
            base.OnCreateControl();                              
        }
      
        //----------------------------------------------
        // Funktionsname: Mouse-Event         
        // Beschreibung:  MousEventMove
        // Kreiert am   :  13.11.06
        //-----------------------------------------------
        private void OnMouseMovePicture(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Refreshes the position and clears the leave flag first, so key zoom and the
            // coordinate text use this point.
            UpdateMousePosition(e);          
            myMouseLeave = false;
            myCoordinates = myCncView.GetCoordinats(myMouse);
            
            // The rubber-band capture and the in/out marker draw straight onto a fresh picture-box
            // Graphics; the selector then follows through move and rotate.
            if(myMouseCapture.IsCaptured) myMouseCapture.MoveMouseCapture(pictureBox,CreateGraphics(),e);
            if(myCncEdit.SetInOut.IsOn()) myCncEdit.SetInOut.DrawInOut(pictureBox,CreateGraphics(),e.Location);
            
            myCncView.SelectorDrawing.Move(myMouse);
            myCncView.SelectorDrawing.Rotate(myMouse);
        }
        
        //----------------------------------------------
        // Funktionsname: Mouse-Event         
        // Beschreibung:  Update Mouse Position
        // Kreiert am   :  09.01.07
        //-----------------------------------------------
        private void UpdateMousePosition(MouseEventArgs e) { 
            // Stores the point and recomputes the coordinate text from the view; myCncView must
            // exist.
            myMouse = new Point(e.X, e.Y);
            myCoordinates = myCncView.GetCoordinats(myMouse);
        }

        //------------------------------------------------
        // Funktionnname: Mouse Event für Zoom        
        // Beschreibung:  mouse Wheel or 1 or 2
        // Kreiert am   :  09.01.07
        //-------------------------------------------------
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e) {
            // Keys 1 and 2 zoom in and out around the last mouse point, but only while the pointer
            // has not left the control. Any running mouse capture is ended before the zoom.
            if(e.KeyCode == Keys.D1 || e.KeyCode == Keys.D2) {
                if(!myMouseLeave) {
                    myMouseCapture.Capture(false);
                    if(e.KeyCode == Keys.D1) 
                        myCncView.Draw(Drawing.ZoomPlus,myMouse);
                    else 
                        myCncView.Draw(Drawing.ZoomMinus,myMouse);            
                }                                      
            }
            base.OnKeyUp (e);
        }

        //------------------------------
        // Nullpunkt Mathode
        // Tooltip 
        //------------------------------
        public string Coordinates {
            get { return myCoordinates; }
        }

        //------------------------------
        // Siehe OnMouseMove
        //------------------------------
        protected override void OnMouseLeave(System.EventArgs e) {
            // Sets the flag checked by OnKeyUp; the next move over the picture box clears it
            // again.
            myMouseLeave = true;
            base.OnMouseLeave (e);
        }
    
        //------------------------------
        // Graphik-Methode
        // nur Methode für Meausawhiting
        //------------------------------
        public Graphics CreateGraphics() {
           // Returns a Graphics for the picture box rather than for this control, or null once the
           // box is disposed, so callers must handle null.
           return (pictureBox != null && !pictureBox.IsDisposed) ? pictureBox.CreateGraphics() : null;
        }
        
        protected override void Dispose( bool disposing ) {
            // The components container owns the two image lists and the timer; the child controls
            // are disposed by the base call.
            if( disposing ){ if(components != null){ components.Dispose(); } }
            base.Dispose( disposing );
        }

        //------------------------------
        // Zoom Methoden        
        //------------------------------
        private void menuItemZoomPlus_Click(object sender, System.EventArgs e) {
            myCncView.Draw(Drawing.ZoomPlus,myMouse);
        }

        private void menuItemZoomMinus_Click(object sender, System.EventArgs e) {
            myCncView.Draw(Drawing.ZoomMinus,myMouse);
        }
     
        private void menuItemPan_Click(object sender, System.EventArgs e) {
            // Pans around the last mouse point.
            myCncView.Draw(Drawing.ZoomPan,myMouse);            
        }

        //------------------------------
        // Doppelpfeilkursor ist in vScrollBar Übergeben worden
        //------------------------------ 
        private void vScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {            
            // Only the EndScroll notification redraws, so dragging the thumb draws nothing until
            // it is released. The base centre is half the box size minus the 17 px bars of the
            // designer layout: (372-17)/2 = 177 and (291-17)/2 = 137 by integer division. The
            // offset that SetYPosition returns for the new value then shifts Y, and the view pans
            // vertically.
            if(e.Type == ScrollEventType.EndScroll) {
                PointF Centre = new PointF((pictureBox.Size.Width-hScrollBar.Height)/2,(pictureBox.Size.Height-vScrollBar.Width)/2);
                Centre.Y += myCncView.VHScrollBar.SetYPosition(e.NewValue);            
                myCncView.Draw(Drawing.ZoomPanY,Centre);                   
            }
        }
        
        //------------------------------
        // Doppelpfeilkursor ist in hScrollBar Übergeben worden
        //------------------------------ 
        private void hScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {          
            // Works like the vertical handler, except that the offset from SetXPosition shifts X
            // and the pan type is ZoomPanX.
            if(e.Type == ScrollEventType.EndScroll) {              
                PointF Centre = new PointF((pictureBox.Size.Width-hScrollBar.Height)/2,(pictureBox.Size.Height-vScrollBar.Width)/2);
                Centre.X += myCncView.VHScrollBar.SetXPosition(e.NewValue);            
                myCncView.Draw(Drawing.ZoomPanX, Centre);                
            }
        }       
        
        
        #region Komponenten Generierter Code 

        /// <summary>
        /// Designer layout. Both scroll bars run from 0 to 5640 with LargeChange 100, so the
        /// highest value a user can reach is 5640 - 100 + 1 = 5541. The timer ticks every 200 ms
        /// once InitializeEditor starts it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CncEditor));
            this.imageSelectorList = new System.Windows.Forms.ImageList(this.components);
            this.imageSymbolList = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // imageSelectorList
            // 
            this.imageSelectorList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageSelectorList.ImageStream")));
            this.imageSelectorList.TransparentColor = System.Drawing.Color.White;
            this.imageSelectorList.Images.SetKeyName(0, "");
            this.imageSelectorList.Images.SetKeyName(1, "");
            this.imageSelectorList.Images.SetKeyName(2, "");
            // 
            // imageSymbolList
            // 
            this.imageSymbolList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageSymbolList.ImageStream")));
            this.imageSymbolList.TransparentColor = System.Drawing.Color.White;
            this.imageSymbolList.Images.SetKeyName(0, "");
            this.imageSymbolList.Images.SetKeyName(1, "");
            this.imageSymbolList.Images.SetKeyName(2, "");
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(372, 291);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // hScrollBar
            // 
            this.hScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hScrollBar.LargeChange = 100;
            this.hScrollBar.Location = new System.Drawing.Point(0, 274);
            this.hScrollBar.Maximum = 5640;
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(372, 17);
            this.hScrollBar.SmallChange = 10;
            this.hScrollBar.TabIndex = 1;
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.vScrollBar.LargeChange = 100;
            this.vScrollBar.Location = new System.Drawing.Point(355, 0);
            this.vScrollBar.Maximum = 5640;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(17, 274);
            this.vScrollBar.SmallChange = 10;
            this.vScrollBar.TabIndex = 0;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // timer
            // 
            this.timer.Interval = 200;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // CncEditor
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.pictureBox);
            this.Name = "CncEditor";
            this.Size = new System.Drawing.Size(372, 291);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }           

        #endregion
        private void GotFocus(object sender, EventArgs e) {
            // Hands focus from a scroll bar back to the picture box.
            pictureBox.Focus();
        }

        private void timer_Tick(object sender, EventArgs e) {            
            // Runs every 200 ms on the UI thread and needs the view, which InitializeEditor
            // creates before it starts the timer.
            myCncView.VHScrollBar.Update();
            if(mySetCursorLock) myCncView.CursorLook.SetCursorLook();
        }

        private void pictureBox_MouseHover(object sender, EventArgs e) {
            // Hover and leave switch whether timer_Tick reapplies the cursor look.
            mySetCursorLock = true;
        }
    
        private void pictureBox_MouseLeave(object sender, EventArgs e) {
            mySetCursorLock = false;
        }
        #endregion
    }
}
