/*
 * Turns one circular-arc move into a list of support points, each stored as a Polygon byte array.
 * A caller first runs one of the SetParams overloads, which take the start point and read the end
 * point and centre either from a command string (letters X, Y, Z, I, J, K) or from numbers. The
 * caller then calls Create and reads the result from PolygonList. Create works out the start and
 * end angles around the centre and steps the angle by the constructor's step size, downward for
 * G02 and upward for G03. It spreads the third axis linearly and ends on the exact end point.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Parser;

namespace De.Selmerex.Utility.Formulary
{
    /// <summary>
    /// Bogen nach DIN 66025 erzeugen
    /// </summary>
    public class Arc
    {
        /// <summary>
        /// These are the codes passed as aGxx; Create draws only for these two values, and any
        /// other myGxx yields no points.
        /// </summary>
        public const byte C_G02 = 2;
        public const byte C_G03 = 3;

        private const string C_X = "X";
        private const string C_Y = "Y";
        private const string C_Z = "Z";
        private const string C_I = "I";
        private const string C_J = "J";
        private const string C_K = "K";

        /// <summary>
        /// Largest parser Index seen while reading the command string; Init resets it to 0, so the
        /// numeric SetParams leaves it at 0.
        /// </summary>
        private int           myIndex;
        private Polygon       myPolygon;
        /// <summary>
        /// Points produced by Create; only Init clears this list, so the same instance is emptied
        /// by the next SetParams.
        /// </summary>
        private List<byte[]>  myPolygons = new List<byte[]>();
        /// <summary>
        /// Step in degrees between support points, set by the constructor; it stays 0 for ArcDetail
        /// values other than 0 to 4.
        /// </summary>
        private double 		  myN;
        /// <summary>
        /// Together with myAlfend, the start and end angles in radians around the centre in the
        /// active plane, each between 0 and 2π.
        /// </summary>
        private double 		  myAlfanf;
        /// <summary>
        /// Start offset from the centre along the first plane axis; SetBeginEndRadius divides it by
        /// myRa, so it becomes the cosine magnitude passed to Math.Acos.
        /// </summary>
        private double		  myDxa;
        private double		  myDya;
        private double		  myAlfend;
        private double		  myDxe;
        private double		  myDye;
        /// <summary>
        /// Angle swept by the arc in radians, set by ArcG2 or ArcG3.
        /// </summary>
        private double		  myAlfapp;
        /// <summary>
        /// Start and end radii; only myRa places the points, and myRe only normalises myDxe.
        /// </summary>
        private double		  myRa;
        private double		  myRe;
        /// <summary>
        /// Radius used for every intermediate point, copied from myRa by PrepareArc.
        /// </summary>
        private double		  myAar;
        /// <summary>
        /// Current angle in degrees while stepping; myAaradn holds the same angle in radians.
        /// </summary>
        private double		  myAgrad;
        private double		  myAaradn;
        /// <summary>
        /// Change per step of the axis outside the plane, so that axis moves linearly while the
        /// other two follow the circle.
        /// </summary>
        private double		  myDeltaxyz;
        private int           myGxx;
        private double		  myI;
        private double		  myJ;
        private double		  myX;
        private double		  myY;
        private double		  myZ;
        private byte          myIsK = 0;	//wenn ungleich 0 dann wird in KZ- bzw. KY- Ebene gearbeitet 
        /// <summary>
        /// Set when the end point matches the start to three decimals in the plane; CreateFourth
        /// then uses the start angle as the end angle.
        /// </summary>
        private bool          myFullArc;
        private StringParser  myParser = new StringParser();

   
		/// <summary>
		/// minimale Bogensegmennte in Grad-Zahl
		/// </summary>
        public Arc(ArcDetail aSoluton)
		{
            // Maps the integer value of the ArcDetail to myN. 0.1f is a float literal, so case 4
            // stores about 0.100000001 rather than exactly 0.1.
            switch ((int)aSoluton)
            {
                case 0: // 6
                    myN = 6;
                    break;
                case 1: // 2
                    myN = 2;
                    break;
                case 2: // 1
                    myN = 1;
                    break;
                case 3: // 0.5
                    myN = 0.5;
                    break;
                case 4: // 0.1
                    myN = 0.1f;
                    break;
            }
        }


        /// <summary>
        /// Ausgangswerte für einen Kreisbogen setzen
        /// </summary>
        /// <param name="aString">Arc - Daten</param>
        /// <param name="aGxx">Arc - Typ</param>
        /// <param name="aPolygon">Punkt im Arc</param>
        /// <param name="aG91">Ist Arc relativ?</param>
        /// <param name="aRelativX">X - Wert zum berechnen des Arcs</param>
        /// <param name="aRelativY">Y - Wert zum berechnen des Arcs</param>
        /// <param name="aRelativZ">Z - Wert zum berechnen des Arcs</param>
        public void SetParams(string aString, int aGxx, Polygon aPolygon, bool aG91,float aRelativX, float aRelativY, float aRelativZ)
        {
            // The order matters: Init resets the fields, SetIJK may set myIsK, and SetXYZ applies
            // the G91 shift from the copied start before the plane-specific offsets below are
            // added.
            Init(aGxx, aPolygon);

            SetIJK(aString);
            SetXYZ(aString, aPolygon, aG91);

            // In plane 0 the relative X/Y offsets shift the centre. The arc is full when X and Y
            // of start and end agree after rounding to 3 decimals; for example, 10.0004 and
            // 10.0001 both round to 10.000.
            if (myIsK == 0)
            {
                myI += aRelativX;
                myJ += aRelativY;

                if (Math.Round((double)myPolygon.X, 3) == Math.Round(myX, 3) && Math.Round((double)myPolygon.Y, 3) == Math.Round(myY, 3))
                {
                    myFullArc = true;
                }
                else
                {
                    myFullArc = false;
                }
            }
            else if (myIsK == 1)
            {
                myI += aRelativZ;
                myJ += aRelativY;
                // G02 and G03 are swapped for planes 1 and 2, so Create steps in the direction
                // opposite to the code given.
                RotateGxx();

                if (Math.Round((double)myPolygon.Y, 3) == Math.Round(myY, 3) && Math.Round((double)myPolygon.Z, 3) == Math.Round(myZ, 3))
                {
                    myFullArc = true;
                }
                else
                {
                    myFullArc = false;
                }
            }
            else if (myIsK == 2)
            {
                // Here J holds the Z centre and takes the Z offset; the direction is swapped as
                // for plane 1.
                myJ += aRelativZ;
                myI += aRelativX;
                RotateGxx();

                if (Math.Round((double)myPolygon.X, 3) == Math.Round(myX, 3) && Math.Round((double)myPolygon.Z, 3) == Math.Round(myZ, 3))
                    myFullArc = true;
                else
                    myFullArc = false; 
            }
        }


        /// <summary>
        /// Any value other than G02, including an unknown code, becomes G02.
        /// </summary>
        private void RotateGxx()
        {
            if (myGxx == C_G02)
                myGxx = C_G03;
            else
                myGxx = C_G02;
        }


        /// <summary>
        /// Der Kreisbogen aus Archdaten nach Orginal Hexagon erstellen
        /// </summary>
        /// <param name="aXCentre">X-Kreismittepunkt</param>
        /// <param name="aYCentre">Y-Kreismittepunkt</param>
        /// <param name="aEndX">Endpunkt</param>
        /// <param name="aEndY">Endpunkt</param>
        /// <param name="aEndZ">Endpunkt</param>
        /// <param name="aGxx">Arc - Typ</param>
        /// <param name="aStartPolygon">Polygon des letzten Punktes</param>
        /// <param name="aG91">Kreisbogen aus ARCDATA erstellen hier ist die einzige Änderung G90/G91 wird nicht beachtet</param>
        /// <param name="aRelativX">notwendig für G91 / K-Offset</param>
        /// <param name="aRelativY">notwendig für G91 / K-Offset</param>
        public void SetParams(double aXCentre, double aYCentre, double aEndX, double aEndY, double aEndZ, int aGxx, Polygon aStartPolygon, bool aG91, float aRelativX, float aRelativY)
        {

            // Unlike the string overload, the plane flag stays 0 and myFullArc keeps the false
            // set by Init.
            Init(aGxx, aStartPolygon);

            // Centre and end are taken as given. With aG91 the end is shifted by the copied start
            // point, and the centre only by aRelativX/aRelativY.
            myX = aEndX;
            myY = aEndY;
            myZ = aEndZ;
            // Even without myFullArc, an end equal to the start gives equal angles, which ArcG2
            // and ArcG3 both treat as a 360° sweep.
            myI = aXCentre;
            myJ = aYCentre;


            if (aG91)
            {
                myX += myPolygon.X;
                myY += myPolygon.Y;
                myZ += myPolygon.Z;
                myI += aRelativX;
                myJ += aRelativY;
            }
        }


        /// <summary>
        /// Points are later stepped on the result of aPolygon.Clone(), after SetDown has run on it.
        /// Angles, radii and myN are not reset here, because Create recomputes the angles and radii
        /// and the constructor owns myN.
        /// </summary>
        private void Init(int aGxx, Polygon aPolygon)
        {
            myPolygon = aPolygon.Clone();
            myPolygon.SetDown();
            myGxx = aGxx;
            myPolygons.Clear();

            myAar = 0;
            myI = 0;
            myJ = 0;
            myX = 0;
            myY = 0;
            myZ = 0;
            myIsK = 0;
            myDeltaxyz = 0;
            myFullArc = false;
            myIndex = 0;
        }


        private void SetIJK(string aString)
        {
            bool wIstI = false;
            bool wIstJ = false;

            if (myParser.ParseToFloatNumber(aString, C_I, false))
            {
                myI = myParser.FloatNumber;
                wIstI = true;
                if (myIndex < myParser.Index)
                    myIndex = myParser.Index;
            }

            if (myParser.ParseToFloatNumber(aString, C_J, false))
            {
                myJ = myParser.FloatNumber;
                wIstJ = true;
                if (myIndex < myParser.Index)
                    myIndex = myParser.Index;
            }

            if (myParser.ParseToFloatNumber(aString, C_K, false))
            {
                //Wenn in KZ Ebene dann K statt I
                if (!wIstI)
                {
                    myIsK = 1;
                    myI = myParser.FloatNumber;

                }
                //Wenn in KY Ebene dann K statt J
                if (!wIstJ)
                {
                    myIsK = 2;
                    myJ = myParser.FloatNumber;
                }

                if (myIndex < myParser.Index)
                    myIndex = myParser.Index;
            }
        }


        //hole X,Y,Z aus aString falls nicht vorhanden aus Polygon
        //anschließen von G91 Daten möglich also hier Korrektur
        private void SetXYZ(string aString, Polygon aPolygon, bool aG91)
        {
            // A letter missing from the string takes the start coordinate from aPolygon with no
            // G91 shift. A letter that is found is shifted by the copied start when aG91 is set;
            // for example, X5 with a start X of 20 gives 25.
            if (myParser.ParseToFloatNumber(aString, C_X, false))
            {
                myX = myParser.FloatNumber;

                if (myParser.Index > myIndex)
                    myIndex = myParser.Index;

                if (aG91)
                {
                    myX += myPolygon.X;
                }
            }
            else
            {
                myX = aPolygon.X;
            }


            if (myParser.ParseToFloatNumber(aString, C_Y, false))
            {
                myY = myParser.FloatNumber;

                if (myParser.Index > myIndex)
                    myIndex = myParser.Index;

                if (aG91)
                {
                    myY += myPolygon.Y;
                }
            }
            else
            {
                myY = aPolygon.Y;
            }


            if (myParser.ParseToFloatNumber(aString, C_Z, false))
            {
                myZ = myParser.FloatNumber;

                if (myParser.Index > myIndex)
                    myIndex = myParser.Index;

                if (aG91)
                {
                    myZ += myPolygon.Z;
                }
            }
            else
            {
                myZ = aPolygon.Z;
            }
        }


        /// <summary>
        /// letzter Geauswertetet Index
        /// </summary>

        public int Index
        {
            // Stays 0 after the numeric overload or when no letter was found.
            get { return myIndex; }
        }
        

        /// <summary>
        /// Erstelle Punkte des Kreisbogen nach Parameter
        /// </summary>
        public void Create()
        {
            // SetParams must run first, because these steps read myPolygon and the centre. A
            // second Create without SetParams starts from the point the first one left in
            // myPolygon and appends to the same list.
            SetBeginEndRadius();
            CreateFourth();

            switch(myGxx)
            {
                case C_G02:
                    ArcG2();
                    break;
                case C_G03:
                    ArcG3();
                    break;
            }
        }
        
		/// <summary>
		/// Offsets are taken as absolute values, and CreateFourth restores the quadrant from the
		/// signs. For example, start (10, 0) with centre (0, 0) gives myDxa 10, myDya 0 and myRa
		/// 10, so myDxa becomes 1 and Acos gives 0. A zero radius also sets 1, which means angle 0.
		/// </summary>
		private void SetBeginEndRadius()
        {
            if (myIsK == 0)
            {
                myDxa = Math.Abs(myPolygon.X - myI);
                myDya = Math.Abs(myPolygon.Y - myJ);
            }
            if (myIsK == 1)
            {
                myDxa = Math.Abs(myPolygon.Z - myI);
                myDya = Math.Abs(myPolygon.Y - myJ);
            }
            if (myIsK == 2)
            {
                myDxa = Math.Abs(myPolygon.X - myI);
                myDya = Math.Abs(myPolygon.Z - myJ);
            }

            myRa = Math.Sqrt(myDxa * myDxa + myDya * myDya);

            if (myRa != 0)
                myDxa /= myRa;
            else
                myDxa = 1;


            //Ende-Radius
            if (myIsK == 1)
                myDxe = Math.Abs(myZ - myI);
            else
                myDxe = Math.Abs(myX - myI);

            if (myIsK == 2)
                myDye = Math.Abs(myZ - myJ);
            else
                myDye = Math.Abs(myY - myJ);

            myRe = Math.Sqrt(myDxe * myDxe + myDye * myDye);

            if (myRe != 0)
                myDxe /= myRe;
            else
                myDxe = 1;
        }
		
        private void CreateFourth()
        {
            double x1, y1, z1, x2, y2, z2;

            // Each angle is the Acos of the normalised offset, placed in the quadrant given by the
            // point's side of the centre. For example, start (−5, −5) about (0, 0) gives
            // Acos(0.7071) = π/4, and in quadrant 3 that becomes π + π/4 = 225°.
            switch (myIsK)
            {
                case 0://X,Y                //Winkel berechnen
                    x1 = myPolygon.X;
                    y1 = myPolygon.Y;

                    if (x1 >= myI && y1 >= myJ)
                        myAlfanf = Math.Acos(myDxa);			//1.Quadrant

                    if (x1 < myI && y1 >= myJ)
                        myAlfanf = Math.PI - Math.Acos(myDxa);			//2.Quadrant

                    if (x1 < myI && y1 <= myJ)
                        myAlfanf = Math.PI + Math.Acos(myDxa);			//3.Quadrant

                    if (x1 >= myI && y1 < myJ)
                        myAlfanf = (Math.PI * 2) - Math.Acos(myDxa);	//4.Quadrant

                    x2 = myX;
                    y2 = myY;

                    if (x2 >= myI && y2 >= myJ)
                        myAlfend = Math.Acos(myDxe);						//1.Quadrant

                    if (x2 < myI && y2 >= myJ)
                        myAlfend = Math.PI - Math.Acos(myDxe);			//2.Quadrant

                    if (x2 < myI && y2 <= myJ)
                        myAlfend = Math.PI + Math.Acos(myDxe);			//3.Quadrant

                    if (x2 >= myI && y2 < myJ)
                        myAlfend = (Math.PI * 2) - Math.Acos(myDxe);		//4.Quadrant

                    break;
                case 1://Z,Y
                    z1 = myPolygon.Z;
                    y1 = myPolygon.Y;

                    if (z1 >= myI && y1 >= myJ)
                        myAlfanf = Math.Acos(myDxa);			//1.Quadrant

                    if (z1 < myI && y1 >= myJ)
                        myAlfanf = Math.PI - Math.Acos(myDxa);			//2.Quadrant

                    if (z1 < myI && y1 <= myJ)
                        myAlfanf = Math.PI + Math.Acos(myDxa);			//3.Quadrant

                    if (z1 >= myI && y1 < myJ)
                        myAlfanf = (Math.PI * 2) - Math.Acos(myDxa);	//4.Quadrant

                    z2 = myZ;
                    y2 = myY;

                    if (z2 >= myI && y2 >= myJ)
                        myAlfend = Math.Acos(myDxe);						//1.Quadrant

                    if (z2 < myI && y2 >= myJ)
                        myAlfend = Math.PI - Math.Acos(myDxe);			//2.Quadrant

                    if (z2 < myI && y2 <= myJ)
                        myAlfend = Math.PI + Math.Acos(myDxe);			//3.Quadrant

                    if (z2 >= myI && y2 < myJ)
                        myAlfend = (Math.PI * 2) - Math.Acos(myDxe);		//4.Quadrant

                    break;
                case 2://Z,X
                    x1 = myPolygon.X;
                    z1 = myPolygon.Z;

                    if (x1 >= myI && z1 >= myJ)
                        myAlfanf = Math.Acos(myDxa);			//1.Quadrant

                    if (x1 < myI && z1 >= myJ)
                        myAlfanf = Math.PI - Math.Acos(myDxa);			//2.Quadrant

                    if (x1 < myI && z1 <= myJ)
                        myAlfanf = Math.PI + Math.Acos(myDxa);			//3.Quadrant

                    if (x1 >= myI && z1 < myJ)
                        myAlfanf = (Math.PI * 2) - Math.Acos(myDxa);	//4.Quadrant

                    x2 = myX;
                    z2 = myZ;

                    if (x2 >= myI && z2 >= myJ)
                        myAlfend = Math.Acos(myDxe);						//1.Quadrant

                    if (x2 < myI && z2 >= myJ)
                        myAlfend = Math.PI - Math.Acos(myDxe);			//2.Quadrant

                    if (x2 < myI && z2 <= myJ)
                        myAlfend = Math.PI + Math.Acos(myDxe);			//3.Quadrant

                    if (x2 >= myI && z2 < myJ)
                        myAlfend = (Math.PI * 2) - Math.Acos(myDxe);		//4.Quadrant

                    break;
            }

            // A full arc gets an end angle equal to its start angle, which both stepping routines
            // turn into a 360° sweep.
            if (myFullArc)
            {
                myAlfend = myAlfanf;
            }
        }
		
        private void ArcG2()
        {
            // For G02, CreateG2 only checks this value for zero; it takes the end angle from
            // myAlfend directly.
            myAlfapp = Math.Abs(2 * Math.PI - myAlfend + myAlfanf);

            PrepareArc();
            CreateG2();
        }
		
        private void ArcG3()
        {
            // Compared at 5 decimals. If the end angle is not beyond the start, the sweep wraps
            // through 0; for example, start 270° and end 90° give 180°, and equal angles give a
            // full 360°.
            if (Math.Round(myAlfanf, 5) >= Math.Round(myAlfend, 5))
            {
                myAlfapp = 2 * Math.PI - myAlfanf + myAlfend;
            }
            else
                myAlfapp = myAlfend - myAlfanf;

            PrepareArc();
            CreateG3();
        }

        private void PrepareArc()
        {
            myAaradn = myAgrad = 0.0;

            // Every intermediate point uses the start radius; the end radius only enters through
            // the exact end point saved last.
            myAar = myRa;

            // Converts the start angle to degrees, the unit of myN.
            myAgrad = 180 / Math.PI * myAlfanf;
        }
		
        private void CreateG2()
        {
            double	myAlfendgrad;

            // With no step size from the constructor, no points are produced, not even the end
            // point.
            if (myN == 0)
            {
                return;
            }

            // This sweep counts down from the start angle, so an end angle at or past the start
            // needs the start raised by 360°. For example, start 0° and end 90° give a sweep from
            // 360° down to 90°.
            if (Math.Round(myAlfanf, 5) <= Math.Round(myAlfend, 5))
            {
                //wenn Endwinkel größer und mit Minus
                myAgrad += 360; //um 360 Grad verschieben
                //Alfapp darf nicht 0 sein, sonst 720 Grad ansetzen
                if (Math.Round(myAlfapp, 5) == 0)
                    myAgrad = 720;
            }

            myAlfendgrad = (180 / Math.PI) * myAlfend;

            if (myIsK == 0)
            {
                // Divides the Z travel by the number of steps. From 360° to 90° at 6° that is 270
                // / 6 = 45 steps, so Z changes by 1/45 of its travel per point.
                myDeltaxyz = (myZ - myPolygon.Z) / (Math.Abs(myAgrad - myAlfendgrad) / myN);
            }
            if (myIsK == 1)
            {
                myDeltaxyz = (myX - myPolygon.X) / (Math.Abs(myAgrad - myAlfendgrad) / myN);
            }
            if (myIsK == 2)
            {
                myDeltaxyz = (myY - myPolygon.Y) / (Math.Abs(myAgrad - myAlfendgrad) / myN);
            }


            //Berechne alle Stützpunkte
            while (myAgrad - myN >= myAlfendgrad)
            {
                // A point is saved for each angle down to and including the end angle. In the 360°
                // to 90° example at 6° that is 354°, 348° … 90°, which makes 45 points.
                myAgrad -= myN;
                myAaradn = MathEx.Radian(myAgrad);

                // Plane 0 puts X and Y on the circle; plane 1 puts cos on Z and sin on Y, with X
                // linear; plane 2 puts cos on X and sin on Z, with Y linear.
                if (myIsK == 0)
                {
                    myPolygon.X = (float)(myAar * Math.Cos(myAaradn) + myI);
                    myPolygon.Y = (float)(myAar * Math.Sin(myAaradn) + myJ);
                    myPolygon.Z += (float)myDeltaxyz;
                }
                if (myIsK == 1)
                {
                    myPolygon.X += (float)myDeltaxyz;
                    myPolygon.Y = (float)(myAar * Math.Sin(myAaradn) + myJ);
                    myPolygon.Z = (float)(myAar * Math.Cos(myAaradn) + myI);
                }
                if (myIsK == 2)
                {
                    myPolygon.X = (float)(myAar * Math.Cos(myAaradn) + myI);
                    myPolygon.Y += (float)myDeltaxyz;
                    myPolygon.Z = (float)(myAar * Math.Sin(myAaradn) + myJ);
                }

                SavePoint();


            }

            //hier Endkoordinaten holen sonst Rundungsfehler möglich
            myPolygon.X = (float)myX;
            myPolygon.Y = (float)myY;
            myPolygon.Z = (float)myZ;

            // The end point is saved last on every run that gets this far, so such an arc has at
            // least one point.
            SavePoint();


        }

        private void CreateG3()
        {
            double	myAlfappgrad;

            if (myN == 0)
            {
                return;
            }

            // End of the sweep in degrees, counted up from the start; for example, start 0° with a
            // sweep of 90° gives 90°.
            myAlfappgrad = (180 / Math.PI) * myAlfapp + myAgrad;

            if (myIsK == 0)
            {
                myDeltaxyz = (myZ - myPolygon.Z) / (Math.Abs(myAgrad - myAlfappgrad) / myN);

                // Caps the per-step Z change at the whole Z travel, which happens when the sweep
                // is shorter than one step.
                if (Math.Abs(myDeltaxyz) > Math.Abs(myZ - myPolygon.Z))
                    myDeltaxyz = myZ - myPolygon.Z;

            }
            if (myIsK == 1)
            {
                myDeltaxyz = (myX - myPolygon.X) / (Math.Abs(myAgrad - myAlfappgrad) / myN);
            }
            if (myIsK == 2)
            {
                myDeltaxyz = (myY - myPolygon.Y) / (Math.Abs(myAgrad - myAlfappgrad) / myN);
            }

            //Berechne alle Stützpunkte
            while (myAgrad + myN < myAlfappgrad)
            {
                // The strict test stops the loop before the end angle. From 0° to 90° at 6° it
                // saves 6° … 84°, which is 14 points, and the end point makes 15.
                myAgrad += myN;
                myAaradn = MathEx.Radian(myAgrad);

                if (myIsK == 0)
                {
                    myPolygon.X = (float)(myAar * Math.Cos(myAaradn) + myI);
                    myPolygon.Y = (float)(myAar * Math.Sin(myAaradn) + myJ);
                    myPolygon.Z += (float)myDeltaxyz;
                }
                if (myIsK == 1)
                {
                    myPolygon.X += (float)myDeltaxyz;
                    myPolygon.Y = (float)(myAar * Math.Sin(myAaradn) + myJ);
                    myPolygon.Z = (float)(myAar * Math.Cos(myAaradn) + myI);
                }
                if (myIsK == 2)
                {
                    myPolygon.X = (float)(myAar * Math.Cos(myAaradn) + myI);
                    myPolygon.Y += (float)myDeltaxyz;
                    myPolygon.Z = (float)(myAar * Math.Sin(myAaradn) + myJ);
                }

                SavePoint();
            }

            //hier Endkoordinaten holen sonst Rundungsfehler möglich
            myPolygon.X = (float)myX;
            myPolygon.Y = (float)myY;
            myPolygon.Z = (float)myZ;

            SavePoint();
		}

        private void SavePoint()
        {
            // Called once per intermediate angle and once for the end point.
            myPolygons.Add(myPolygon.ToByteArray());
        }


        /// <summary>
        /// Liste der entstehenden Polygone
        /// </summary>
        public List<byte[]> PolygonList
        {
            // Returns the internal list itself; the next SetParams clears it, so a caller must
            // copy it to keep the points.
            get { return myPolygons; }
        }

    }
}
