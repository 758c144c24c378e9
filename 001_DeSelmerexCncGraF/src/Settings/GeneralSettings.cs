/*
 * Holds the program's stored configuration as one object graph: a root object that owns one
 * instance of each settings sub-object plus a few scalar flags, numbers and strings, each behind a
 * public read/write property that an XML serializer can write out and read back. Every
 * reference-typed field has an initializer, so a newly constructed instance is complete, with no
 * null members, before any stored value is applied. The constructor then links two of those
 * sub-objects by writing the Editor's axis lengths into the SMC axes. The class also carries a
 * default docking layout document in two forms: a constant that is never written out, and the
 * starting value of a serialized string property. A list of last-used file entries is written as
 * repeated elements.
 */
using System;
using System.Collections;

namespace De.Selmerex.CncGraF.Settings
{
    /// <summary>
    /// Root settings type. An XML serializer creates it through the public parameterless
    /// constructor below and only then applies stored values, so a property whose element is absent
    /// from a stored file keeps the default set by its field initializer or by the constructor.
    /// Each property name becomes the element name in the stored file. Renaming a property, odd
    /// spellings such as "Postion" included, means values stored under the old name are no longer
    /// read back.
    /// </summary>
    [Serializable]
    public class GeneralSettings
    {
        /// <summary>
        /// Layout for docking
        /// </summary>
        public const string C_SandDockLayout  = @"<?xml version=""1.0"" encoding=""utf-16""?>
<Layout>
  <Window Guid=""7a449960-651e-413e-b6e1-f5d2e73283fa"" LastFocused=""128491734072812500"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""556, 527"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""073d62b1-3cdc-47a0-9380-32c6ff0786a2"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""3acca77a-6872-4d7f-b1ad-2f183586f8d7"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""3acca77a-6872-4d7f-b1ad-2f183586f8d7"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""2a70ab8e-1f17-4d30-8e91-e2205a4d30f0"" LastFocused=""128482333859843750"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""672, 249"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""093d22c6-2e76-410a-810b-77e7cceac847"" DockedWorkingSize=""381, 638"" DockedWindowGroupGuid=""21de7fa1-ae73-45b8-b388-2dfec27a95a1"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""381, 638"" FloatingWindowGroupGuid=""21de7fa1-ae73-45b8-b388-2dfec27a95a1"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""9d552113-924e-4719-b16c-f258a8166a12"" LastFocused=""128491968191406250"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""221, 296"" FloatingSize=""348, 460"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""913b1b2d-70c2-4a67-a794-e1773a478c99"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""715bf562-25cd-4a44-af51-6ee353986778"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""715bf562-25cd-4a44-af51-6ee353986778"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""1c80caa2-fb88-40be-863b-4155ff176a34"" LastFocused=""128491968145312500"" DockedSize=""103"" PopupSize=""0"" FloatingLocation=""-1, -1"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Left"" LastFloatingWindowGuid=""00000000-0000-0000-0000-000000000000"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""30deb25f-ef33-4b47-bdbe-53520091c48b"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""19ff3bae-3ad7-4326-9183-7ccbe88f7ae0"" LastFocused=""128491968459531250"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""647, 490"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""84ef8cc4-6ef6-46a4-a02f-a9c8260cf5c6"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""c5a79ad9-bd14-4623-88f9-6b2392e2ad81"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""c5a79ad9-bd14-4623-88f9-6b2392e2ad81"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""008b5741-e073-4519-87b1-66391f6a18b8"" LastFocused=""128491969403593750"" DockedSize=""83"" PopupSize=""0"" FloatingLocation=""2098, 266"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Bottom"" LastFloatingWindowGuid=""0ff83c66-c1ef-401d-b487-d4f201cd69c9"" DockedWorkingSize=""648, 124"" DockedWindowGroupGuid=""94e8c793-ea5e-42b1-8f67-c24e6f3c3429"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""648, 124"" FloatingWindowGroupGuid=""94e8c793-ea5e-42b1-8f67-c24e6f3c3429"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""d519dd1a-fb70-437d-ba45-03fa51edf1ba"" LastFocused=""128490147244375000"" DockedSize=""103"" PopupSize=""0"" FloatingLocation=""297, 259"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Left"" LastFloatingWindowGuid=""29edeee7-01c6-48e0-85b9-14544bf85e69"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""2d6208d5-c778-4910-ab71-8e80a1fbe0ce"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""2d6208d5-c778-4910-ab71-8e80a1fbe0ce"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Container Dock=""4"" ContentSize=""383"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""c5a79ad9-bd14-4623-88f9-6b2392e2ad81"" Collapsed=""1"" SelectedControl=""19ff3bae-3ad7-4326-9183-7ccbe88f7ae0"">
        <Controls>
          <Control Guid=""19ff3bae-3ad7-4326-9183-7ccbe88f7ae0"" />
        </Controls>
      </ControlLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""3"" ContentSize=""103"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""30deb25f-ef33-4b47-bdbe-53520091c48b"" Collapsed=""1"" SelectedControl=""1c80caa2-fb88-40be-863b-4155ff176a34"">
        <Controls>
          <Control Guid=""1c80caa2-fb88-40be-863b-4155ff176a34"" />
        </Controls>
      </ControlLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""3"" ContentSize=""103"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
        <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""2d6208d5-c778-4910-ab71-8e80a1fbe0ce"" Collapsed=""1"" SelectedControl=""d519dd1a-fb70-437d-ba45-03fa51edf1ba"">
          <Controls>
            <Control Guid=""d519dd1a-fb70-437d-ba45-03fa51edf1ba"" />
          </Controls>
        </ControlLayoutSystem>
      </SplitLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""4"" ContentSize=""383"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
        <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""715bf562-25cd-4a44-af51-6ee353986778"" Collapsed=""1"" SelectedControl=""9d552113-924e-4719-b16c-f258a8166a12"">
          <Controls>
            <Control Guid=""9d552113-924e-4719-b16c-f258a8166a12"" />
          </Controls>
        </ControlLayoutSystem>
      </SplitLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""4"" ContentSize=""383"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
        <ControlLayoutSystem WorkingSize=""381, 638"" Guid=""21de7fa1-ae73-45b8-b388-2dfec27a95a1"" Collapsed=""1"" SelectedControl=""2a70ab8e-1f17-4d30-8e91-e2205a4d30f0"">
          <Controls>
            <Control Guid=""2a70ab8e-1f17-4d30-8e91-e2205a4d30f0"" />
          </Controls>
        </ControlLayoutSystem>
      </SplitLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""4"" ContentSize=""383"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
        <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""3acca77a-6872-4d7f-b1ad-2f183586f8d7"" Collapsed=""1"" SelectedControl=""7a449960-651e-413e-b6e1-f5d2e73283fa"">
          <Controls>
            <Control Guid=""7a449960-651e-413e-b6e1-f5d2e73283fa"" />
          </Controls>
        </ControlLayoutSystem>
      </SplitLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""2"" ContentSize=""83"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""1"">
      <ControlLayoutSystem WorkingSize=""648, 124"" Guid=""94e8c793-ea5e-42b1-8f67-c24e6f3c3429"" Collapsed=""1"" SelectedControl=""008b5741-e073-4519-87b1-66391f6a18b8"">
        <Controls>
          <Control Guid=""008b5741-e073-4519-87b1-66391f6a18b8"" />
        </Controls>
      </ControlLayoutSystem>
    </SplitLayoutSystem>
  </Container>
</Layout>";

        /// <summary>
        /// Backing fields declared without initializers take the language defaults. On a new
        /// instance the four bools are false, myGroup and mySelectedTabControl are 0, and
        /// myScanLift is 0f.
        /// </summary>
        private bool myDecimalAlwaysPoint;
        private bool myMeasureCalculateInvert;
        private bool myNotPUafterPause;
        /// <summary>
        /// Starts at 0, which is C_DrawingGroup, so a new instance and a file without a Group
        /// element both select that group.
        /// </summary>
        int myGroup;        
        /// <summary>
        /// A float, so the stored text is read back as a single-precision number, and values with
        /// more digits than float holds are rounded on load.
        /// </summary>
        float myScanLift;        
        private bool myHeightCorrection;        
        int mySelectedTabControl;

        /// <summary>
        /// Field initializers run before this body whatever their textual position in the class, so
        /// SMC and Editor already hold fresh objects here and the four assignments cannot meet a
        /// null.
        /// </summary>
        public GeneralSettings()
        {
            // Inside this class the simple name Editor resolves to the Editor property, not to the
            // De.Selmerex.Editor namespace, because member lookup finds the property first. This
            // line therefore reads the axis lengths from the EditorSettings instance this object
            // owns.
            SMC.AxisX.AxisLength = Editor.AxisLength.X;
            SMC.AxisY.AxisLength = Editor.AxisLength.Y;
            SMC.AxisZ.AxisLength = Editor.AxisLength.Z;
            // One statement per axis maps X to AxisX, Y to AxisY, Z to AxisZ and A to AxisA. These
            // run once per instance. The SMC and Editor setters do not repeat them, so assigning a
            // different SMCSettings or EditorSettings later leaves the two axis sets as those
            // objects carry them.
            SMC.AxisA.AxisLength = Editor.AxisLength.A;
        }

        /// <summary>
        /// Created eagerly like every sub-object here, so AutoFileLoadSettings returns an instance
        /// on a new object without any lazy creation in the getter.
        /// </summary>
        private De.Selmerex.Autoload.AutoFileLoadSettings myAutoFileLoadSettings = new De.Selmerex.Autoload.AutoFileLoadSettings();

        /// <summary>
        /// Gets or Sets the settings of the Autoload Manager
        /// </summary>
        public De.Selmerex.Autoload.AutoFileLoadSettings AutoFileLoadSettings
        {
            // Returns the held reference itself, so changes made through the returned object are
            // changes to this settings object. The same holds for every object-typed getter in
            // this class.
            get { return myAutoFileLoadSettings; }
            // Stores the given reference as is. Code that kept the previous instance from the
            // getter keeps working on an object this class no longer holds. The same holds for
            // every object-typed setter here.
            set { myAutoFileLoadSettings = value; }
        }


        /// <summary>
        /// Starting text for SoftVersion. The setter repeats the same literal, so the two must be
        /// changed together or the value would differ between a new instance and one that has gone
        /// through the setter.
        /// </summary>
        string mySoftVersion = "V3.06 Build 111118";
        /// <summary>
        /// Version of Software
        /// </summary>
        public string SoftVersion
        {
            // Returns whichever of the two identical literals was stored last, so the result does
            // not depend on what a caller or a stored file passed in.
            get { return mySoftVersion; }
            // Discards the incoming value and stores the fixed literal again. A stored file
            // holding other version text is accepted on load, yet after loading the property still
            // reports the text compiled into this class.
            set { mySoftVersion = "V3.06 Build 111118"; }
        }


        /// <summary>
        /// Settings for the videos and images
        /// </summary>
        VideoSettings myVideo = new VideoSettings();

        /// <summary>
        /// Exposes the video and image sub-settings created by the field initializer above.
        /// </summary>
        public VideoSettings Video
        {
            get { return myVideo; }
            set { myVideo = value; }
        }

        /// <summary>
        /// Poti settings start as a default-constructed PotiSettings and are replaced wholesale
        /// when a stored copy is assigned through the setter.
        /// </summary>
        PotiSettings myPotiSettings = new PotiSettings();
        /// <summary>
        /// Poti Settings 
        /// </summary>
        public PotiSettings Poti
        {
            get { return myPotiSettings; }
            set { myPotiSettings = value; }
        }

        /// <summary>
        /// Independent instance for the moves that follow leaving the reference switch. It is not
        /// shared with ReferenceSettings or ReferenceSMCSettings, which each have their own object.
        /// </summary>
        MoveFromReferenceSwitchSettings myMoveFromReferenceSwitchSettings = new MoveFromReferenceSwitchSettings();
        /// <summary>
        /// Special move-settings after movement from reference switch 
        /// </summary>
        public MoveFromReferenceSwitchSettings MoveFromReferenceSwitch
        {
            get { return myMoveFromReferenceSwitchSettings; }
            set { myMoveFromReferenceSwitchSettings = value; }
        }

        /// <summary>
        /// Corner behaviour during a job run lives in its own object, so changing it does not touch
        /// the Options or Job sub-settings.
        /// </summary>
        RoundedCornerSettings myRoundedCorner = new RoundedCornerSettings();
        /// <summary>
        /// Special move-settings for corners during job run
        /// </summary>
        public RoundedCornerSettings RoundedCorner
        {
            get { return myRoundedCorner; }
            set { myRoundedCorner = value; }
        } 

        /// <summary>
        /// The measuring sub-settings object. MeasureCalculateInvert further down is a separate
        /// root-level flag, not a member of this object.
        /// </summary>
        MeasureSettings myMeasureSettings = new MeasureSettings();
        /// <summary>
        /// Measuring settings for materialX, materialY, diameter and measure in diagonal distance  (example... diameter is x*x+y*y)
        /// </summary>
        public MeasureSettings Measure
        {
            get { return myMeasureSettings; }
            set { myMeasureSettings = value; }
        }

        /// <summary>
        /// Settings types from the polygon-route dialog namespace are owned by this root object, so
        /// they are stored and loaded together with everything else here.
        /// </summary>
        De.Selmerex.PolygonRoute.Dialogs.ThreadListSettings myThreadListSettings = new De.Selmerex.PolygonRoute.Dialogs.ThreadListSettings();
        /// <summary>
        /// Settings for Thread-List
        /// </summary>
        public De.Selmerex.PolygonRoute.Dialogs.ThreadListSettings ThreadList
        {
            get { return myThreadListSettings; }
            set { myThreadListSettings = value; }
        }

        /// <summary>
        /// Thread editing settings, a different type from the ThreadListSettings above, each with
        /// its own instance.
        /// </summary>
        De.Selmerex.PolygonRoute.Dialogs.ThreadSettings myThreadSettings = new De.Selmerex.PolygonRoute.Dialogs.ThreadSettings();
        /// <summary>
        /// Settings for thread editing
        /// </summary>
        public De.Selmerex.PolygonRoute.Dialogs.ThreadSettings Thread
        {
            get { return myThreadSettings; }
            set { myThreadSettings = value; }
        }

        /// <summary>
        /// TeachIn settings object, created empty, later replaced or filled by whoever edits or
        /// loads it.
        /// </summary>
        TeachInSettings myTeachInSettings = new TeachInSettings();
        /// <summary>
        /// Settings for teached positions (tool2.pos, tool3.pos, tool3.pos, endmill1.pos, endmill2.pos, endmill3.pos)
        /// </summary>
        public TeachInSettings TeachIn
        {
            get { return myTeachInSettings; }
            set { myTeachInSettings = value; }
        }

        /// <summary>
        /// Motor-level settings start as a default-constructed MotorLevelSettings.
        /// </summary>
        MotorLevelSettings myMotorLevelSettings = new MotorLevelSettings();
        /// <summary>
        /// Settings for motor-level 
        /// </summary>
        public MotorLevelSettings MotorLevel
        {
            get { return myMotorLevelSettings; }
            set { myMotorLevelSettings = value; }
        }

        /// <summary>
        /// First of three AdjustToolStripSettings fields of the same type. Each gets its own
        /// instance, so the 2D, 3D and general toolbars keep separate values and editing one never
        /// changes another.
        /// </summary>
        De.Selmerex.AdjustToolStrip.AdjustToolStripSettings myAdjustToolStrip2DSettings = new De.Selmerex.AdjustToolStrip.AdjustToolStripSettings();
        /// <summary>
        /// Settings for tool for click buttons like zoomIn, zoomOut, viewX,.. settings are used for 2D window
        /// </summary>
        public De.Selmerex.AdjustToolStrip.AdjustToolStripSettings AdjustToolStrip2DSettings
        {
            get { return myAdjustToolStrip2DSettings; }
            set { myAdjustToolStrip2DSettings = value; }
        }

        /// <summary>
        /// Separate instance for the 3D window, even though its type and initial state match the 2D
        /// one.
        /// </summary>
        De.Selmerex.AdjustToolStrip.AdjustToolStripSettings myAdjustToolStrip3DSettings = new De.Selmerex.AdjustToolStrip.AdjustToolStripSettings();
        /// <summary>
        /// Settings for tool for click buttons like zoomIn, zoomOut, viewX,.. settings are used for 3D window
        /// </summary>
        public De.Selmerex.AdjustToolStrip.AdjustToolStripSettings AdjustToolStrip3DSettings
        {
            get { return myAdjustToolStrip3DSettings; }
            set { myAdjustToolStrip3DSettings = value; }
        }

        /// <summary>
        /// Third independent AdjustToolStripSettings instance, stored under the AdjustToolStrip
        /// element name.
        /// </summary>
        De.Selmerex.AdjustToolStrip.AdjustToolStripSettings myAdjustToolStripSettings = new De.Selmerex.AdjustToolStrip.AdjustToolStripSettings();
        /// <summary>
        /// Settings for tool for click buttons like zoomIn, zoomOut, viewX,..
        /// </summary>
        public De.Selmerex.AdjustToolStrip.AdjustToolStripSettings AdjustToolStrip
        {
            get { return myAdjustToolStripSettings; }
            set { myAdjustToolStripSettings = value; }
        }





        /// <summary>
        /// First of seven TableWidthSettings fields. All share one type and so one XML shape, but
        /// each is a separate instance stored under its own property name, so column widths of one
        /// table never leak into another.
        /// </summary>
        TableWidthSettings myTableJobWidthSettings = new TableWidthSettings();
        /// <summary>
        /// Collum-Width for Timetable for jobs
        /// </summary>
        public TableWidthSettings WidthForJobTable
        {
            get { return myTableJobWidthSettings; }
            set { myTableJobWidthSettings = value; }
        }

        /// <summary>
        /// Column widths for the material Z table, independent of the job table widths.
        /// </summary>
        TableWidthSettings myTableMaterialZWidthSettings = new TableWidthSettings();
        /// <summary>
        /// Collum-Width for Timetable for materialZ
        /// </summary>
        public TableWidthSettings WidthForMaterialZTable
        {
            get { return myTableMaterialZWidthSettings; }
            set { myTableMaterialZWidthSettings = value; }
        }

        /// <summary>
        /// Column widths for the macro table.
        /// </summary>
        TableWidthSettings myTableMacroWidthSettings = new TableWidthSettings();
        /// <summary>
        /// Collum-Width for Timetable for macros
        /// </summary>
        public TableWidthSettings WidthForMacrosTable
        {
            get { return myTableMacroWidthSettings; }
            set { myTableMacroWidthSettings = value; }
        }

        /// <summary>
        /// Column widths for the tools table.
        /// </summary>
        TableWidthSettings myTableToolsWidthSettings = new TableWidthSettings();
        /// <summary>
        /// Collum-Width for Timetable for tools
        /// </summary>
        public TableWidthSettings WidthForToolsTable
        {
            get { return myTableToolsWidthSettings; }
            set { myTableToolsWidthSettings = value; }
        }

        /// <summary>
        /// Column widths used by the zero-point table.
        /// </summary>
        TableWidthSettings myTableZeroWidthSettings = new TableWidthSettings();
        /// <summary>
        /// Collum-Width for Timetable for zero-points (setting for Centre-Edge-Dialog)
        /// </summary>
        public TableWidthSettings WidthForZeroPostionTable
        {
            // The property name, spelling included, is the stored element name. Correcting
            // "Postion" here or in the two park and measure properties below would stop stored
            // widths from loading into these properties.
            get { return myTableZeroWidthSettings; }
            set { myTableZeroWidthSettings = value; }
        }

        /// <summary>
        /// Column widths for the park-position table.
        /// </summary>
        TableWidthSettings myTableParkWidthSettings = new TableWidthSettings();
        /// <summary>
        /// Collum-Width for Timetable for park-positions
        /// </summary>
        public TableWidthSettings WidthForParkPostionTable
        {
            get { return myTableParkWidthSettings; }
            set { myTableParkWidthSettings = value; }
        }

        /// <summary>
        /// Column widths for the measure-position table, the last of the seven width objects.
        /// </summary>
        TableWidthSettings myTableMeasureWidthSettings = new TableWidthSettings();
        /// <summary>
        /// Collum-Width for Timetable for measure-points (positions of measure-device)
        /// </summary>
        public TableWidthSettings WidthForMeasurePostionTable
        {
            get { return myTableMeasureWidthSettings; }
            set { myTableMeasureWidthSettings = value; }
        }

        /// <summary>
        /// Settings for the CNC text editor. This is a different object from the EditorSettings
        /// held by the Editor property, which the constructor reads.
        /// </summary>
        TextEditorSettings myTextEditorSettings = new TextEditorSettings();
        /// <summary>
        /// Settings for cnc-editor
        /// </summary>
        public TextEditorSettings TextEditor
        {
            get { return myTextEditorSettings; }
            set { myTextEditorSettings = value; }
        }

        /// <summary>
        /// View3D settings are held here so loading and saving of 3D views keeps its options with
        /// the rest of the configuration.
        /// </summary>
        View3DSettings myView3DSettings = new View3DSettings();
        /// <summary>
        /// Settings for loading and saving 3D-Views
        /// </summary>
        public View3DSettings View3D
        {
            get { return myView3DSettings; }
            set { myView3DSettings = value; }
        }

        /// <summary>
        /// Global machining options start from a default-constructed OptionsSettings.
        /// </summary>
        OptionsSettings myOptions = new OptionsSettings();
        /// <summary>
        /// Global settings for machining 
        /// </summary>
        public OptionsSettings Options
        {
            get { return myOptions; }
            set { myOptions = value; }
        }

        /// <summary>
        /// Referencing settings, separate from the SMC-specific ReferenceSMCSettings further down.
        /// </summary>
        ReferenceSettings myReference = new ReferenceSettings();
        /// <summary>
        /// Settings for Referencing
        /// </summary>
        public ReferenceSettings Reference
        {
            get { return myReference; }
            set { myReference = value; }
        }

        /// <summary>
        /// Always Point instead of comma
        /// </summary>
        public bool DecimalAlwaysPoint
        {
            // Backed by myDecimalAlwaysPoint, which has no initializer, so the value is false
            // unless set or loaded.
            get { return myDecimalAlwaysPoint; }
            set { myDecimalAlwaysPoint = value; }
        }

        /// <summary>
        /// One of two bools given an explicit true default (with myShowOnlyUseToolList). A new
        /// instance, or a file without an XPStyle element, yields true.
        /// </summary>
        bool myXPStyle = true;
        /// <summary>
        /// Shows Buttons and WindowsForms iwth XP-Style 
        /// </summary>
        public bool XPStyle
        {
            get { return myXPStyle; }
            set { myXPStyle = value; }
        }

        /// <summary>
        /// File type, decimal places and unit settings start as a default-constructed
        /// FileProperties.
        /// </summary>
        FileProperties myFileType = new FileProperties();
        /// <summary>
        /// Settings for Filetype: cnc or plt, Decimalplaces, Unit: Metric or Imperial
        /// </summary>
        public FileProperties FileType
        {
            get { return myFileType; }
            set { myFileType = value; }
        }
     
        /// <summary>
        /// Functionality settings object, created eagerly like all sub-settings here.
        /// </summary>
        FunctionalitySettings myFunctionality = new FunctionalitySettings();
        /// <summary>
        /// Settings for Functionality
        /// </summary>
        public FunctionalitySettings Functionality
        {
            get { return myFunctionality; }
            set { myFunctionality = value; }
        }

        /// <summary>
        /// Starting value for SandDockLayout303, whose text repeats C_SandDockLayout. It lists
        /// seven Window elements and seven Container elements. Each Container's ControlLayoutSystem
        /// Guid equals one Window's DockedWindowGroupGuid, and its SelectedControl and single
        /// Control both equal that Window's Guid. Each Window's DockedSize equals its Container's
        /// ContentSize (383, 103 or 83). Edits must keep these pairings intact.
        /// </summary>
        string mySandDockLayout = @"<?xml version=""1.0"" encoding=""utf-16""?>
<Layout>
  <Window Guid=""7a449960-651e-413e-b6e1-f5d2e73283fa"" LastFocused=""128491734072812500"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""556, 527"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""073d62b1-3cdc-47a0-9380-32c6ff0786a2"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""3acca77a-6872-4d7f-b1ad-2f183586f8d7"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""3acca77a-6872-4d7f-b1ad-2f183586f8d7"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""2a70ab8e-1f17-4d30-8e91-e2205a4d30f0"" LastFocused=""128482333859843750"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""672, 249"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""093d22c6-2e76-410a-810b-77e7cceac847"" DockedWorkingSize=""381, 638"" DockedWindowGroupGuid=""21de7fa1-ae73-45b8-b388-2dfec27a95a1"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""381, 638"" FloatingWindowGroupGuid=""21de7fa1-ae73-45b8-b388-2dfec27a95a1"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""9d552113-924e-4719-b16c-f258a8166a12"" LastFocused=""128491968191406250"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""221, 296"" FloatingSize=""348, 460"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""913b1b2d-70c2-4a67-a794-e1773a478c99"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""715bf562-25cd-4a44-af51-6ee353986778"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""715bf562-25cd-4a44-af51-6ee353986778"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""1c80caa2-fb88-40be-863b-4155ff176a34"" LastFocused=""128491968145312500"" DockedSize=""103"" PopupSize=""0"" FloatingLocation=""-1, -1"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Left"" LastFloatingWindowGuid=""00000000-0000-0000-0000-000000000000"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""30deb25f-ef33-4b47-bdbe-53520091c48b"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""19ff3bae-3ad7-4326-9183-7ccbe88f7ae0"" LastFocused=""128491968459531250"" DockedSize=""383"" PopupSize=""0"" FloatingLocation=""647, 490"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Right"" LastFloatingWindowGuid=""84ef8cc4-6ef6-46a4-a02f-a9c8260cf5c6"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""c5a79ad9-bd14-4623-88f9-6b2392e2ad81"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""c5a79ad9-bd14-4623-88f9-6b2392e2ad81"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""008b5741-e073-4519-87b1-66391f6a18b8"" LastFocused=""128491969403593750"" DockedSize=""83"" PopupSize=""0"" FloatingLocation=""2098, 266"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Bottom"" LastFloatingWindowGuid=""0ff83c66-c1ef-401d-b487-d4f201cd69c9"" DockedWorkingSize=""648, 124"" DockedWindowGroupGuid=""94e8c793-ea5e-42b1-8f67-c24e6f3c3429"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""648, 124"" FloatingWindowGroupGuid=""94e8c793-ea5e-42b1-8f67-c24e6f3c3429"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Window Guid=""d519dd1a-fb70-437d-ba45-03fa51edf1ba"" LastFocused=""128490147244375000"" DockedSize=""103"" PopupSize=""0"" FloatingLocation=""297, 259"" FloatingSize=""250, 400"" LastOpenDockSituation=""Docked"" LastFixedDockSituation=""Docked"" LastFixedDockLocation=""Left"" LastFloatingWindowGuid=""29edeee7-01c6-48e0-85b9-14544bf85e69"" DockedWorkingSize=""250, 400"" DockedWindowGroupGuid=""2d6208d5-c778-4910-ab71-8e80a1fbe0ce"" DockedIndexInWindowGroup=""0"" DockedSplitPath=""0|0"" DocumentWorkingSize=""250, 400"" DocumentWindowGroupGuid=""00000000-0000-0000-0000-000000000000"" DocumentIndexInWindowGroup=""0"" DocumentSplitPath=""0"" FloatingWorkingSize=""250, 400"" FloatingWindowGroupGuid=""2d6208d5-c778-4910-ab71-8e80a1fbe0ce"" FloatingIndexInWindowGroup=""0"" FloatingSplitPath=""0"" />
  <Container Dock=""4"" ContentSize=""383"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""c5a79ad9-bd14-4623-88f9-6b2392e2ad81"" Collapsed=""1"" SelectedControl=""19ff3bae-3ad7-4326-9183-7ccbe88f7ae0"">
        <Controls>
          <Control Guid=""19ff3bae-3ad7-4326-9183-7ccbe88f7ae0"" />
        </Controls>
      </ControlLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""3"" ContentSize=""103"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""30deb25f-ef33-4b47-bdbe-53520091c48b"" Collapsed=""1"" SelectedControl=""1c80caa2-fb88-40be-863b-4155ff176a34"">
        <Controls>
          <Control Guid=""1c80caa2-fb88-40be-863b-4155ff176a34"" />
        </Controls>
      </ControlLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""3"" ContentSize=""103"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
        <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""2d6208d5-c778-4910-ab71-8e80a1fbe0ce"" Collapsed=""1"" SelectedControl=""d519dd1a-fb70-437d-ba45-03fa51edf1ba"">
          <Controls>
            <Control Guid=""d519dd1a-fb70-437d-ba45-03fa51edf1ba"" />
          </Controls>
        </ControlLayoutSystem>
      </SplitLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""4"" ContentSize=""383"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
        <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""715bf562-25cd-4a44-af51-6ee353986778"" Collapsed=""1"" SelectedControl=""9d552113-924e-4719-b16c-f258a8166a12"">
          <Controls>
            <Control Guid=""9d552113-924e-4719-b16c-f258a8166a12"" />
          </Controls>
        </ControlLayoutSystem>
      </SplitLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""4"" ContentSize=""383"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
        <ControlLayoutSystem WorkingSize=""381, 638"" Guid=""21de7fa1-ae73-45b8-b388-2dfec27a95a1"" Collapsed=""1"" SelectedControl=""2a70ab8e-1f17-4d30-8e91-e2205a4d30f0"">
          <Controls>
            <Control Guid=""2a70ab8e-1f17-4d30-8e91-e2205a4d30f0"" />
          </Controls>
        </ControlLayoutSystem>
      </SplitLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""4"" ContentSize=""383"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
      <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""0"">
        <ControlLayoutSystem WorkingSize=""250, 400"" Guid=""3acca77a-6872-4d7f-b1ad-2f183586f8d7"" Collapsed=""1"" SelectedControl=""7a449960-651e-413e-b6e1-f5d2e73283fa"">
          <Controls>
            <Control Guid=""7a449960-651e-413e-b6e1-f5d2e73283fa"" />
          </Controls>
        </ControlLayoutSystem>
      </SplitLayoutSystem>
    </SplitLayoutSystem>
  </Container>
  <Container Dock=""2"" ContentSize=""83"">
    <SplitLayoutSystem WorkingSize=""250, 400"" SplitMode=""1"">
      <ControlLayoutSystem WorkingSize=""648, 124"" Guid=""94e8c793-ea5e-42b1-8f67-c24e6f3c3429"" Collapsed=""1"" SelectedControl=""008b5741-e073-4519-87b1-66391f6a18b8"">
        <Controls>
          <Control Guid=""008b5741-e073-4519-87b1-66391f6a18b8"" />
        </Controls>
      </ControlLayoutSystem>
    </SplitLayoutSystem>
  </Container>
</Layout>";

        /// <summary>
        /// Docking-Layout
        /// </summary>
        public string SandDockLayout303
        {
            // Returns the layout text as stored. Nothing here parses or checks it, so a malformed
            // document only shows up where the string is consumed.
            get { return mySandDockLayout; }
            // Accepts any string. Because it is a plain string property, the serializer stores the
            // whole layout document as escaped text inside one element rather than as nested XML.
            // C_SandDockLayout is a constant and not an instance member, so it is never written
            // out and keeps the built-in text after this property is overwritten.
            set { mySandDockLayout = value; }
        }

        /// <summary>
        /// Height-sensor settings object, independent of the root-level HeightCorrection flag.
        /// </summary>
        HeightSensorSettings myHeightSensor = new HeightSensorSettings();
        /// <summary>
        /// Settings for height-sensor
        /// </summary>
        public HeightSensorSettings HeightSensor
        {
            // Pass-through getter; the HeightSensorSettings instance is shared with any caller
            // holding it.
            get { return myHeightSensor; }
            set { myHeightSensor = value; }
        }  

        /// <summary>
        /// Vector and scan-surface settings. The ScanLift value further down is stored at root
        /// level, not inside this object.
        /// </summary>
        VectorScanSettings myVectorScanSettings = new VectorScanSettings();
        /// <summary>
        /// Settings for vektor and scan-suface-settings
        /// </summary>
        public VectorScanSettings VectorScan
        {
            get { return myVectorScanSettings; }
            set { myVectorScanSettings = value; }
        }

        /// <summary>
        /// Toolbox appearance settings.
        /// </summary>
        ToolboxSettings myToolboxSettings = new ToolboxSettings();
        /// <summary>
        /// Settings for toolbox look
        /// </summary>
        public ToolboxSettings Toolbox
        {
            get { return myToolboxSettings; }
            set { myToolboxSettings = value; }
        }
        
        /// <summary>
        /// Settings for exporting as an NC file start from a default-constructed ExportSettings.
        /// </summary>
        ExportSettings myExportSettings = new ExportSettings();
        /// <summary>
        /// Settings for export as NC-File
        /// </summary>
        public ExportSettings Export
        {
            get { return myExportSettings; }
            set { myExportSettings = value; }
        }

        /// <summary>
        /// Routing settings from the polygon-route dialog namespace, owned here like the thread
        /// settings above.
        /// </summary>
        De.Selmerex.PolygonRoute.Dialogs.RouteSettings myRouteSettings = new De.Selmerex.PolygonRoute.Dialogs.RouteSettings();
        /// <summary>
        /// Settings for routing path in Wizard
        /// </summary>
        public De.Selmerex.PolygonRoute.Dialogs.RouteSettings Route
        {
            get { return myRouteSettings; }
            set { myRouteSettings = value; }
        }

        /// <summary>
        /// Settings for checking a file.
        /// </summary>
        CheckSettings myCheckSettings = new CheckSettings();
        /// <summary>
        /// Settings for checking of file
        /// </summary>
        public CheckSettings Check
        {
            get { return myCheckSettings; }
            set { myCheckSettings = value; }
        }

        /// <summary>
        /// First of two FontSettings instances. Absolute and relative coordinate displays each get
        /// their own object, so a font change for one leaves the other unchanged.
        /// </summary>
        FontSettings myAbsFontSettings = new FontSettings();
        /// <summary>
        /// Settings for font of absolut coordinate values (MaterialX|Y|Z) and (AXIS X|Y|Z)
        /// </summary>
        public FontSettings AbsStatusFont
        {
            get { return myAbsFontSettings; }
            set { myAbsFontSettings = value; }
        }

        /// <summary>
        /// Separate FontSettings for relative coordinate values.
        /// </summary>
        FontSettings myRelFontSettings = new FontSettings();
        /// <summary>
        /// Settings for font of relative coordinate values 
        /// </summary>
        public FontSettings RelStatusFont
        {
            get { return myRelFontSettings; }
            set { myRelFontSettings = value; }
        }

        /// <summary>
        /// Double-axis settings from the SMC4D settings namespace, created eagerly.
        /// </summary>
        De.Selmerex.CncGraF.Settings.SMC4D.DoubleX2Y2Settings myDoubleX2Y2Settings = new De.Selmerex.CncGraF.Settings.SMC4D.DoubleX2Y2Settings();
        /// <summary>
        /// Settings for machining with double axis (x and x2, y and y2)
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.DoubleX2Y2Settings DoubleX2Y2
        {
            get { return myDoubleX2Y2Settings; }
            set { myDoubleX2Y2Settings = value; }
        }

        /// <summary>
        /// First of two NodeSettings fields. Machine and option settings share one type but are
        /// independent instances stored under different element names.
        /// </summary>
        De.Selmerex.CncGraF.Settings.SMC4D.NodeSettings myNodeMachineSettings = new De.Selmerex.CncGraF.Settings.SMC4D.NodeSettings();
        /// <summary>
        /// Settings for Node-Machine (more than 2 nodes per page, outbound cables between nodes)
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.NodeSettings NodeMachineSettings
        {
            get { return myNodeMachineSettings; }
            set { myNodeMachineSettings = value; }
        }

        /// <summary>
        /// Second NodeSettings instance, never the same object as NodeMachineSettings unless a
        /// caller assigns one to both setters.
        /// </summary>
        De.Selmerex.CncGraF.Settings.SMC4D.NodeSettings myNodeOptions = new De.Selmerex.CncGraF.Settings.SMC4D.NodeSettings();
        /// <summary>
        /// Settings for node-options (address-list of nodes for communicating)
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.NodeSettings NodeOptions
        {
            get { return myNodeOptions; }
            set { myNodeOptions = value; }
        }

        /// <summary>
        /// The property below shares its name with its type. The type is always written fully
        /// qualified in this class, so the two names never clash here.
        /// </summary>
        De.Selmerex.CncGraF.Settings.SMC4D.Pins myPins = new De.Selmerex.CncGraF.Settings.SMC4D.Pins();
        /// <summary>
        /// Settings for configuring i/o-pins 
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.Pins Pins
        {
            get { return myPins; }
            set { myPins = value; }
        }

        De.Selmerex.CncGraF.Settings.SMC4D.PasswordSettings myPasswordSettings = new De.Selmerex.CncGraF.Settings.SMC4D.PasswordSettings();
        /// <summary>
        /// Password settings
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.PasswordSettings Password
        {
            get { return myPasswordSettings; }
            set { myPasswordSettings = value; }
        }
        
        /// <summary>
        /// When the Measure teachin function returns the axis offsets it is possible to get positive values when
        /// you have taught wrong edge. Settings this to true the software will invert the offsets. 
        /// </summary>
        public bool MeasureCalculateInvert
        {
            // Backed by myMeasureCalculateInvert, false unless set or loaded.
            get { return myMeasureCalculateInvert; }
            set { myMeasureCalculateInvert = value; }
        }

        /// <summary>
        /// Fahren nach Programm-Pause nicht mit Anfahrposition 
        /// endend da der Bearbeitungsvorgang schon nicht am unbearbeiteten
        /// Material lag.
        /// </summary>
        public bool NotPUafterPause
        {
            // Backed by myNotPUafterPause, which has no initializer and so starts false.
            get { return myNotPUafterPause; }
            set { myNotPUafterPause = value; }
        }

        /// <summary>
        /// Culture name string, starting at "en-GB". Nothing here checks that the name is valid, so
        /// an unknown name stored in a file surfaces only where it is turned into a culture.
        /// </summary>
        string myCultureName = "en-GB";
        /// <summary>
        /// Name of culture (Sprache: English, Deutsch)
        /// </summary>
        public string CultureName
        {
            get { return myCultureName; }
            set { myCultureName = value; }
        }

        /// <summary>
        /// Toolbar location settings object.
        /// </summary>
        LocationSettings myLocationSettings = new LocationSettings();
        /// <summary>
        /// Locations of toolbars (a)larm, (m)essages, (k)ontroller, (dateien), (ablaeufe) 
        /// </summary>
        public LocationSettings Location
        {
            get { return myLocationSettings; }
            set { myLocationSettings = value; }
        }

        /// <summary>
        /// Settings for inserting auxiliary cams and file descriptions.
        /// </summary>
        InsertSettings myInsertSettings = new InsertSettings();
        /// <summary>
        /// Settings for inserting auxiliary cams and file-description 
        /// </summary>
        public InsertSettings Insert
        {
            get { return myInsertSettings; }
            set { myInsertSettings = value; }
        }
        
        /// <summary>
        /// Macro-insertion settings, separate from the macro table column widths held in
        /// WidthForMacrosTable.
        /// </summary>
        MacroSettings myMacro = new MacroSettings();
        /// <summary>
        /// Settings for inserting macro-files
        /// </summary>
        public MacroSettings Macro
        {
            get { return myMacro; }
            set { myMacro = value; }
        }
        
        /// <summary>
        /// Backs StepSize despite its field name. Only the property name is stored, so the stored
        /// element is StepSize. Starts at 5, and no range is enforced, so zero or negative values
        /// are stored as given.
        /// </summary>
        int mySimulationSpeed = 5;
        /// <summary>
        /// Step-Size for manual step
        /// </summary>
        public int StepSize
        {
            get { return mySimulationSpeed; }
            set { mySimulationSpeed = value; }
        }

        /// <summary>
        /// Internal browser settings object.
        /// </summary>
        BrowserSettings myBrowserSettings = new BrowserSettings();
        /// <summary>
        /// Settings for internal Browser
        /// </summary>
        public BrowserSettings Browser
        {
            get { return myBrowserSettings; }
            set { myBrowserSettings = value; }
        }

        /// <summary>
        /// External start-signal settings from the SMC4D settings namespace.
        /// </summary>
        De.Selmerex.CncGraF.Settings.SMC4D.ExternStartSignals myExternStartSignals = new De.Selmerex.CncGraF.Settings.SMC4D.ExternStartSignals();
        /// <summary>
        /// Settings for external cycles start 
        /// (pulse (drill, threads,...) Spindel On/ start Cycle On)
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.ExternStartSignals ExternStartSignals
        {
            get { return myExternStartSignals; }
            set { myExternStartSignals = value; }
        }

        /// <summary>
        /// Settings for measuring Z at job start. This is a different type and a different instance
        /// from the zero-point variant below.
        /// </summary>
        AutomaticallyMeasureZSettings myAutomaticallyMeasureZSettings = new AutomaticallyMeasureZSettings();
        /// <summary>
        /// Settings to perform a measurement of Z in the start of job and back in machined position
        /// </summary>
        public AutomaticallyMeasureZSettings AutomaticallyMeasureZ
        {
            get { return myAutomaticallyMeasureZSettings; }
            set { myAutomaticallyMeasureZSettings = value; }
        }

        /// <summary>
        /// Zero-point Z measuring settings, stored independently of AutomaticallyMeasureZ.
        /// </summary>
        De.Selmerex.CncGraF.Settings.SMC4D.AutomaticallyMeasureZforZeroPointSettings myAutomaticallyMeasureZforZeroPointSettings = new De.Selmerex.CncGraF.Settings.SMC4D.AutomaticallyMeasureZforZeroPointSettings();
        /// <summary>
        /// Settings to perform a measurement of Z in the with the centre-forzen-point routine only
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.AutomaticallyMeasureZforZeroPointSettings AutomaticallyMeasureZforZeroPoint
        {
            get { return myAutomaticallyMeasureZforZeroPointSettings; }
            set { myAutomaticallyMeasureZforZeroPointSettings = value; }
        }

        /// <summary>
        /// Automatic tool change settings object.
        /// </summary>
        De.Selmerex.CncGraF.Settings.SMC4D.AutoToolChangeSettings myAutoToolChangeSettings = new De.Selmerex.CncGraF.Settings.SMC4D.AutoToolChangeSettings();
        /// <summary>
        /// Settings for automatic tool change
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.AutoToolChangeSettings AutoToolChange
        {
            get { return myAutoToolChangeSettings; }
            set { myAutoToolChangeSettings = value; }
        }

        /// <summary>
        /// Manual movement settings. StepSize above is a separate root-level value, not part of
        /// this object.
        /// </summary>
        ManualMoveSettings myManualMoveSettings = new ManualMoveSettings();
        /// <summary>
        /// Settings for manual movement
        /// </summary>
        public ManualMoveSettings ManualMove
        {
            get { return myManualMoveSettings; }
            set { myManualMoveSettings = value; }
        }

        /// <summary>
        /// Base directory settings object.
        /// </summary>
        BaseDirectorySettings myBaseDirectorySettings = new BaseDirectorySettings();
        /// <summary>
        /// Settings for base directories and "remember last use one for each path"
        /// </summary>
        public BaseDirectorySettings BaseDirectory
        {
            get { return myBaseDirectorySettings; }
            set { myBaseDirectorySettings = value; }
        }

        ///<summary>
        ///Auswahl der Schiebelader-Gruppe
        ///</summary>
        ///<remarks>
        ///0 Zeichnung,
        ///1 Bohren
        ///2 Alle
        ///3 Ausgewählt
        /// </remarks>
        public int Group
        {
            // The stored int is compared against C_DrawingGroup through C_SelectedGroup (0 to 3).
            // The setter does no range check, so any int, 7 or -1 for example, is kept and
            // returned as is.
            get { return myGroup; }
            set { myGroup = value; }
        }

        /// <summary>
        /// Holepunchtool-Lift-Height when using the function near material =true and position = within material template
        /// </summary>
        public float ScanLift
        {
            // Backed by myScanLift, 0f on a new instance.
            get { return myScanLift; }
            set { myScanLift = value; }
        }

        /// <summary>
        /// True when Height offsets are included in calculating the move within the material template
        /// </summary>
        public bool HeightCorrection
        {
            // Backed by myHeightCorrection, false on a new instance.
            get { return myHeightCorrection; }
            set { myHeightCorrection = value; }
        }

        /// <summary>
        /// Joystick settings, created eagerly so the property is non-null on a new instance.
        /// </summary>
        JoystickSettings myJoystickSettings = new JoystickSettings();
        public JoystickSettings Joystick
        {
            get { return myJoystickSettings; }
            set { myJoystickSettings = value; }
        }

        /// <summary>
        /// Keypad settings, created eagerly like Joystick.
        /// </summary>
        KeypadSettings myKeypadSettings = new KeypadSettings();
        public KeypadSettings Keypad
        {
            get { return myKeypadSettings; }
            set { myKeypadSettings = value; }
        }

        /// <summary>
        /// The constructor reads AxisLength from this object. Its initializer has already run by
        /// then, so the axis lengths copied to SMC are whatever a new EditorSettings carries.
        /// </summary>
        De.Selmerex.Editor.Settings.EditorSettings myEditorSettings = new De.Selmerex.Editor.Settings.EditorSettings();
        /// <summary>
        /// Settings for Editor and simulation
        /// </summary>
        public De.Selmerex.Editor.Settings.EditorSettings Editor
        {
            get { return myEditorSettings; }
            set { myEditorSettings = value; }
        }

        /// <summary>
        /// Copy-operation settings object.
        /// </summary>
        CopySettings myCopySettings = new CopySettings();
        /// <summary>
        /// Settings for copy operations
        /// </summary>
        public CopySettings Copy
        {
            get { return myCopySettings; }
            set { myCopySettings = value; }
        }

        /// <summary>
        /// Skalp settings from its own namespace, owned by this root object.
        /// </summary>
        De.Selmerex.Skalp.SkalpSettings mySkalpSettings = new De.Selmerex.Skalp.SkalpSettings();
        /// <summary>
        /// Settings for Skalp
        /// </summary>
        public De.Selmerex.Skalp.SkalpSettings Skalp
        {
            get { return mySkalpSettings; }
            set { mySkalpSettings = value; }
        }
        
        /// <summary>
        /// Drawing settings object.
        /// </summary>
        DrawingSettings myDrawingSettings = new DrawingSettings();
        /// <summary>
        /// Settings for drawing
        /// </summary>
        public DrawingSettings Drawing
        {
            get { return myDrawingSettings; }
            set { myDrawingSettings = value; }
        }

        /// <summary>
        /// The constructor writes the four axis lengths into this object's AxisX, AxisY, AxisZ and
        /// AxisA right after it is created.
        /// </summary>
        De.Selmerex.SMC4D.Settings.SMCSettings mySMCSettings = new De.Selmerex.SMC4D.Settings.SMCSettings();
        /// <summary>
        /// Settings for SMC
        /// </summary>
        public De.Selmerex.SMC4D.Settings.SMCSettings SMC
        {
            get { return mySMCSettings; }
            set { mySMCSettings = value; }
        }

        /// <summary>
        /// Another property named after its type, with the type written fully qualified to avoid
        /// ambiguity.
        /// </summary>
        De.Selmerex.CncGraF.Settings.SMC4D.ReferenceSMCSettings myReferenceSMCSettings = new De.Selmerex.CncGraF.Settings.SMC4D.ReferenceSMCSettings();
        /// <summary>
        /// Settings for SMC reference
        /// </summary>
        public De.Selmerex.CncGraF.Settings.SMC4D.ReferenceSMCSettings ReferenceSMCSettings
        {
            get { return myReferenceSMCSettings; }
            set { myReferenceSMCSettings = value; }
        }

        /// <summary>
        /// Backed by mySelectedTabControl, which starts at 0. No range check is made on the stored
        /// int.
        /// </summary>
        public int SelectedTabControl
        {
            get { return mySelectedTabControl; }
            set { mySelectedTabControl = value; }
        }

        /// <summary>
        /// Values stored in Group. Being const, they are not instance members and are never written
        /// to the settings file. Their values are compiled into any code that uses them, so
        /// changing a number also requires rebuilding that code.
        /// </summary>
        public const int C_DrawingGroup = 0;
        /// <summary>
        /// Value 1 for Group.
        /// </summary>
        public const int C_DrillGroup = 1;
        /// <summary>
        /// Value 2 for Group.
        /// </summary>
        public const int C_AllGroup = 2;
        /// <summary>
        /// Value 3 for Group; 0 through 3 are the only values given names.
        /// </summary>
        public const int C_SelectedGroup = 3;

        /// <summary>
        /// Store Last used file when the programm is closed
        /// </summary>
        System.Collections.ArrayList myLastFile = new System.Collections.ArrayList();
        /// <summary>
        /// Tells the XML serializer that list items are LastFileInfo objects, each written as its
        /// own LastFile element directly under the settings element with no wrapping list element.
        /// An item of any other type in the ArrayList makes serialization fail because that type is
        /// not expected.
        /// </summary>
        [System.Xml.Serialization.XmlElement(typeof(LastFileInfo), ElementName = "LastFile")]
        public ArrayList LastFile
        {
            get { return myLastFile; }
            set { myLastFile = value; }
        }

        /// <summary>
        /// Show only tools with use flag
        /// </summary>
        bool myShowOnlyUseToolList = true;
        /// <summary>
        /// Defaults to true through myShowOnlyUseToolList, so a file without this element keeps the
        /// filtered tool list.
        /// </summary>
        public bool ShowOnlyUseToolList
        {
            get { return myShowOnlyUseToolList; }
            set { myShowOnlyUseToolList = value; }
        }
        
        /// <summary>
        /// Job settings object, the last sub-settings member, created eagerly like the others.
        /// </summary>
        JobSettings myJob = new JobSettings();
        /// <summary>
        /// Settings for job
        /// </summary>
        public JobSettings Job
        {
            // Pass-through getter. Code holding the returned JobSettings shares it with this root
            // object until the setter replaces it.
            get { return myJob; }
            set { myJob = value; }
        }
    }
}
