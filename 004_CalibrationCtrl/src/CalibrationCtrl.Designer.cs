namespace CalibrationCtrl
{
    partial class CalibrationCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationCtrl));
            this.markersLog = new DevExpress.XtraEditors.MemoEdit();
            this.icImagingControl = new BRARERIX.Imaging.ICImagingControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.maxLineGap = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.maxLineGapTrack = new DevExpress.XtraEditors.TrackBarControl();
            this.minLineLen = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.minLineLenTrack = new DevExpress.XtraEditors.TrackBarControl();
            this.lineTreshold = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lineTresholdTrack = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonStopCalibration = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCalibrate = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEditRasterCal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControlRadiusMM = new DevExpress.XtraEditors.LabelControl();
            this.spinEditRadius = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlRadius = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupMarkerType = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButtonGetMarker = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonStopMarkerChoose = new DevExpress.XtraEditors.SimpleButton();
            this.selectedInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSelectedMarker = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonStartMarkerChoose = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pictureBoxCameraImg = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonVideoSettings = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlVideo = new DevExpress.XtraEditors.GroupControl();
            this.groupControlCamera = new DevExpress.XtraEditors.GroupControl();
            this.labelControlInvert = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditPositionZ = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlPositionZ = new DevExpress.XtraEditors.LabelControl();
            this.checkEditInvertY = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditInvertX = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlYMM = new DevExpress.XtraEditors.LabelControl();
            this.labelControlXMM = new DevExpress.XtraEditors.LabelControl();
            this.spinEditOffsetY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlOffsetY = new DevExpress.XtraEditors.LabelControl();
            this.spinEditOffsetX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlOffsetX = new DevExpress.XtraEditors.LabelControl();
            this.checkEditXYReplace = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.markersLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icImagingControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxLineGapTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxLineGapTrack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minLineLenTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minLineLenTrack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTresholdTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTresholdTrack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRasterCal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMarkerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCameraImg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVideo)).BeginInit();
            this.groupControlVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCamera)).BeginInit();
            this.groupControlCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPositionZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInvertY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInvertX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditXYReplace.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // markersLog
            // 
            resources.ApplyResources(this.markersLog, "markersLog");
            this.markersLog.Name = "markersLog";
            this.markersLog.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.markersLog.Properties.Appearance.Options.UseFont = true;
            // 
            // icImagingControl
            // 
            this.icImagingControl.BackColor = System.Drawing.Color.Red;
            this.icImagingControl.ImageAvailableExecutionMode = BRARERIX.Imaging.EventExecutionMode.MultiThreaded;
            this.icImagingControl.LiveDisplayPosition = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.icImagingControl, "icImagingControl");
            this.icImagingControl.Name = "icImagingControl";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.maxLineGap);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.maxLineGapTrack);
            this.groupControl1.Controls.Add(this.minLineLen);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.minLineLenTrack);
            this.groupControl1.Controls.Add(this.lineTreshold);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.lineTresholdTrack);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // maxLineGap
            // 
            resources.ApplyResources(this.maxLineGap, "maxLineGap");
            this.maxLineGap.Name = "maxLineGap";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // maxLineGapTrack
            // 
            resources.ApplyResources(this.maxLineGapTrack, "maxLineGapTrack");
            this.maxLineGapTrack.Name = "maxLineGapTrack";
            this.maxLineGapTrack.Properties.Maximum = 200;
            this.maxLineGapTrack.Properties.Minimum = 1;
            this.maxLineGapTrack.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.maxLineGapTrack.Value = 30;
            this.maxLineGapTrack.EditValueChanged += new System.EventHandler(this.maxLineGapTrack_EditValueChanged);
            // 
            // minLineLen
            // 
            resources.ApplyResources(this.minLineLen, "minLineLen");
            this.minLineLen.Name = "minLineLen";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // minLineLenTrack
            // 
            resources.ApplyResources(this.minLineLenTrack, "minLineLenTrack");
            this.minLineLenTrack.Name = "minLineLenTrack";
            this.minLineLenTrack.Properties.Maximum = 200;
            this.minLineLenTrack.Properties.Minimum = 1;
            this.minLineLenTrack.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.minLineLenTrack.Value = 50;
            this.minLineLenTrack.EditValueChanged += new System.EventHandler(this.minLineLenTrack_EditValueChanged);
            // 
            // lineTreshold
            // 
            resources.ApplyResources(this.lineTreshold, "lineTreshold");
            this.lineTreshold.Name = "lineTreshold";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lineTresholdTrack
            // 
            resources.ApplyResources(this.lineTresholdTrack, "lineTresholdTrack");
            this.lineTresholdTrack.Name = "lineTresholdTrack";
            this.lineTresholdTrack.Properties.Maximum = 200;
            this.lineTresholdTrack.Properties.Minimum = 1;
            this.lineTresholdTrack.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.lineTresholdTrack.Value = 60;
            this.lineTresholdTrack.EditValueChanged += new System.EventHandler(this.lineTresholdTrack_EditValueChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.simpleButtonStopCalibration);
            this.groupControl2.Controls.Add(this.simpleButtonCalibrate);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.textEditRasterCal);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.markersLog);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // simpleButtonStopCalibration
            // 
            resources.ApplyResources(this.simpleButtonStopCalibration, "simpleButtonStopCalibration");
            this.simpleButtonStopCalibration.Name = "simpleButtonStopCalibration";
            this.simpleButtonStopCalibration.Click += new System.EventHandler(this.simpleButtonStopCalibration_Click);
            // 
            // simpleButtonCalibrate
            // 
            resources.ApplyResources(this.simpleButtonCalibrate, "simpleButtonCalibrate");
            this.simpleButtonCalibrate.Name = "simpleButtonCalibrate";
            this.simpleButtonCalibrate.Click += new System.EventHandler(this.simpleButtonCalibrate_Click);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // textEditRasterCal
            // 
            resources.ApplyResources(this.textEditRasterCal, "textEditRasterCal");
            this.textEditRasterCal.Name = "textEditRasterCal";
            this.textEditRasterCal.Properties.Mask.EditMask = resources.GetString("textEditRasterCal.Properties.Mask.EditMask");
            this.textEditRasterCal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditRasterCal.Properties.Mask.MaskType")));
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.labelControlRadiusMM);
            this.groupControl3.Controls.Add(this.spinEditRadius);
            this.groupControl3.Controls.Add(this.labelControlRadius);
            this.groupControl3.Controls.Add(this.radioGroupMarkerType);
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Name = "groupControl3";
            // 
            // labelControlRadiusMM
            // 
            resources.ApplyResources(this.labelControlRadiusMM, "labelControlRadiusMM");
            this.labelControlRadiusMM.Name = "labelControlRadiusMM";
            // 
            // spinEditRadius
            // 
            resources.ApplyResources(this.spinEditRadius, "spinEditRadius");
            this.spinEditRadius.Name = "spinEditRadius";
            this.spinEditRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRadius.EditValueChanged += new System.EventHandler(this.spinEditRadius_EditValueChanged);
            // 
            // labelControlRadius
            // 
            resources.ApplyResources(this.labelControlRadius, "labelControlRadius");
            this.labelControlRadius.Name = "labelControlRadius";
            // 
            // radioGroupMarkerType
            // 
            resources.ApplyResources(this.radioGroupMarkerType, "radioGroupMarkerType");
            this.radioGroupMarkerType.Name = "radioGroupMarkerType";
            this.radioGroupMarkerType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupMarkerType.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupMarkerType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupMarkerType.Properties.Columns = 2;
            this.radioGroupMarkerType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroupMarkerType.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroupMarkerType.Properties.Items1"))});
            this.radioGroupMarkerType.SelectedIndexChanged += new System.EventHandler(this.radioGroupMarkerType_SelectedIndexChanged);
            // 
            // simpleButtonGetMarker
            // 
            resources.ApplyResources(this.simpleButtonGetMarker, "simpleButtonGetMarker");
            this.simpleButtonGetMarker.Name = "simpleButtonGetMarker";
            this.simpleButtonGetMarker.Click += new System.EventHandler(this.simpleButtonGetMarker_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.simpleButtonStopMarkerChoose);
            this.groupControl4.Controls.Add(this.selectedInfo);
            this.groupControl4.Controls.Add(this.labelControlSelectedMarker);
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.simpleButtonStartMarkerChoose);
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Name = "groupControl4";
            // 
            // simpleButtonStopMarkerChoose
            // 
            resources.ApplyResources(this.simpleButtonStopMarkerChoose, "simpleButtonStopMarkerChoose");
            this.simpleButtonStopMarkerChoose.Name = "simpleButtonStopMarkerChoose";
            this.simpleButtonStopMarkerChoose.Click += new System.EventHandler(this.simpleButtonStopMarkerChoose_Click);
            // 
            // selectedInfo
            // 
            resources.ApplyResources(this.selectedInfo, "selectedInfo");
            this.selectedInfo.Name = "selectedInfo";
            // 
            // labelControlSelectedMarker
            // 
            resources.ApplyResources(this.labelControlSelectedMarker, "labelControlSelectedMarker");
            this.labelControlSelectedMarker.Name = "labelControlSelectedMarker";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // simpleButtonStartMarkerChoose
            // 
            resources.ApplyResources(this.simpleButtonStartMarkerChoose, "simpleButtonStartMarkerChoose");
            this.simpleButtonStartMarkerChoose.Name = "simpleButtonStartMarkerChoose";
            this.simpleButtonStartMarkerChoose.Click += new System.EventHandler(this.simpleButtonStartMarkerChoose_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pictureBoxCameraImg
            // 
            resources.ApplyResources(this.pictureBoxCameraImg, "pictureBoxCameraImg");
            this.pictureBoxCameraImg.Name = "pictureBoxCameraImg";
            // 
            // simpleButtonVideoSettings
            // 
            resources.ApplyResources(this.simpleButtonVideoSettings, "simpleButtonVideoSettings");
            this.simpleButtonVideoSettings.Name = "simpleButtonVideoSettings";
            this.simpleButtonVideoSettings.Click += new System.EventHandler(this.simpleButtonVideoSettings_Click);
            // 
            // groupControlVideo
            // 
            this.groupControlVideo.Controls.Add(this.simpleButtonGetMarker);
            this.groupControlVideo.Controls.Add(this.pictureBoxCameraImg);
            this.groupControlVideo.Controls.Add(this.simpleButtonVideoSettings);
            this.groupControlVideo.Controls.Add(this.icImagingControl);
            resources.ApplyResources(this.groupControlVideo, "groupControlVideo");
            this.groupControlVideo.Name = "groupControlVideo";
            // 
            // groupControlCamera
            // 
            this.groupControlCamera.Controls.Add(this.labelControlInvert);
            this.groupControlCamera.Controls.Add(this.labelControl8);
            this.groupControlCamera.Controls.Add(this.spinEditPositionZ);
            this.groupControlCamera.Controls.Add(this.labelControlPositionZ);
            this.groupControlCamera.Controls.Add(this.checkEditInvertY);
            this.groupControlCamera.Controls.Add(this.checkEditInvertX);
            this.groupControlCamera.Controls.Add(this.labelControlYMM);
            this.groupControlCamera.Controls.Add(this.labelControlXMM);
            this.groupControlCamera.Controls.Add(this.spinEditOffsetY);
            this.groupControlCamera.Controls.Add(this.labelControlOffsetY);
            this.groupControlCamera.Controls.Add(this.spinEditOffsetX);
            this.groupControlCamera.Controls.Add(this.labelControlOffsetX);
            this.groupControlCamera.Controls.Add(this.checkEditXYReplace);
            resources.ApplyResources(this.groupControlCamera, "groupControlCamera");
            this.groupControlCamera.Name = "groupControlCamera";
            // 
            // labelControlInvert
            // 
            resources.ApplyResources(this.labelControlInvert, "labelControlInvert");
            this.labelControlInvert.Name = "labelControlInvert";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // spinEditPositionZ
            // 
            resources.ApplyResources(this.spinEditPositionZ, "spinEditPositionZ");
            this.spinEditPositionZ.Name = "spinEditPositionZ";
            this.spinEditPositionZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditPositionZ.EditValueChanged += new System.EventHandler(this.spinEditPositionZ_EditValueChanged);
            // 
            // labelControlPositionZ
            // 
            resources.ApplyResources(this.labelControlPositionZ, "labelControlPositionZ");
            this.labelControlPositionZ.Name = "labelControlPositionZ";
            // 
            // checkEditInvertY
            // 
            resources.ApplyResources(this.checkEditInvertY, "checkEditInvertY");
            this.checkEditInvertY.Name = "checkEditInvertY";
            this.checkEditInvertY.Properties.Caption = resources.GetString("checkEditInvertY.Properties.Caption");
            this.checkEditInvertY.CheckedChanged += new System.EventHandler(this.checkEditInvertY_CheckedChanged);
            // 
            // checkEditInvertX
            // 
            resources.ApplyResources(this.checkEditInvertX, "checkEditInvertX");
            this.checkEditInvertX.Name = "checkEditInvertX";
            this.checkEditInvertX.Properties.Caption = resources.GetString("checkEditInvertX.Properties.Caption");
            this.checkEditInvertX.CheckedChanged += new System.EventHandler(this.checkEditInvertX_CheckedChanged);
            // 
            // labelControlYMM
            // 
            resources.ApplyResources(this.labelControlYMM, "labelControlYMM");
            this.labelControlYMM.Name = "labelControlYMM";
            // 
            // labelControlXMM
            // 
            resources.ApplyResources(this.labelControlXMM, "labelControlXMM");
            this.labelControlXMM.Name = "labelControlXMM";
            // 
            // spinEditOffsetY
            // 
            resources.ApplyResources(this.spinEditOffsetY, "spinEditOffsetY");
            this.spinEditOffsetY.Name = "spinEditOffsetY";
            this.spinEditOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditOffsetY.EditValueChanged += new System.EventHandler(this.spinEditOffsetY_EditValueChanged);
            // 
            // labelControlOffsetY
            // 
            resources.ApplyResources(this.labelControlOffsetY, "labelControlOffsetY");
            this.labelControlOffsetY.Name = "labelControlOffsetY";
            // 
            // spinEditOffsetX
            // 
            resources.ApplyResources(this.spinEditOffsetX, "spinEditOffsetX");
            this.spinEditOffsetX.Name = "spinEditOffsetX";
            this.spinEditOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditOffsetX.EditValueChanged += new System.EventHandler(this.spinEditOffsetX_EditValueChanged);
            // 
            // labelControlOffsetX
            // 
            resources.ApplyResources(this.labelControlOffsetX, "labelControlOffsetX");
            this.labelControlOffsetX.Name = "labelControlOffsetX";
            // 
            // checkEditXYReplace
            // 
            resources.ApplyResources(this.checkEditXYReplace, "checkEditXYReplace");
            this.checkEditXYReplace.Name = "checkEditXYReplace";
            this.checkEditXYReplace.Properties.Caption = resources.GetString("checkEditXYReplace.Properties.Caption");
            this.checkEditXYReplace.CheckedChanged += new System.EventHandler(this.checkEditXYReplace_CheckedChanged);
            // 
            // CalibrationCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlCamera);
            this.Controls.Add(this.groupControlVideo);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "CalibrationCtrl";
            this.Load += new System.EventHandler(this.CalibrationCtrl_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CalibrationCtrl_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.markersLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icImagingControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxLineGapTrack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxLineGapTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minLineLenTrack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minLineLenTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTresholdTrack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineTresholdTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRasterCal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMarkerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCameraImg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVideo)).EndInit();
            this.groupControlVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCamera)).EndInit();
            this.groupControlCamera.ResumeLayout(false);
            this.groupControlCamera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPositionZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInvertY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditInvertX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditXYReplace.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.MemoEdit markersLog;
        private BRARERIX.Imaging.ICImagingControl icImagingControl;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TrackBarControl maxLineGapTrack;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TrackBarControl minLineLenTrack;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TrackBarControl lineTresholdTrack;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStopCalibration;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCalibrate;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditRasterCal;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.RadioGroup radioGroupMarkerType;
        private DevExpress.XtraEditors.LabelControl selectedInfo;
        private DevExpress.XtraEditors.LabelControl labelControlSelectedMarker;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStartMarkerChoose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStopMarkerChoose;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonVideoSettings;
        private DevExpress.XtraEditors.PictureEdit pictureBoxCameraImg;
        private DevExpress.XtraEditors.GroupControl groupControlVideo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetMarker;
        private DevExpress.XtraEditors.GroupControl groupControlCamera;
        private DevExpress.XtraEditors.LabelControl labelControlYMM;
        private DevExpress.XtraEditors.LabelControl labelControlXMM;
        private DevExpress.XtraEditors.SpinEdit spinEditOffsetY;
        private DevExpress.XtraEditors.LabelControl labelControlOffsetY;
        private DevExpress.XtraEditors.SpinEdit spinEditOffsetX;
        private DevExpress.XtraEditors.LabelControl labelControlOffsetX;
        private DevExpress.XtraEditors.CheckEdit checkEditXYReplace;
        private DevExpress.XtraEditors.CheckEdit checkEditInvertY;
        private DevExpress.XtraEditors.CheckEdit checkEditInvertX;
        private DevExpress.XtraEditors.LabelControl labelControlRadiusMM;
        private DevExpress.XtraEditors.SpinEdit spinEditRadius;
        private DevExpress.XtraEditors.LabelControl labelControlRadius;
        private DevExpress.XtraEditors.LabelControl labelControlInvert;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SpinEdit spinEditPositionZ;
        private DevExpress.XtraEditors.LabelControl labelControlPositionZ;
        private DevExpress.XtraEditors.LabelControl maxLineGap;
        private DevExpress.XtraEditors.LabelControl minLineLen;
        private DevExpress.XtraEditors.LabelControl lineTreshold;
    }
}
