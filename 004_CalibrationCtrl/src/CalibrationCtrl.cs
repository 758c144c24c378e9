/*
 * Drives a camera calibration view: a 50 ms timer pulls a frame from the native layer, which also
 * returns detected circles and line segments, and the frame is scaled into the picture box with
 * overlays drawn on it. Markers are built from the circles, either alone or only where line
 * intersections fall inside a circle, and either rebuilt every frame (Intermediate) or matched and
 * accumulated across frames (History). In the Calibration state the nearest marker pairs give a
 * pixel size that sets mm-per-pixel, which then turns marker positions into millimetre offsets
 * from the image center. Track bars write detection parameters into _settings, the other editors
 * write into config, loadConfig fills config and the editors, and config is saved to that file
 * when the parent form closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using CNCFont;

namespace CalibrationCtrl
{
    public partial class CalibrationCtrl : UserControl
    {
        /// <summary>
        /// Created and started in the Load handler, and only outside design mode; its Tick runs all
        /// per-frame work.
        /// </summary>
        Timer _cameraTimer;
        /// <summary>
        /// Filled by reference from ProcessImage on each new frame, then read by findMarkers and
        /// the draw methods.
        /// </summary>
        cvCircleInfo[] _circles;
        cvLineInfo[] _lines;

        CalibrationSettings _settings;
        /// <summary>
        /// In Intermediate mode this list is cleared and refilled on any frame that has circles; in
        /// History mode it keeps growing. In both modes an entry is dropped once its LifeTick
        /// returns false.
        /// </summary>
        List<Marker> _markers;
        /// <summary>
        /// Used only for the marker that equals _selectedMarker; the others are drawn with the
        /// stock red pen.
        /// </summary>
        readonly Pen SelectedMarkerPen = new Pen(Color.Magenta, 2.0f);
        Marker _selectedMarker;
        MarkerRecognitionMode _markerMode;
        /// <summary>
        /// Chooses which extra step, if any, runs after findMarkers on each tick.
        /// </summary>
        CalibrationState _state;
        /// <summary>
        /// The two segments behind the last accepted calibration, drawn by drawCalibrationInfo.
        /// </summary>
        List<Segment> _calibrationLines;
        /// <summary>
        /// Capture size passed to InitCameraCapture; half of each value is the image center used by
        /// the millimetre conversions.
        /// </summary>
        int _cameraWidth;
        int _cameraHeight;
        MarkerType _markerRecognitionType;
        /// <summary>
        /// Holds the persisted values: editor handlers and processCalibrationState write into it,
        /// loadConfig replaces it, and ParentForm_FormClosing saves it.
        /// </summary>
        public Config config = new Config();

        /// <summary>
        /// Raised only by the Get Marker button, so listeners can then read CurrentMarkers and
        /// SelectedMarker.
        /// </summary>
        public event EventHandler CameraUpdate;
     
        public List<Marker> CurrentMarkers { get { return _markers; } }
        public Marker SelectedMarker {get{return _selectedMarker;}}

        /// <summary>
        /// The track bar handlers write through this property, so after a set they update the new
        /// object.
        /// </summary>
        public CalibrationSettings Settings 
        { 
            get 
            { 
                return _settings; 
            }
            set
            {
                _settings = value;
            }
        }

       public MarkerType MarkerRecognitionType
        {
            get { return this._markerRecognitionType; }
            set { _markerRecognitionType = value; }
        }
        /// <summary>
        /// Sets defaults, then calls the three track bar handlers so the designer's track bar
        /// values (60, 50, 30) and their labels land in _settings; these equal the literals above,
        /// so only a change in the designer would alter the result.
        /// </summary>
        public CalibrationCtrl()
        {
            InitializeComponent();
            _settings = new CalibrationSettings();
            
            // drawObjects tests each flag with a bitwise AND, so the raw Line and Circle overlays
            // start switched off.
            _settings.DrawObjects = DrawObject.Marker | DrawObject.CalibrationInfo | DrawObject.CenterMarker;
            _settings.ShowCameraImage = true;
            _settings.LineTreshold = 60;
            _settings.MaxLineGap = 30;
            _settings.MinLineLen = 50;
            _markers = new List<Marker>();
            _markerMode = MarkerRecognitionMode.Intermediate;
            _state = CalibrationState.Normal;
            _calibrationLines = new List<Segment>();
            _markerRecognitionType = MarkerType.CircleLines;
            // Must be set before Load runs, because Load passes these values to InitCameraCapture.
            _cameraWidth = 640;
            _cameraHeight = 480;
            lineTresholdTrack_EditValueChanged(null, null);
            minLineLenTrack_EditValueChanged(null, null);
            maxLineGapTrack_EditValueChanged(null, null);
        }

        enum CalibrationState
        {
            Normal,
            Calibration,
            MarkerSelection
        }

        /// <summary>
        /// Intermediate rebuilds markers from each frame; History feeds new detections into
        /// existing markers through CheckMarkerData, so their data counts rise over time.
        /// </summary>
        enum MarkerRecognitionMode
        {
            Intermediate,
            History
        }

        /// <summary>
        /// loadConfig casts this value to the radio group index and the radio handler maps index 0
        /// back to CircleLines, so CircleLines must stay 0 and CircleOnly 1; the aliases share
        /// those values and give the same index.
        /// </summary>
        public enum MarkerType
        {
            CircleLines,
            CircleOnly,
            // the names the video forms of the main program use
            [XmlIgnore] CycleCode = CircleLines,
            [XmlIgnore] Circle = CircleOnly
        }

        /// <summary>
        /// Order per tick: grab a frame, detect, choose which bitmap to show, scale it, draw
        /// overlays, swap it in, refresh the log, then find markers and run the state step. Because
        /// findMarkers comes after drawing, the overlay shows the markers of the previous frame.
        /// </summary>
        private void _cameraTimer_Tick(object sender, EventArgs e)
        {
            // Any result other than 1 skips the whole tick, so marker lifetimes do not advance
            // while no new frame arrives.
            int isFrame = NativeCalibration.UpdateCurrentCameraImage();
            if (isFrame != 1)
                return;
            // The displayed bitmap is passed in, and the flag is the inverse of ShowCameraImage;
            // circles and lines come back through the ref arguments.
            Bitmap tmpbmp = NativeCalibration.ProcessImage(_settings.LineTreshold,
                                                _settings.MinLineLen,
                                                _settings.MaxLineGap,
                                                pictureBoxCameraImg.Image as Bitmap,
                                                ref _circles,
                                                ref _lines,
                                                !_settings.ShowCameraImage);
            // With the camera image shown, the bitmap to display is replaced by the camera frame,
            // while the circles and lines from ProcessImage are still used.
            if (_settings.ShowCameraImage)
            {
                tmpbmp = NativeCalibration.GetOrUpdateCurrentCameraImage(pictureBoxCameraImg.Image as Bitmap);
            }

            if (tmpbmp != null)
            {
                // Scaling also sets destWidth and destHeight, which the draw methods use; a null
                // result reaches drawObjects, which returns at once.
                Bitmap resized = (Bitmap)resizeImage(tmpbmp, this.pictureBoxCameraImg.Size);
                // The native call may hand back the bitmap already on display; disposing it here
                // would destroy the image that is swapped out below, so only a different object is
                // disposed.
                if (tmpbmp != pictureBoxCameraImg.Image)
                    tmpbmp.Dispose();
                tmpbmp = resized;
                drawObjects(tmpbmp);
                // Swap first, then dispose the previous bitmap, so the control never holds a
                // disposed image.
                Image oldImage = pictureBoxCameraImg.Image;
                pictureBoxCameraImg.Image = tmpbmp;
                if (oldImage != null)
                    oldImage.Dispose();
                UpdateLogText();
            }

            findMarkers();

            if (_state == CalibrationState.Calibration)
            {
                processCalibrationState();
                return;
            }

            if (_state == CalibrationState.MarkerSelection)
            {
                processMarkerSelectionState();
                return;
            }
        }

        public bool GetMarkerEnable { get { return simpleButtonGetMarker.Enabled; } set { simpleButtonGetMarker.Enabled = value; }}
        /// <summary>
        /// Each marker gives "p=…;r=…;md=…;l=…;m=…;d=…;dist=…)" and a newline (format index 2),
        /// then its millimetre center with no newline after it, so that point starts the next
        /// marker's line. dist is -1 until mm-per-pixel is set.
        /// </summary>
        private void UpdateLogText()
        {
            StringBuilder sb = new StringBuilder();
            double distance = 0;
            PointF p;
            if (CurrentMarkers != null)
            {
                foreach (var m in CurrentMarkers)
                {
                    distance = GetDistanceToCenterMm(m);
                    p = GetCenterMm(m);
                    sb.AppendFormat("p={0};r={1:N2};md={3:N2};l={4};m={5:N2};d={6:N2};dist={7:N2}){2}", m.Center, m.Radius, Environment.NewLine, m.MarkerDataCount, m.MarkerLife, m.Median, m.Deviation, distance);
                    sb.AppendFormat("{0}", p);
                }

                // The selected-marker labels become visible once a selection exists and are not
                // hidden again here.
                if (SelectedMarker != null)
                {
                    distance = GetDistanceToCenterMm(SelectedMarker);
                    labelControlSelectedMarker.Visible = true;
                    selectedInfo.Visible = true;
                    selectedInfo.Text = string.Format("p={0};r={1:N2};dist={2:N2})", SelectedMarker.Center, SelectedMarker.Radius, distance);
                }
            }

            markersLog.Text = sb.ToString();
        }


        /// <summary>
        /// Hooks the hosting form's closing event so config is saved; the control must sit on a
        /// form by the time it is created.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {             
            // Writes to configFile, which is set only by loadConfig.
            config. Save(configFile);
        }

        public string configFile;
        /// <summary>
        /// config.Load fills config by reference; the values then go into _settings and the
        /// editors. Setting an editor value fires its change handler, which writes the same value
        /// back into config. Setting SelectedIndex fires the radio handler only when the index
        /// changes, so the next line sets the recognition type directly as well.
        /// </summary>
        public void loadConfig(string configfile)
         {
                configFile = configfile;
            config.Load(configfile,ref config);
            this._settings.mmPerPixel = config.MmPerPixel;
            this.textEditRasterCal.EditValue = this.config.Raster.ToString();
            checkEditXYReplace.Checked = this.config.XYReplace;
            this.spinEditOffsetX.EditValue = this.config.OffsetX;
            this.spinEditOffsetY.EditValue = this.config.OffsetY;
            checkEditInvertX.Checked = this.config.XInvert;
            checkEditInvertY.Checked = this.config.YInvert;
            this.spinEditRadius.EditValue = this.config.Radius;
            this.spinEditPositionZ.EditValue = this.config.PositionZ;
            

            this.radioGroupMarkerType.SelectedIndex = (int)this.config.MarkerType;
            this.MarkerRecognitionType = config.MarkerType;
        
        }

        /// <summary>
        /// Size of the last scaled frame, shared with drawMarkers, drawCalibrationInfo and
        /// drawCenterMarker; both stay 0 until a frame has been scaled.
        /// </summary>
        int destWidth = 0;
        int destHeight = 0;
        /// <summary>
        /// Uses the smaller of the width and height ratios so the whole frame fits and keeps its
        /// aspect. Example: 640x480 into a 400x400 box gives ratios 0.625 and 0.833; 0.625 wins, so
        /// the result is 400x300. Returns null when either size truncates to 0.
        /// </summary>
        private Image resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;            
            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            destWidth = (int)(sourceWidth * nPercent);
            destHeight = (int)(sourceHeight * nPercent);

            if (destWidth <= 0 || destHeight <= 0)
                return null;
            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();
            return (Image)b;
        }

        /// <summary>
        /// Releases what InitMemStorage and InitCameraCapture set up in the Load handler.
        /// </summary>
        public void Release()
        {
            NativeCalibration.ReleaseCameraCapture();
            NativeCalibration.ReleaseMemStorage();
        }

        /// <summary>
        /// Clearing the list lets the history start with no markers from Intermediate frames.
        /// </summary>
        public void SetHistoryMode()
        {
            _markerMode = MarkerRecognitionMode.History;
            _markers.Clear();
        }

        /// <summary>
        /// Keeps the current markers; the next frame with circles clears them.
        /// </summary>
        public void SetIntermediateMode()
        {
            _markerMode = MarkerRecognitionMode.Intermediate;
        }

        /// <summary>
        /// Calibration relies on History mode, because processCalibrationState only uses markers
        /// holding at least 50 data entries.
        /// </summary>
        public void StartCalibration()
        {
            SetHistoryMode();
            _state = CalibrationState.Calibration;
        }

        public void StopCalibration()
        {
            SetIntermediateMode();
            _state = CalibrationState.Normal;
        }

        /// <summary>
        /// Clears the selection; the left and right arrow keys in CalibrationCtrl_KeyUp then pick
        /// markers.
        /// </summary>
        public void StartMakerSelection()
        {
            _state = CalibrationState.MarkerSelection;
            _selectedMarker = null;
        }

        public void StopMarkerSelection()
        {
            _state = CalibrationState.Normal;
            _selectedMarker = null;
        }

        
        /// <summary>
        /// Returns -1 until mm-per-pixel is known. Example with the default 640x480 capture: center
        /// (320,240), marker at (380,320), offset (60,80), so 100 pixels go to CalculateDistanceMm.
        /// </summary>
        public double GetDistanceToCenterMm(Marker m)
        {
            if (!_settings.IsMmPerPixelSet)
                return -1;
            Vector2 center = new Vector2(_cameraWidth / 2, _cameraHeight / 2);
            double distPixels = (m.Center - center).Length;
            return (_settings.CalculateDistanceMm(distPixels));
        }

        /// <summary>
        /// X is positive when the marker is left of center and Y is positive when it is above.
        /// Example with 0.1 mm per pixel and a marker at (420,190): (-10, 5); with XYReplace the
        /// axes swap to (5, -10). The invert flags negate the axes after any swap.
        /// </summary>
        public PointF GetCenterMm(Marker m)
        {
            PointF point= new PointF();

            if (config.XYReplace)
            {
                point = new PointF((float)((_cameraHeight / 2 - m.Center.y) * _settings.mmPerPixel),
                                (float)((_cameraWidth / 2 - m.Center.x) * _settings.mmPerPixel));
            
                if (config.XInvert)
                    point.X = -point.X;
                if(config.YInvert)
                    point.Y = - point.Y;

                    return point;
            }
            
            point = new PointF((float)((_cameraWidth / 2 - m.Center.x) * _settings.mmPerPixel),
                                (float)((_cameraHeight / 2 - m.Center.y) * _settings.mmPerPixel));
            if (config.XInvert)
                point.X = -point.X;
            if(config.YInvert)
                    point.Y = - point.Y;

            return point;
           
        }

        /// <summary>
        /// Layers are drawn in this fixed order, so later ones cover earlier ones.
        /// </summary>
        private void drawObjects(Bitmap bmp)
        {
            if (bmp == null)
                return;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                if ((_settings.DrawObjects & DrawObject.Marker) > 0)
                    drawMarkers(g);

                if ((_settings.DrawObjects & DrawObject.Line) > 0)
                    drawLines(g, _lines);

                if ((_settings.DrawObjects & DrawObject.Circle) > 0)
                    drawCircles(g, _circles);

                if ((_settings.DrawObjects & DrawObject.CalibrationInfo) > 0)
                    drawCalibrationInfo(g, _calibrationLines);

                if ((_settings.DrawObjects & DrawObject.CenterMarker) > 0)
                    drawCenterMarker(g);
            }
        }
        

        /// <summary>
        /// Tests every ordered pair of segments, so each crossing pair is checked twice and its
        /// intersection can appear twice in the list. Markers are rebuilt only when circles exist,
        /// but the lifetime pass at the end runs on every call.
        /// </summary>
        private void findMarkers()
        {
            //find line intersection. expensive way
            List<Vector2> intersections = new List<Vector2>();
            if (_lines != null)
                for (int i = 0; i < _lines.Length; i++)
                {
                    Segment s1 = new Segment(_lines[i].x1, _lines[i].y1, _lines[i].x2, _lines[i].y2);
                    for (int j = 0; j < _lines.Length; j++)
                    {
                        if (i != j)
                        {
                            Segment s2 = new Segment(_lines[j].x1, _lines[j].y1, _lines[j].x2, _lines[j].y2);
                            Vector2 itrsect = new Vector2();  
                            if (s1.Intersection(s2, out itrsect))
                                intersections.Add(itrsect);
                        }
                    }
                }

            if (_circles != null)
            {
                // Inside the circles check: a frame with no circle array keeps the old markers,
                // which only age.
                if (_markerMode == MarkerRecognitionMode.Intermediate)
                _markers.Clear();

                switch (_markerRecognitionType)
                {
                    case MarkerType.CircleLines:
                        recognizeCircleLinesMarkers(intersections); break;
                    case MarkerType.CircleOnly:
                        recognizeCircleOnlyMarkers(); break;
                }
            }
            // Index-based loop so RemoveAt does not skip an element; the index advances only when
            // nothing was removed.
            int i2 = 0;
            while (i2 < _markers.Count)
            {
                if (!_markers[i2].LifeTick())
                {
                    _markers.RemoveAt(i2);
                }
                else
                {
                    i2++;
                }
            }

        }

        /// <summary>
        /// With no intersections at all the method returns at once, so no markers are made in this
        /// mode for that frame. A circle becomes a marker at the mean of its center and the
        /// intersections inside it. Example: center (100,100) with intersections (102,100) and
        /// (98,104) gives (300,304)/3 = (100,101.33).
        /// </summary>
        private void recognizeCircleLinesMarkers(List<Vector2> intersections)
        {
            if (intersections.Count == 0)
                return;
            foreach (var circle in _circles)
            {
                Vector2 mcenter = new Vector2(circle.centerX, circle.centerY);
                int count = 1;
                foreach (var p in intersections)
                {
                    if (isInCircle(circle, p))
                    {
                        mcenter += p;
                        count++;
                    }
                    // count starts at 1 for the circle center, so at most 10 intersections join
                    // the average.
                    if (count > 10)
                        break;                
                }

                // A count of 1 means no intersection fell inside this circle, so it yields no
                // marker.
                if (count != 1)
                {
                    mcenter = new Vector2(mcenter.x / count, mcenter.y / count);                    
                    MarkerData mdata= new MarkerData(mcenter, circle.radius);
                  // The detection joins the first marker that accepts it; if none accepts it, a
                  // new marker is started.
                  if(_markerMode == MarkerRecognitionMode.History)
                  {
                      bool append =false;
                        foreach(var m in _markers)
                        {
                            if(m.CheckMarkerData(mdata))
                            {
                                m.AddMarkerData(mdata);
                                append = true;
                                break;
                            }
                        }
                        if(!append)
                        _markers.Add( new Marker(mdata));
                  }
                  else
                      if (_markerMode == MarkerRecognitionMode.Intermediate)
                      {
                        
                                _markers.Add(new Marker(mdata));
                      }
                    
                   
                }
            }
        }

        /// <summary>
        /// Every circle becomes a marker at its own center, with no line check.
        /// </summary>
        private void recognizeCircleOnlyMarkers()
        {
            foreach (var circle in _circles)
            {
                Vector2 mcenter = new Vector2(circle.centerX, circle.centerY);
                    MarkerData mdata = new MarkerData(mcenter, circle.radius);

                    if (_markerMode == MarkerRecognitionMode.History)
                    {
                        bool append = false;
                        foreach (var m in _markers)
                        {
                            if (m.CheckMarkerData(mdata))
                            {
                                m.AddMarkerData(mdata);
                                append = true;
                                break;
                            }
                        }
                        if (!append)
                            _markers.Add(new Marker(mdata));
                    }
                    else
                        if (_markerMode == MarkerRecognitionMode.Intermediate)
                        {

                            _markers.Add(new Marker(mdata));
                        }
            }
        }
        /// <summary>
        /// Pairs all markers holding at least 50 data entries, sorts the pairs by pixel distance
        /// and takes the two shortest. They are accepted when each distance is below sqrt(1.5)
        /// times the other: 100 and 110 pass (100 &lt; 134.7, 110 &lt; 122.5), giving 50 + 55 = 105
        /// pixels for CalculateMmPerPixel, whose result is copied into config.
        /// </summary>
        private void processCalibrationState()
        {
            List<Marker> tmpList = new List<Marker>();
            foreach (var m in _markers)
            {
                if (m.MarkerDataCount >= 50)
                    tmpList.Add(m);
            }
            // Two markers give only one pair, and the pair count check below then returns, so at
            // least three qualifying markers are needed.
            if (tmpList.Count < 2)
                return;
            // Cleared before the tolerance test, so a rejected frame leaves no calibration lines
            // on screen.
            _calibrationLines.Clear();
            List<calibration_marks> tmpMarks = new List<calibration_marks>();
            for (int i = 0; i < tmpList.Count; i++)
            {
                Marker m = tmpList[i];
                for (int j = i + 1; j < tmpList.Count; j++)
                {
                    Marker m2 = tmpList[j];
                    if (m != m2)
                    {
                        float distance = ((m.Center - m2.Center)).Length;

                        calibration_marks point = new calibration_marks();
                        point.m1 = m;
                        point.m2 = m2;
                        point.distance = distance;
                        tmpMarks.Add(point);
                    }
                    else
                        throw new Exception("wrong algorightm");
                }
            }
            if (tmpMarks.Count < 2)
                return;
            tmpMarks.Sort(
                delegate(calibration_marks cm1, calibration_marks cm2)
                {
                    return cm1.distance.CompareTo(cm2.distance);
                });

            calibration_marks cm_1 = tmpMarks[0];
            calibration_marks cm_2 = tmpMarks[1];
            float tolerance = (float)Math.Sqrt(1.5);

            if (cm_1.distance < cm_2.distance * tolerance && cm_2.distance < cm_1.distance * tolerance)
            {
                _calibrationLines.Add(new Segment(cm_1.m1.Center, cm_1.m2.Center));
                _calibrationLines.Add(new Segment(cm_2.m1.Center, cm_2.m2.Center));

                // Half of each pair length, summed, equals the mean of the two shortest distances.
                double sizePixels = (cm_1.m1.Center - cm_1.m2.Center).Length / 2;
                sizePixels += (cm_2.m1.Center - cm_2.m2.Center).Length / 2;

                _settings.CalculateMmPerPixel(sizePixels);
                config.MmPerPixel = _settings.mmPerPixel;
            }
        }


        private void processMarkerSelectionState()
        {
        }

        /// <summary>
        /// Boundary is inclusive: a point exactly one radius from the center counts as inside.
        /// </summary>
        private bool isInCircle(cvCircleInfo circle, Vector2 vec)
        {
            Vector2 mcenter = new Vector2(circle.centerX, circle.centerY);
            Vector2 vct = mcenter - vec;
            return vct.Length <= circle.radius;
        }

        /// <summary>
        /// Marker coordinates are in capture pixels and are divided by 640/destWidth. Example:
        /// destWidth 400 gives q = 1.6, so a marker at (320,240) with radius 16 is drawn at
        /// (200,150) with radius 10.
        /// </summary>
        private void drawMarkers(Graphics g)
        {
            if (_markers.Count == 0)
                return;
            float q = 640f / (float)destWidth;
            foreach (Marker m in _markers)
            {
                float centerx = m.Center.x / q;
                float centery = m.Center.y / q;
                float rad = m.Radius / q;
                Pen p = Pens.Red;

                if (m == _selectedMarker)
                    p = SelectedMarkerPen;
                g.DrawEllipse(p, centerx - rad, centery - rad, rad * 2, rad * 2);
                g.DrawLine(p, centerx, centery - rad, centerx, centery + rad);
                g.DrawLine(p, centerx - rad, centery, centerx + rad, centery);
            }
        }

        /// <summary>
        /// Drawn at detector coordinates, without the q scaling that drawMarkers uses.
        /// </summary>
        private void drawCircles(Graphics g, cvCircleInfo[] circles)
        {
            if (circles == null)
                return;
            foreach (cvCircleInfo circle in circles)
            {
                g.DrawEllipse(Pens.Green, circle.centerX - circle.radius, circle.centerY - circle.radius, circle.radius * 2, circle.radius * 2);
            }
        }

        /// <summary>
        /// Each segment gets a 4-pixel circle at both ends; coordinates are used as detected.
        /// </summary>
        private void drawLines(Graphics g, cvLineInfo[] lines)
        {
            if (lines == null)
                return;
            foreach (cvLineInfo line in lines)
            {
                g.DrawLine(Pens.Blue, line.x1, line.y1, line.x2, line.y2);
                g.DrawEllipse(Pens.Blue, line.x1 - 2, line.y1 - 2, 4, 4);
                g.DrawEllipse(Pens.Blue, line.x2 - 2, line.y2 - 2, 4, 4);
            }
        }

        /// <summary>
        /// Marks both ends of each segment with a yellow cross and joins them with a magenta line,
        /// using the same 640/destWidth scaling as drawMarkers.
        /// </summary>
        private void drawCalibrationInfo(Graphics g, List<Segment> lines)
        {
            float q = 640f / (float)destWidth;
            if (lines.Count == 0)
                return;
            float x = 0;
            float y = 0;
            float xx = 0;
            float yy = 0;

            foreach (var l in lines)
            {
                x = l.Begin.x / q;
                y = l.Begin.y / q;
                xx = l.End.x / q;
                yy = l.End.y / q;
                g.DrawLine(Pens.Yellow, x - 5, y, x + 5, y);
                g.DrawLine(Pens.Yellow, x, y - 5, x, y + 5);
                g.DrawLine(Pens.Yellow, xx - 5, yy, xx + 5, yy);
                g.DrawLine(Pens.Yellow, xx, yy - 5, xx, yy + 5);
                g.DrawLine(Pens.Magenta, x, y, xx, yy);
            }
        }

        /// <summary>
        /// Gray cross at the middle of the last scaled frame.
        /// </summary>
        private void drawCenterMarker(Graphics g)
        {
            int x = destWidth / 2;
            int y = destHeight / 2;

            g.DrawLine(Pens.Gray, x - 10, y, x + 10, y);
            g.DrawLine(Pens.Gray, x, y - 10, x, y + 10);
        }

        /// <summary>
        /// Picks the first device and the third video format; any exception there only hides the
        /// video settings button.
        /// </summary>
        private void CalibrationCtrl_Load(object sender, EventArgs e)
        {

            try
            {
                BRARERIX.Imaging.Device device = icImagingControl.Devices[0];
                icImagingControl.Device = device.Name;
                BRARERIX.Imaging.VideoFormat f = icImagingControl.VideoFormats[2];
                icImagingControl.VideoFormat = f.Name;
            }
            catch
            {
                this.simpleButtonVideoSettings.Visible = false;
            }

            // Walks up the parent chain until a control has no Site or reports DesignMode, so a
            // designer host anywhere above is detected.
            bool inDesignMode = false;
            Control ctl = this;
            while (ctl != null)
            {
                if (ctl.Site == null)
                    break;
                if (ctl.Site.DesignMode)
                {
                    inDesignMode = true;
                    break;
                }

                ctl = ctl.Parent;
            }
            // In the designer no native capture is started and no timer is created.
            if (inDesignMode)
                return;
            NativeCalibration.InitMemStorage();
            NativeCalibration.InitCameraCapture(_cameraWidth, _cameraHeight);
            _cameraTimer = new Timer();
            // 50 ms allows at most 20 ticks per second.
            _cameraTimer.Interval = 50;
            _cameraTimer.Tick += new EventHandler(_cameraTimer_Tick);
            _cameraTimer.Start();
        }

        /// <summary>
        /// Hides every settings group, leaving only the video group visible.
        /// </summary>
        public void onlyVideo()
        {
            this.groupControl1.Visible = false;
            this.groupControl2.Visible = false;
            this.groupControl3.Visible = false;
            this.groupControl4.Visible = false;
            this.groupControlCamera.Visible = false;
        }
        /// <summary>
        /// Only Left and Right act, and only in MarkerSelection with markers present; any other key
        /// or state clears the selection. A selection no longer in the list gives index -1, so the
        /// first marker is taken.
        /// </summary>
        private void CalibrationCtrl_KeyUp(object sender, KeyEventArgs e)
        {
            // process keyboard only in marker selection mode
            if (_state != CalibrationState.MarkerSelection)
            {
                _selectedMarker = null;
                return;
            }
            if (_markers.Count <= 0)
            {
                _selectedMarker = null;
                return;
            }
            if ((e.KeyCode != Keys.Left) && (e.KeyCode != Keys.Right))
            {
                _selectedMarker = null;
                return;
            }
            int index = -1;
            if (_selectedMarker != null)
                index = _markers.IndexOf(_selectedMarker);

            if (index < 0)
            {
                _selectedMarker = _markers[0];
                return;
            }

            if (e.KeyCode == Keys.Right)
            {
                // Wraps around: with 3 markers, Right from index 2 goes to 0, and Left from index
                // 0 goes to 2.
                _selectedMarker = _markers[(index + 1) % _markers.Count];
                return;
            }

            if (e.KeyCode == Keys.Left)
                _selectedMarker = index == 0 ? _markers[_markers.Count - 1] : _markers[(index - 1) % _markers.Count];
        }

        /// <summary>
        /// Mirrors the track bar into its label and Settings; the constructor also calls it with
        /// null arguments.
        /// </summary>
        private void lineTresholdTrack_EditValueChanged(object sender, EventArgs e)
        {
            this.lineTreshold.Text = lineTresholdTrack.Value.ToString();
            this.Settings.LineTreshold = lineTresholdTrack.Value;
        }

        private void minLineLenTrack_EditValueChanged(object sender, EventArgs e)
        {
            this.minLineLen.Text = minLineLenTrack.Value.ToString();
            this.Settings.MinLineLen = minLineLenTrack.Value;
        }

        private void maxLineGapTrack_EditValueChanged(object sender, EventArgs e)
        {
            this.maxLineGap.Text = maxLineGapTrack.Value.ToString();
            this.Settings.MaxLineGap = maxLineGapTrack.Value;
        }

        private void simpleButtonCalibrate_Click(object sender, EventArgs e)
        {
            // Empty or non-numeric text leaves calibration unstarted. The raster value goes into both
            // Settings and config before calibration starts.
            int raster;
            if (!int.TryParse(textEditRasterCal.Text, out raster))
                return;
            Settings.CalibrationRasterDistance = this.config.Raster = raster;
            // Only the Stop button stays enabled while calibration runs.
            this.StartCalibration();
            this.simpleButtonStopCalibration.Enabled = true;
            this.simpleButtonCalibrate.Enabled = false;
        }

        private void simpleButtonStopCalibration_Click(object sender, EventArgs e)
        {
            this.StopCalibration();
            this.simpleButtonStopCalibration.Enabled = false;
            this.simpleButtonCalibrate.Enabled = true;
        }

        /// <summary>
        /// Index 0 selects CircleLines and any other index selects CircleOnly; both the field and
        /// config are updated.
        /// </summary>
        private void radioGroupMarkerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(radioGroupMarkerType.SelectedIndex == 0)
            {
                this.MarkerRecognitionType = MarkerType.CircleLines;
                this.config.MarkerType = MarkerType.CircleLines;
            }
            else
            {
                this.MarkerRecognitionType = MarkerType.CircleOnly;
                this.config.MarkerType = MarkerType.CircleOnly;

            }
        }

        private void simpleButtonStartMarkerChoose_Click(object sender, EventArgs e)
        {
            this.StartMakerSelection();
            simpleButtonStartMarkerChoose.Enabled = false;
            simpleButtonStopMarkerChoose.Enabled = true;
        }

        private void simpleButtonStopMarkerChoose_Click(object sender, EventArgs e)
        {
            this.StopMarkerSelection();
            simpleButtonStartMarkerChoose.Enabled = true;
            simpleButtonStopMarkerChoose.Enabled = false;
        }

        /// <summary>
        /// Opens the imaging control's own property dialog for the selected device.
        /// </summary>
        private void simpleButtonVideoSettings_Click(object sender, EventArgs e)
        {
            icImagingControl.ShowPropertyDialog();

        }

        private void simpleButtonGetMarker_Click(object sender, EventArgs e)
        {
            if (CameraUpdate != null)
                CameraUpdate(this, EventArgs.Empty);
        }

        private void checkEditXYReplace_CheckedChanged(object sender, EventArgs e)
        {
            config.XYReplace = checkEditXYReplace.Checked;
        }

        private void spinEditOffsetX_EditValueChanged(object sender, EventArgs e)
        {
            // The spin edit's EditValue is unboxed as decimal, then narrowed to float for config.
            config.OffsetX = (float)(decimal)this.spinEditOffsetX.EditValue;
        }

        private void spinEditOffsetY_EditValueChanged(object sender, EventArgs e)
        {
            config.OffsetY = (float)(decimal)this.spinEditOffsetY.EditValue;
        }

        private void checkEditInvertX_CheckedChanged(object sender, EventArgs e)
        {
            config.XInvert = checkEditInvertX.Checked;
        }

        private void checkEditInvertY_CheckedChanged(object sender, EventArgs e)
        {
            config.YInvert = checkEditInvertY.Checked;
        }

        private void spinEditRadius_EditValueChanged(object sender, EventArgs e)
        {
            config.Radius = (float)(decimal)this.spinEditRadius.EditValue;
        }

        private void spinEditPositionZ_EditValueChanged(object sender, EventArgs e)
        {
            config.PositionZ = (float)(decimal)this.spinEditPositionZ.EditValue;
        }

        /// <summary>
        /// One pair of markers and their pixel distance, sorted so the two shortest pairs can be
        /// taken.
        /// </summary>
        private struct calibration_marks
        {
            internal Marker m1;
            internal Marker m2;
            internal float distance;
        }

    }
}
