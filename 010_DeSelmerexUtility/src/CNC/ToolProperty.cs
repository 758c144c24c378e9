/*
 * Holds the settings of one machining tool and converts them to and from a fixed 108-byte record.
 * Create reads the fields at fixed offsets from a start index, and ToByteArray writes them at the
 * same offsets into a new array of Length bytes. The six fields after RadiusType are optional when
 * reading, so a shorter array leaves them at their initializer defaults. Clone returns a
 * field-by-field copy, and the properties just read and write the fields.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Utility.CNC
{
    /// <summary>
    /// Stellt die Werkzeugeigenschaften da.
    /// </summary>
    [Serializable]
    public class ToolProperty : ICloneable
    {
        /// <summary>
        /// Stored as one byte at offset 103: Z2 is 0 through C_Txx, EmbossingPen is 1, and Both is
        /// 2 because it follows EmbossingPen.
        /// </summary>
        public enum Z2EmbossingPenBothEnum : byte
        {
            Z2 = C_Txx,
            EmbossingPen = 1,
            Both
        }

        #region Konstanten

        private const byte C_Active = 0;

        private const byte C_Txx = 0;
        
        /// <summary>
        /// Record size in bytes: active flag 1, T 1, colour 4, name 40, five doubles 40, repetition
        /// count 4, immersion correction 8 and radius type 4, then six single bytes at offsets 102
        /// to 107, giving 1+1+4+40+40+4+8+4+6 = 108.
        /// </summary>
        public const int Length = 108;
        
        private const int C_Argb = 2;
        
        /// <summary>
        /// The name always takes a 40-byte slot at offsets 6 to 45, whatever the string's length.
        /// </summary>
        private const int C_NameLength = 40;


        #endregion

        #region Variablen

        private bool myActiv = true;

        /// <summary>
        /// Magazine position, kept as the raw byte at offset 1.
        /// </summary>
        private byte myT = 0;

        /// <summary>
        /// Colour as a packed ARGB int, 4 bytes at offset 2, black by default.
        /// </summary>
        private int myArgb = Color.Black.ToArgb(); 

        private string  myName;

        /// <summary>
        /// Each defaults to 1 and takes 8 bytes, at offsets 46, 54, 62, 70 and 78 in this
        /// declaration order.
        /// </summary>
        private double  myWorkingSpeedXY = 1,
                        myWorkingSpeedZ = 1,
                        mySpeedOfPullingOutTheTool = 1,
                        myDepth = 1,
                        myDiameter = 1;

        /// <summary>
        /// Stored as a 4-byte int at offset 98.
        /// </summary>
        private RadiusType myRadiusType;

        /// <summary>
        /// Together with the fields from myZ2EmbossingPenBoth to myClockwise, this forms the
        /// optional tail of the record at offsets 102 to 107; these initial values remain when the
        /// array is too short to hold them.
        /// </summary>
        private bool myRadiusCorrection = true;

        /// <summary>
        /// Int at offset 86; the correction below is the double at offset 90.
        /// </summary>
        private int myRepetitionOfProcessing = 0;

        private double myCorrectionOfImmersionDepth = 0;

        private Z2EmbossingPenBothEnum myZ2EmbossingPenBoth = 0;

        private byte myNumberOfRevolutions = 1;

        private byte myRelay = 0;

        private bool myAddToEditing = true;

        private byte myClockwise = 0;

        #endregion

        #region Initalisierung

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ToolProperty()
        {
        }

        /// <summary>
        /// Konstruktor zum Erzeugen, Deserialisieren.
        /// </summary>
        /// <param name="aBytes">Byte Array.</param>
        public ToolProperty(Byte[] aBytes, int aStartIndex, int aCount)
        {
            Create(aBytes, aStartIndex, aCount);
        }

        public ToolProperty(Byte[] aBytes, int aStartIndex)
        {
            Create(aBytes, aStartIndex, Length);
        }

        /// <summary>
        /// Reads offsets 0 to 101 relative to aStartIndex unconditionally, then reads each tail
        /// byte only while the array still has a byte after the current index. BitConverter reads
        /// numbers in the platform's byte order, and an array too short for the fixed part makes
        /// BitConverter or the indexer throw.
        /// </summary>
        private void Create(Byte[] aBytes, int aStartIndex, int aCount)
        {
            int myIndex = aStartIndex;

            myActiv = BitConverter.ToBoolean(aBytes, myIndex);
            myIndex += 1;
            myT = aBytes[myIndex];
            myIndex += 1;
            myArgb = BitConverter.ToInt32(aBytes, myIndex);
            myIndex += 4;
            myName = ByteArray.GetString(aBytes, myIndex, C_NameLength);            
            myIndex += C_NameLength;

            myWorkingSpeedXY = BitConverter.ToDouble(aBytes, myIndex);
            myIndex += 8;
            myWorkingSpeedZ = BitConverter.ToDouble(aBytes, myIndex);
            myIndex += 8;
            mySpeedOfPullingOutTheTool = BitConverter.ToDouble(aBytes, myIndex);
            myIndex += 8;
            myDepth = BitConverter.ToDouble(aBytes, myIndex);
            myIndex += 8;
            myDiameter = BitConverter.ToDouble(aBytes, myIndex);
            myIndex += 8;
            myRepetitionOfProcessing = BitConverter.ToInt32(aBytes, myIndex);
            myIndex += 4;
            myCorrectionOfImmersionDepth = BitConverter.ToDouble(aBytes, myIndex);
            myIndex += 8;
            myRadiusType = (RadiusType)BitConverter.ToInt32(aBytes, myIndex);
            // myIndex now points at the last byte read, as the checks below expect.
            myIndex += 3;

            // Each tail check compares with the length of the whole array. With aStartIndex 0,
            // myIndex is 101 here: a 102-byte array skips all six tail bytes and keeps the
            // defaults, while a 103-byte array also reads RadiusCorrection from byte 102.
            if (aBytes.Length > myIndex + 1)
            {
                myIndex += 1;
                // Only the value 1 turns correction on; 0 and every other byte turn it off.
                if (aBytes[myIndex] == 1)
                {
                    myRadiusCorrection = true;
                }
                else
                {
                    myRadiusCorrection = false;
                }
            }

            if (aBytes.Length > myIndex + 1)
            {
                myIndex += 1;
                // A byte other than 0, 1 or 2 matches no case and leaves the field at its default
                // Z2.
                switch (aBytes[myIndex])
                {
                    case (byte)Z2EmbossingPenBothEnum.Z2:
                        myZ2EmbossingPenBoth = Z2EmbossingPenBothEnum.Z2;
                    	break;
                    case (byte)Z2EmbossingPenBothEnum.EmbossingPen:
                        myZ2EmbossingPenBoth = Z2EmbossingPenBothEnum.EmbossingPen;
                        break;
                    case (byte)Z2EmbossingPenBothEnum.Both:
                        myZ2EmbossingPenBoth = Z2EmbossingPenBothEnum.Both;
                        break;
                   
                   default:
                        break;
                }
            }

            if (aBytes.Length > myIndex + 1)
            {
                myIndex += 1;
                myNumberOfRevolutions = aBytes[myIndex];
            }

            if (aBytes.Length > myIndex + 1)
            {
                myIndex += 1;
                myRelay = aBytes[myIndex];
            }

            if (aBytes.Length > myIndex + 1)
            {
                myIndex += 1;
                // BitConverter.ToBoolean treats any non-zero byte as true.
                myAddToEditing = BitConverter.ToBoolean(aBytes, myIndex);
            }

            if (aBytes.Length > myIndex + 1)
            {
                myIndex += 1;
                myClockwise = aBytes[myIndex];
            }

        }

        #endregion

        #region Öffentliche Methoden

        /// <summary>
        /// Writes every field at the same offsets Create reads into a new array of Length bytes,
        /// always including the whole tail. Bytes that are not written stay 0, so a tool read from
        /// a short record still comes out as a full 108-byte record.
        /// </summary>
        public byte[] ToByteArray()
        {
            int myIndex = 0;
            ByteArray myByteArray = new ByteArray();
            Byte[] myByte = new Byte[Length];

            ByteArray.Set(myIndex, myActiv, myByte);
            myIndex += 1;
            myByte[myIndex] = myT;
            myIndex += 1;
            ByteArray.Set(myIndex, myArgb, myByte);
            myIndex += 4;
            ByteArray.Set(myIndex, myName, myByte);
            myIndex += C_NameLength;            
            ByteArray.Set(myIndex, myWorkingSpeedXY, myByte);
            myIndex += 8;
            ByteArray.Set(myIndex, myWorkingSpeedZ, myByte);
            myIndex += 8;
            ByteArray.Set(myIndex, mySpeedOfPullingOutTheTool, myByte);
            myIndex += 8;
            ByteArray.Set(myIndex, myDepth, myByte);
            myIndex += 8;
            ByteArray.Set(myIndex, myDiameter, myByte);
            myIndex += 8;
            ByteArray.Set(myIndex, myRepetitionOfProcessing, myByte);
            myIndex += 4;
            ByteArray.Set(myIndex, myCorrectionOfImmersionDepth, myByte);
            myIndex += 8;
            ByteArray.Set(myIndex, (int)myRadiusType, myByte);

            // Skips the 4-byte radius type to reach offset 102, the same byte Create reaches by
            // adding 3 and then 1.
            myIndex += 4;
            if (myRadiusCorrection)
            {
                myByte[myIndex] = 1;
            }
            else
            {
                myByte[myIndex] = 0;
            }

            myIndex += 1;
            // An enum value outside the three members matches no case, so offset 103 keeps 0 and
            // reads back as Z2.
            switch (myZ2EmbossingPenBoth)
            {
                    case Z2EmbossingPenBothEnum.Z2:
                    myByte[myIndex] = (byte)Z2EmbossingPenBothEnum.Z2;
                    break;
                    case Z2EmbossingPenBothEnum.EmbossingPen:
                    myByte[myIndex] = (byte)Z2EmbossingPenBothEnum.EmbossingPen;
                    break;
                    case Z2EmbossingPenBothEnum.Both:
                    myByte[myIndex] = (byte)Z2EmbossingPenBothEnum.Both;
                    break;
            }

            myIndex += 1;
            myByte[myIndex] = myNumberOfRevolutions;
            myIndex += 1;
            myByte[myIndex] = myRelay;

            myIndex += 1;
            if (myAddToEditing)
            {
                myByte[myIndex] = 1;
            }
            else
            {
                myByte[myIndex] = 0;
            }
            myIndex += 1;
            // Offset 107, the last index of the Length-byte array.
            myByte[myIndex] = myClockwise;
            return myByte;
        }
        #endregion

        #region Öffentliche Methoden
        public object Clone()
        {
            // MemberwiseClone copies every field value into a new ToolProperty; Name is shared by
            // reference, and strings are immutable.
            return this.MemberwiseClone();      // Flache Kopie            
        }
        #endregion

        #region Öffentliche Property
        /// <summary>
        /// Ist dieses Werkzeug im Moment aktiv.
        /// </summary>
        [XmlIgnore()]
        public bool Activ
        {
            // XmlSerializer skips this property, yet the flag is still the first byte of the
            // binary record.
            set { myActiv = value; }
            get { return myActiv; }
        }

        /// <summary>
        /// T ist die Position im Toolmagazin [1-255].
        /// </summary>
	    public byte T
        {
            set { myT = value; }
            get { return myT; }
        }		
        /// <summary>
        /// Display Farbe.
        /// </summary>
        public int Argb
	    {
		    set { myArgb = value; }
		    get { return myArgb; }
	    }   	
        /// <summary>
        /// Werkzeugnamen.
        /// </summary>
	    public string Name
	    {
		    set { myName = value; }
		    get { return myName; }
	    }
        /// <summary>
        /// Arbeitsgeschwindigkeit_X-Y-Richtung [mm/sec].
        /// </summary>
	    public double WorkingSpeedXY
	    {
		    set { myWorkingSpeedXY = value; }
		    get { return myWorkingSpeedXY; }
        }
        /// <summary>
        /// Arbeitsgeschwindigkeit_Z-Richtung[mm/sec].
        /// </summary>
	    public double WorkingSpeedZ
	    {
		    set { myWorkingSpeedZ = value; }
		    get { return myWorkingSpeedZ; }
        }
        /// <summary>
        /// Rückzugsgeschwindigkeit Werkzeug[mm/sec].
        /// </summary>
	    public double SpeedOfPullingOutTheTool
	    {
		    set { mySpeedOfPullingOutTheTool = value; }
		    get { return mySpeedOfPullingOutTheTool; }
        }
        /// <summary>
        /// Förstätzliche Eintauchen oder Fräsiefe [mm].
        /// </summary>
	    public double Depth
	    {
		    set { myDepth = value; }
		    get { return myDepth; }
        }
        /// <summary>
        /// Fräser Durchmesser in [mm].
        /// </summary>
	    public double Diameter
	    {
		    set { myDiameter = value; }
		    get { return myDiameter; }
        }
        /// <summary>
        /// Welche Fräser-Korrektur Aussen oder Innen wird benutzt.
        /// </summary>
        public RadiusType RadiusType
        {
            set { myRadiusType = value; }
            get { return myRadiusType; }
        }

        public bool RadiusCorrection
        {
            set { myRadiusCorrection = value; }
            get { return myRadiusCorrection; }
        }

        public int RepetitionOfProcessing
        {
            set { myRepetitionOfProcessing = value; }
            get { return myRepetitionOfProcessing; }
        }

        public double CorrectionOfImmersionDepth
        {
            set { myCorrectionOfImmersionDepth = value; }
            get { return myCorrectionOfImmersionDepth; }
        }


        /// <summary>
        /// T10, T20 Griffel Schreibgriffel Stift .
        /// </summary>
        public Z2EmbossingPenBothEnum Z2EmbossingPenBoth
        {
            set { myZ2EmbossingPenBoth = value; }
            get { return myZ2EmbossingPenBoth; }
        }

        /// <summary>
        /// Wieviel mal muß der Motor darauf warten das der KEnder anspricht der auf dem Kanal ist.
        /// -1 kein Kender , 0=Impuls , ungleich 0, Anzahl der Umdrehung
        /// </summary>
        public byte NumberOfRevolutions
        {
            // Written unchanged at offset 104; defaults to 1.
            set { myNumberOfRevolutions = value; }
            get { return myNumberOfRevolutions; }
        }

        /// <summary>
        /// Bit1    SpindleOn 1,
        ///         Bit2	Pump 2,
        ///         Bit3	Quit 4,
        ///         Bit4	Relay3 8,
        ///         Bit5	Relay4 16,
        ///         Bit6	Pause 32,
        ///         Bit7	Selected 64,
        ///         Bit8	Unten 128
        /// </summary>
        public byte Relay
        {
            // The bit values match the C_Commands1 constants, from SpindleOn 1 up to Down 128; the
            // byte is written unchanged at offset 105.
            set { myRelay = value; }
            get { return myRelay; }
        }

        /// <summary>
        /// Damit wird bestimmt ob das Werkzeug z.B in der Werkzeugleist angezeigt wird.
        /// </summary>
        public bool AddToEditing
        {
            // Byte 106; Create reads any non-zero value as true, and ToByteArray writes 1 or 0.
            set { myAddToEditing = value; }
            get { return myAddToEditing; }
        }

        /// <summary>
        /// Damit wird bestimmt ob der Fräser im Uhrzeiger (-1), gegen den Uhrzeiger (1) oder nicht (0) läuft.
        /// </summary>
        public byte Clockwise
        {
            // Raw byte at offset 107.
            set { myClockwise = value; }
            get { return myClockwise; }
        }
        #endregion

    }
}
