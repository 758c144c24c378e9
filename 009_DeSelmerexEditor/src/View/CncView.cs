/*
 * Turns the editor's zoom, pan and marker requests into state on the shared Calculation (zoom
 * type, drawing extent, centre) and starts the base class's Redraw on a background thread. Each
 * request path first sets the zoom type and, where needed, an extent or centre, then calls
 * ThreadRedraw or StartRedraw. While a redraw thread is running, new requests through these paths
 * start nothing. The class also holds the mouse capture used for window zoom and the cursor look,
 * and reads lists, settings and positions back through the CncEditor it was built with.
 */
namespace De.Selmerex.Editor.View {
    using System;
    using System.Drawing;
    using System.Threading;
    using De.Selmerex.Editor.Selector;
    using De.Selmerex.Utility.CNC;
    using De.Selmerex.Utility.Formulary;

    
    //------------------------------
    // Klasse CncView
    // erstellt        : 01.11.2005
    // letzte Änderung : 09.01.2007
    //------------------------------
    public class CncView : BitmapCreator {
        /// <summary>
        /// Static, so redraw starts in every CncView instance share this one lock.
        /// </summary>
        private static Object myThisLock = new Object();    
        private MouseCapture myMouseCapture;
        private CursorLook myCursorLook;       
        /// <summary>
        /// Thread of the latest redraw; its ThreadState decides whether a new redraw may start.
        /// </summary>
        private Thread myThread;
        /// <summary>
        /// True from SetZoomWindow until DelZoomWindow.
        /// </summary>
        private bool myZoomWindow;
        //================================================================================
        // Funktionsname     : Konstruktor                                         
        // Beschreibung      : Konstruktor                               
        // Kreierungsdatum   : 01.11.2005
        // letzte Änderung   : 09.01.2007
        //================================================================================
        public CncView(CncEditor aCncEditor, MouseCapture aMouseCapture, PointD3D aCrossPosition) : base(aCncEditor, aCrossPosition) {                        
            myMouseCapture = aMouseCapture;                        
            myCursorLook = new CursorLook(aCncEditor);
            
        }

        //------------------------------
        // Zeichnenmethode      
        // erstellt        : 01.11.2005
        // letzte Änderung : 20.01.2007
        //------------------------------
        public void SetMaxMinMachine()             {
            // Frames the whole machine, with the far corner taken from the axis lengths and the
            // near corner at (0,0). The four-number SetDrawMaxMinXY calls in this class pass the
            // far X and Y first and the near X and Y last.
            myCncEditor.Calculation.SetDrawMaxMinXY(myCncEditor.Settings.AxisLength.X, myCncEditor.Settings.AxisLength.Y, 0, 0);            
        }
    
        //------------------------------
        // CursorLook Methode
        // erstellt        : 01.11.2005
        // letzte Änderung : 01.11.2005
        //------------------------------
        public CursorLook CursorLook {
            get { return myCursorLook; }
        }

        //------------------------------
        // Zeichnenmethode
        // erstellt        : erstellt        : 01.11.2005
        // letzte Änderung : 02.04.2007
        //------------------------------
        public void SetMaxMinMaterial() {           
            Position position = myCncEditor.Edit.Positions.GetZeroMaterial();            
            // The near corner is the material zero plus the offset, and the far corner adds the
            // material size. Example: zero (10,20), offset (5,5) and size (100,50) give near
            // (15,25) and far (115,75).
            myCncEditor.Calculation.SetDrawMaxMinXY(position.X + myCncEditor.Settings.Material.Size.X + myCncEditor.Settings.MaterialOffset.X,position.Y + myCncEditor.Settings.Material.Size.Y + myCncEditor.Settings.MaterialOffset.Y, position.X + myCncEditor.Settings.MaterialOffset.X,position.Y + myCncEditor.Settings.MaterialOffset.Y);            
        }

        //------------------------------
        // Zeichnenmethode
        // erstellt        : erstellt        : 14.01.2007
        // letzte Änderung : 
        //------------------------------
        public void SetMaxMinMouseCapture(MouseCapture aMouseCapture) {                   
            // Frames the rectangle last finished by the mouse capture: far corner at X+Width and
            // Y+Height, near corner at X and Y.
            myCncEditor.Calculation.SetDrawMaxMinXY(aMouseCapture.ReadyMouseCapture.X + aMouseCapture.ReadyMouseCapture.Width,aMouseCapture.ReadyMouseCapture.Y + aMouseCapture.ReadyMouseCapture.Height,aMouseCapture.ReadyMouseCapture.X,aMouseCapture.ReadyMouseCapture.Y);            
        }

        //------------------------------
        // Zeichnenmethode
        // erstellt        : 06.01.2007
        // letzte Änderung : 06.01.2007
        //------------------------------
        public void SetMM(bool aMM) {
            myCncEditor.Calculation.Millimeter = aMM;
        }
    
        //------------------------------
        // Zeichnenmethode      
        // erstellt        : 06.01.2007
        // letzte Änderung : 06.01.2007
        //------------------------------
        public void SetAbsolut(bool aAbsolut) {
            myCncEditor.Calculation.Absolut = aAbsolut;
        }

        //------------------------------
        // Zeichnenmethode
        // erstellt        : 14.01.2007
        // letzte Änderung : 14.01.2007
        //------------------------------
        public string GetCoordinats(Point aMouse) {
            Position position = myCncEditor.Edit.Positions.GetZero();
            // The cast to object forces a reference null test that bypasses any == overload on
            // Position. Without a zero position, coordinates are measured from (0,0).
            if((object)position != null) 
                return myCncEditor.Calculation.GetCoordinate(aMouse,new PointD(position.X,position.Y)) ;
            else
                return myCncEditor.Calculation.GetCoordinate(aMouse,new PointD(0,0)); 
        }        

        //------------------------------
        // Zeichnenmethode
        // erstellt        : 01.11.2005
        // letzte Änderung : 02.04.2007
        //------------------------------
        public void DelZoomWindow() {
            // Returns the cursor to its default look and ends the capture before clearing the
            // flag.
            myCncEditor.View.CursorLook.Look = CursorLook.C_DefaultCursorLook;            
            myMouseCapture.Capture(false);
            myZoomWindow = false;
        }

        //------------------------------
        // Zeichnenmethode
        // erstellt        : 01.11.2005
        // letzte Änderung : 02.04.2007
        //------------------------------
        public void SetZoomWindow() {
            // If disabling the selector returns true, a redraw is requested first; the capture
            // then starts for the zoom rectangle.
            if(myCncEditor.Edit.SelectorRectPreparer.DisableSelector()){
                myCncEditor.View.Draw(Drawing.Redraw);                                 
            }
            myMouseCapture.Capture(true);
            myZoomWindow = true;
        }

        //------------------------------
        // Acces Methode
        // erstellt        : 
        // letzte Änderung : 
        //------------------------------
        public bool IsZoomWindow { get { return  myZoomWindow; } }

        //------------------------------
        // Zeichnenmethode
        // erstellt        : 08.01.2007
        // letzte Änderung : 08.01.2007
        //------------------------------
        public MouseCapture MouseCapture { get { return myMouseCapture; } }      

        //------------------------------
        // Acces Methode      
        // erstellt        : 01.11.2005
        // letzte Änderung : 02.04.2007
        //------------------------------
        public void SetCentreDraw(PointF aPoint) {
            myCncEditor.Calculation.SetCentreDraw(aPoint);
        }
 
        //------------------------------
        // Zeichnenmethode      
        // erstellt        : 02.11.2007
        // letzte Änderung : 09.01.2007
        //------------------------------
        public void DrawCross1(PointD3D aCrossLocation, bool aRotate)         {
            // Stores the position and rotation in the base-class cross-1 fields, then redraws only
            // that cross.
            myCross1Position = aCrossLocation;
            myRotate1 = aRotate;
            RedrawCross1();
        }

        //------------------------------
        // Zeichnenmethode      
        // erstellt        : 02.11.2007
        // letzte Änderung : 09.01.2007
        //------------------------------
        public void DrawCross2(PointD3D aCrossLocation, bool aRotate)         {
            myCross2Position = aCrossLocation;
            myRotate2 = aRotate;
            RedrawCross2();
        }

        //------------------------------
        // Zeichnenmethode      
        // erstellt        : 14.01.2007
        // letzte Änderung : 14.01.2007
        //------------------------------
        public void DrawEmbossing(PointD3D aCrossLocation)         {
            // Reuses the cross-2 position field but leaves the cross-2 rotation flag as it was.
            myCross2Position = aCrossLocation;
            RedrawEmbossing();
        }

        //------------------------------
        // Zeichnenmethode      
        // erstellt        : 12.01.2007
        // letzte Änderung : 12.01.2007
        //------------------------------
        public void DrawTangetial(PointD3D aCrossLocation, bool aRotate)  {
            // Reuses the cross-1 position and rotation fields.
            myCross1Position = aCrossLocation;
            myRotate1 = aRotate;
            RedrawTangetial();
        }
        //------------------------------
        // Zeichnenmethode
        // erstellt        : 01.11.2005
        // letzte Änderung : 01.11.2005
        //------------------------------
        private void ThreadRedraw() {
            // A request made while the previous redraw thread is in the Running state is dropped,
            // not queued; otherwise the start runs under the shared lock.
            if(myThread == null || myThread.ThreadState != ThreadState.Running) {         
                lock (myThisLock) { StartRedraw();  }                 
            }
        }
        
        //------------------------------
        // Methode Reset Bitmap
        // erstellt        : 09.01.2007
        // letzte Änderung : 09.01.2007
        //------------------------------
        private void StartRedraw() {
            // The wait cursor is applied before the thread starts, so it shows while Redraw runs.
            myCncEditor.View.CursorLook.EnableWait();
            myCncEditor.View.CursorLook.SetCursorLook();            
                                                                 
            // The base-class Redraw runs on a new thread for each request; the name labels that
            // thread in debuggers.
            ThreadStart threadRedraw = new ThreadStart(Redraw);
            myThread = new Thread(threadRedraw);
            myThread.Name = "De.Selmerex.Editor.View.CncView, Redraw()";
            myThread.Start();            
        }

        //------------------------------
        // öffentliche Zeichenmethode
        // erstellt        : 09.01.2007
        // letzte Änderung : 29.03.2007
        //------------------------------
        public void KillThreadRedraw() {
            // Only a thread in the Running state is aborted. Join then waits until it has ended,
            // so the caller blocks until the redraw stops.
            if(myThread != null && myThread.ThreadState == ThreadState.Running) {
                myThread.Abort();
                myThread.Join();
            }
        }

        //------------------------------
        // öffentliche Zeichenmethode
        // erstellt        : 01.11.2005
        // letzte Änderung : 09.01.2007
        //------------------------------
        public void Draw() {
            // Repeats the current zoom type by casting ZoomType to Drawing by numeric value, so
            // the members of the two enums must line up.
            Draw((Drawing)myCncEditor.Calculation.Type);
        }
        
        //------------------------------
        // Empty View      
        // erstellt        : 14.03.2007
        // letzte Änderung : 14.03.2007
        //------------------------------
        public void SetEmpty() {            
            // Without vector or drill data the machine is framed; otherwise the data extent is set
            // with type Redraw. Nothing is drawn here.
            if(!myCncEditor.GetVectors().IsData() && !myCncEditor.GetDrills().IsData()) {
                myCncEditor.Calculation.Type = Calculation.ZoomType.ZoomMachine;
                SetMaxMinMachine();                                
            } else {
                myCncEditor.Calculation.Type = Calculation.ZoomType.Redraw;  
                myCncEditor.Calculation.SetDrawMaxMinXY(myCncEditor.GetVectors(),myCncEditor.GetDrills(),myCncEditor.Settings.Unit,myCncEditor.Settings.Factor.GetSelectedFactor());    
            }
        }

        //------------------------------
        // öffentliche Zeichenmethode
        // erstellt        : 02.11.2005
        // letzte Änderung : 02.04.2007
        //------------------------------
        public void Draw(Drawing aDrawing) {

            // Draw redraws like Redraw. Drawing values without a case here, such as ZoomPan,
            // ZoomPanX and ZoomPanY, do nothing through this overload; they are drawn via
            // Draw(Drawing, PointF).
            switch (aDrawing) {
            case Drawing.ZoomWindow :                   
                myCncEditor.Calculation.Type = Calculation.ZoomType.ZoomWindow;                
                ThreadRedraw();                  
                break;
            case Drawing.Draw :
            case Drawing.Redraw :                   
                ThreadRedraw();                  
                break;
            case Drawing.ZoomAll :
                myCncEditor.Calculation.Type = Calculation.ZoomType.ZoomAll;
                // Uses the machine frame only when both lists are empty and the vectors hold no
                // Bytes; otherwise the extent comes from the data, in the configured unit and
                // selected factor.
                if(myCncEditor.GetVectors().List.Count == 0 &&  myCncEditor.GetDrills().List.Count == 0 && myCncEditor.GetVectors().Bytes == null)      
                    SetMaxMinMachine();
                else
                    myCncEditor.Calculation.SetDrawMaxMinXY(myCncEditor.GetVectors(),myCncEditor.GetDrills(),myCncEditor.Settings.Unit,myCncEditor.Settings.Factor.GetSelectedFactor());        
                ThreadRedraw(); 
                break;
            case Drawing.ZoomMachine :
                myCncEditor.Calculation.Type = Calculation.ZoomType.ZoomMachine;        
                SetMaxMinMachine();             
                ThreadRedraw(); 
                break;
            case Drawing.ZoomMaterial :                     
                myCncEditor.Calculation.Type = Calculation.ZoomType.ZoomMaterial;        
                SetMaxMinMaterial();                     
                ThreadRedraw();
                break;
            case Drawing.ZoomPlus :
                myCncEditor.Calculation.Type = Calculation.ZoomType.ZoomPlus;              
                // The centre is the middle of the picture box, so a 372 x 291 box gives (186,145).
                // CncEditor's mouse wheel goes through Draw(Drawing, PointF) instead, to use an
                // off-centre point.
                SetCentreDraw(new Point(myCncEditor.PictureBox.Size.Width/2,myCncEditor.PictureBox.Size.Height/2));
                ThreadRedraw();
                break;
            case Drawing.ZoomMinus :
               myCncEditor.Calculation.Type = Calculation.ZoomType.ZoomMinus;                       
               SetCentreDraw(new Point(myCncEditor.PictureBox.Size.Width/2,myCncEditor.PictureBox.Size.Height/2));                
               ThreadRedraw();
               break;      
            }         
        }
     
        //------------------------------
        // öffentliche Zeichenmethode
        // erstellt        : 02.11.2005
        // letzte Änderung : 02.04.20077
        //------------------------------
        public void Draw(Drawing aDrawing, PointF aCentre) {           
            // Setting the type, setting the centre and starting the thread happen together under
            // the lock, and only when no redraw is running; otherwise the call changes nothing.
            // aDrawing is cast to ZoomType by numeric value.
            if(myThread == null || myThread.ThreadState != ThreadState.Running) {         
                lock (myThisLock) {  
                    myCncEditor.Calculation.Type = (Calculation.ZoomType)aDrawing;
                    SetCentreDraw(aCentre);    
                    StartRedraw();
                }                                
            }                        
        }
        
        //------------------------------
        // Zeichenmethode
        // erstellt        : 01.11.2005
        // letzte Änderung : 09.01.2007
        //------------------------------
        public void DrawBitmap() {                                                         
            // Paints the base bitmap onto the picture box; CncEditor.CreateGraphics returns null
            // once the box is disposed.
            ShowBitmap(myCncEditor.CreateGraphics());
        }
            
        //------------------------------
        // Zeichenmethode
        // erstellt        : 01.11.2005
        // letzte Änderung : 01.11.2005
        //------------------------------
        public void SetOldBitmapDirect(){            
            // Passes a fresh picture-box Graphics to the base-class overload.
            SetOldBitmapDirect(myCncEditor.CreateGraphics());            
        }
    }   
}
