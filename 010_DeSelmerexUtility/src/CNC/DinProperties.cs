/*
 * Holds the settings for DIN-style NC file output as serializable properties over fields with
 * defaults. No property checks or converts its value: each getter returns the stored field and
 * each setter replaces it. The properties marked XmlIgnore (tools, tool diameter, the Txx list and
 * the zero position) are left out of XmlSerializer output, so after deserialization they hold
 * their field defaults. Relays 3 to 8 start with fixed command-string pairs, and the arc setting
 * holds an ArcDetail, the type Arc's constructor maps to a step angle.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Utility.CNC
{
    /// <summary>
    /// Props für die Ausgabe von Dateien Din gerecht
    /// </summary>
    [Serializable]
    public class DinProperties
    {
        //defaultWert bei fehlenden Werten
        private bool myDefaultValueZero;

        //Hauptverzeichnis
        private string myLxxDirectory = "";

        //Toolliste
        private ToolList myTools = new ToolList();

        //Fräserdurchmesser Nullbasis
        private double myToolDiameter = 2.5f;

        //Vorgabe M04
        private bool myM04;
        /// <summary>
        /// Starts at 7; as a byte it can hold only 0 to 255.
        /// </summary>
        private byte myM04Input = 7;

        // M04 mit der Zeile Mxx ausgeben, default 2
        // um Pupe nicht im Eilgang anzufahren
        private int myAddM04;

        //Zeile mit M03/M05 Spindelansteuerung
        private bool myAddM03M05;


        //bei 0 Nullpunkt Dateiausgabewert,
        //sonst aktuelle Position auf Nullpunkt setzen
        private bool autoZCorrectForG4142 = true;

        // liste der Tooldurchmesser
        // als Input in Maschine muss LXX auf Dia liegen
        private ArrayList myTxxListWithD = new ArrayList();


        // zeigen der Punkte
        private bool myViewPointsAsCrosses;

        //Kreis nach Din 66025 wie darzustellen
        private ArcDetail myDinCircle;

        //4 Achse in Grad oder Position
        private bool myAxis4InGrad;

        //G02/G03 inkrementell oder absolut
        private bool myG0203Relativ;

        //Z-Korrektur am Anfang der Datei
        private PointD4D myZeroPosition = new PointD4D();

        //Zeilennummerierung
        private int myGCodeNCounting = 10;
        /// <summary>
        /// Both this and myGCodeNCounting start at 10.
        /// </summary>
        private int myGCodeNCountingStart = 10;

        //Relais 3-8
        private Relay myRelay3 = new Relay("71", "72");
        /// <summary>
        /// Together with myRelay3, these get on/off command pairs that rise by two, from "71"/"72"
        /// to "81"/"82". The constructor used sets no relay number, so each keeps Relay's default
        /// of 4 until RelayNumber is set.
        /// </summary>
        private Relay myRelay4 = new Relay("73", "74");
        private Relay myRelay5 = new Relay("75", "76");
        private Relay myRelay6 = new Relay("77", "78");
        private Relay myRelay7 = new Relay("79", "80");
        private Relay myRelay8 = new Relay("81", "82");

        //Zeichen der 4. Achse
        private char characterFor4Axis = 'A';

        //Geschwindigkeit für G01/G02/G03
        private float speedFactor = 1;

        //Das Propertiesdialog am Anfang anzeigen
        private bool viewPropertiesDialog = true;
        
        //G40 in nächte zeile ausgeben
        private bool mG40NextLine = true;

        //Z-Kor vor schreiben ungleich D-Wert, wird mit Toolpath gleichbehandelt
        private bool myZPresageChange;

        //für Wasserinfanten G11 für M20, M21
        private bool myM2021Plasma;

        //Beschleunigungszeit für die Spindel im G04
        private int mySpindleAccelerationTime;

        //NurVektortool und G40 nicht möglich
        private bool myUseVectorTool;

        public DinProperties()
        {
        }

        public bool DefaultValueZero
        {
            get { return myDefaultValueZero; }
            set { myDefaultValueZero = value; }
        }
        
        public string LxxDirectory
        {
            get { return myLxxDirectory; }
            set { myLxxDirectory = value; }
        }

        /// <summary>
        /// Left out of XML output like ToolDiameter, TxxListWithD and ZeroPosition. After
        /// XmlSerializer deserialization these hold their field defaults: an empty ToolList, 2.5,
        /// an empty ArrayList and a new PointD4D.
        /// </summary>
        [XmlIgnore]
        public ToolList Tools
        {
            get { return myTools; }
            set { myTools = value; }
        }

        /// <summary>
        /// The field is set from the float literal 2.5f, which widens to exactly 2.5 as a double.
        /// </summary>
        [XmlIgnore]
        public double ToolDiameter
        {
            get { return myToolDiameter; }
            set { myToolDiameter = value; }
        }

        public bool M04
        {
            get { return myM04; }
            set { myM04 = value; }
        }

        /// <summary>
        /// The getter and setter pass the byte through unchanged; the 7 in the catch branches is
        /// the same value as the field default.
        /// </summary>
        public byte M04Input
        {
            get 
            {
                try
                {
                    return myM04Input;
                }
                catch 
                {
                    return 7;
                }
            }
            set 
            {
                try
                {
                    myM04Input = value;
                }
                catch 
                {
                    myM04Input = 7;
                }
                
            }
        }

        /// <summary>
        /// Named AddG04 but backed by myAddM04; that field has no initializer, so it starts at 0.
        /// </summary>
        public int AddG04
        {
            get { return myAddM04; }
            set { myAddM04 = value; }
        }

        public bool AddM03M05
        {
            get { return myAddM03M05; }
            set { myAddM03M05 = value; }
        }

        /// <summary>
        /// Starts true; of the boolean settings, only this one, ViewPropertiesDialog and
        /// G40NextLine start true, and all the others start false.
        /// </summary>
        public bool AutoZCorrectForG4142
        {
            get { return autoZCorrectForG4142; }
            set { autoZCorrectForG4142 = value; }
        }

        public bool ViewPointsAsCrosses
        {
            get { return myViewPointsAsCrosses; }
            set { myViewPointsAsCrosses = value; }
        }

        [XmlIgnore]
        public ArrayList TxxListWithD
        {
            get { return myTxxListWithD; }
            set { myTxxListWithD = value; }
        }

        [XmlIgnore]
        public PointD4D ZeroPosition
        {
            get { return myZeroPosition; }
            set { myZeroPosition = value; }
        }

        //Zeilennummerierung für G-Code
        public int GCodeNCounting
        {
            get { return myGCodeNCounting; }
            set { myGCodeNCounting = value; }
        }

        public int GCodeNCountingStart
        {
            get { return myGCodeNCountingStart; }
            set { myGCodeNCountingStart = value; }
        }

        /// <summary>
        /// Returns the Relay object itself, so changes made through the returned reference change
        /// these settings directly.
        /// </summary>
        public Relay Relay3
        {
            get { return myRelay3; }
            set { myRelay3 = value; }
        }
        public Relay Relay4
        {
            get { return myRelay4; }
            set { myRelay4 = value; }
        }
        public Relay Relay5
        {
            get { return myRelay5; }
            set { myRelay5 = value; }
        }
        public Relay Relay6
        {
            get { return myRelay6; }
            set { myRelay6 = value; }
        }
        public Relay Relay7
        {
            get { return myRelay7; }
            set { myRelay7 = value; }
        }
        public Relay Relay8
        {
            get { return myRelay8; }
            set { myRelay8 = value; }
        }

        /// <summary>
        /// Backed by myDinCircle, which has no initializer and so holds the ArcDetail with value 0;
        /// Arc's constructor maps 0 to a 6-degree step.
        /// </summary>
        public ArcDetail ArcSolution
        {
            get { return myDinCircle; }
            set { myDinCircle = value; }
        }

        /// <summary>
        /// Defaults to 'A'.
        /// </summary>
        public char CharacterFor4Axis
        {
            get { return characterFor4Axis; }
            set { characterFor4Axis = value; }
        }

        public bool Axis4InGrad
        {
            get { return myAxis4InGrad; }
            set { myAxis4InGrad = value; }
        }

        public bool G0203Relativ
        {
            get { return myG0203Relativ; }
            set { myG0203Relativ = value; }
        }

        public bool ZPresageChange
        {
            get { return myZPresageChange; }
            set { myZPresageChange = value; }
        }

        public bool M2021Plasma
        {
            get { return myM2021Plasma; }
            set { myM2021Plasma = value; }
        }

        /// <summary>
        /// An int with no initializer, so it starts at 0.
        /// </summary>
        public int SpindleAccelerationTime
        {
            get { return mySpindleAccelerationTime; }
            set { mySpindleAccelerationTime = value; }
        }

        public bool UseVectorTool
        {
            get { return myUseVectorTool; }
            set { myUseVectorTool = value; }
        }

        /// <summary>
        /// Starts at 1.
        /// </summary>
        public float SpeedFactor
        {
            get { return speedFactor; }
            set { speedFactor = value; }
        }

        public bool ViewPropertiesDialog
        {
            get { return viewPropertiesDialog; }
            set { viewPropertiesDialog = value; }
        }

        public bool G40NextLine
        {
            get { return mG40NextLine; }
            set { mG40NextLine = value; }
        }


    }
}
