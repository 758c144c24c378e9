/*
 * Turns an HPGL plot file into a sequence of Polygon records written to a temporary file, tracking
 * pen state, position and tool number as it goes. Create runs HpglParser over the file, then
 * CreateLine passes each element through every Add* handler in a fixed order; each handler checks
 * whether its command text occurs in the element and, if so, parses the numbers and moves the
 * shared myPolygon. Points reach the file only through Save, which drops exact repeats, and the
 * writer is closed when Create ends, even on failure.
 */
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.File.Txt;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.Parser;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace De.Selmerex.Hpgl {
	/// <summary>
	/// Summary description for HpglReader.
	/// </summary>
	public class HpglReader : I_FileReader, I_CncData {

		/// <summary>
		/// Last coordinate pair read by ParsePointXY; CreatePolygons applies it through SetPolygon.
		/// </summary>
		float myX = 0;
		float myY = 0;
		/// <summary>
		/// Current pen state, position, tool and ID, changed in place by every handler; Save keeps
		/// a clone of it as myLastPolygon.
		/// </summary>
		Polygon myPolygon = new Polygon(0,0,0,0);
		Polygon myLastPolygon = null;
		PolygonList myPolygonList = null;
		StringParser myParser = new StringParser();
		PolygonWriter myWriter = null;
		ActiveTool myActiveTool = new ActiveTool();
		HpglParser myHpglParser = new HpglParser();
		string myFile = "";
		bool myRelative = false;
		/// <summary>
		/// Which of PD or PU last began a coordinate list, so a later element holding only further
		/// numbers continues that list.
		/// </summary>
		bool myPDSaved = false;
		bool myPUSaved = false;
		/// <summary>
		/// Parser position just after the last Y read, where CreatePolygons resumes for the next
		/// pair.
		/// </summary>
		int myIndex = 0;
		HpglProperties myProperties = null;
		string myMessage="";
		/// <summary>
		/// Progress counters: MaxCount is the element count and CurrentCount grows by one per
		/// processed element.
		/// </summary>
		long myMaxCount=0;
		long myCurrentCount=0;
	
		//--------------------------
		//--------------------------
		//Contructor / Destructor
		//--------------------------
		//--------------------------

		public HpglReader (HpglProperties aProperties, string aTempFile) {
			myProperties = aProperties;
			// The vector list and the writer are both built on the same temp file path.
			myPolygonList = new PolygonList(aTempFile , Dimension.Level2D, false);
			myPolygonList.LoadExactly = false; 
			myWriter = new PolygonWriter(aTempFile);
		}
	
		//--------------------------
		//--------------------------
		//Public methods
		//--------------------------
		//--------------------------
		
		public void ShowProperties(object aFormObject, De.Selmerex.Help.HelpSettings aHelpSettings) {
			// The dialog is shown only when the stored properties ask for it; otherwise the call
			// does nothing.
			if (myProperties.ViewPropertiesDialog) {
				ImportHpgl imp = new ImportHpgl(myProperties, aHelpSettings);
				imp.Show(aFormObject);
			}
		}
		
		public void Create(string aFile) {
			try {
				myFile = aFile;
				
				myHpglParser.Read(myFile);
				CreateLines();

			} catch (Exception e) {
				// The message is kept before rethrowing so a caller can still read it through
				// Message.
				myMessage = e.Message + " InnerException: " + e.InnerException;
				throw e;
			} finally {
				// Closing in finally ends the temp file whether or not parsing succeeded.
				myWriter.Close();
			}

		}
		
		public string Message	{
			get	{
				return myMessage;
			}
		}

		public string Name	{
			get	{
				return "Hpgl";
			}
		}

		public string FileType	{
			get	{
				return "*.plt";
			}
		}
		
		

		//--------------------------
		//--------------------------
		//Private methods
		//--------------------------
		//--------------------------		
		
		void CreateLines()
		{
			// Counts elements, not points, so progress advances once per command element.
			myMaxCount = myHpglParser.GetArrayList().Count;
			Init();
			foreach (string aLine in myHpglParser.GetArrayList()) {
				CreateLine(aLine);
				// The ID steps once per element, so all points saved from one element share an ID.
				myPolygon.ID++;
				myCurrentCount++;
			}			
		}
		
		

		public long MaxCount
		{
			get
			{
				return myMaxCount;
			}
		}

		public long CurrentCount
		{
			get
			{
				return myCurrentCount;
			}
		}


		/// <summary>
		/// Each run starts with no remembered PU/PD list, an empty vector list and IDs from 1.
		/// </summary>
		void Init() {			
			myPDSaved = false;
			myPUSaved = false;
			myPolygonList.List.Clear();			
			myPolygon.ID = 1;
		}
		
		//--------------------------
		//--------------------------
		//IO
		//--------------------------
		//--------------------------
		
		public PolygonList GetVectors()	{

			return myPolygonList;
		}

		public PolygonList GetDrills() {
			// HPGL input yields no separate drill list.
			return null;
		}

		public bool IsThis(string aFile) {
			// Both tests look only at the first 800 characters, upper-cased, and need the markers
			// within 100 characters of each other.
			int maxSpace = 100;

			try {
				TxtFile file = new TxtFile(aFile);
				string str = new string(file.Read(800)).ToUpper();

				//"PD", "PU", "PA"				
				int indexPD = str.IndexOf("PD");
				int indexPU = str.IndexOf("PU");

				// Example: IN;PU0,0;PD10,10; has PU at 3 and PD at 9, a gap of 6, so it is
				// accepted. Failing that, a file counts when PA appears in the first 100
				// characters and again within 100 characters after it.
				if (indexPD>=0	&&	indexPU>=0	&&	Math.Abs(indexPD-indexPU)<maxSpace) {
					return true;
				} else {
					int indexPA = str.IndexOf("PA");
					if (indexPA>=0 && indexPA<maxSpace) {
						int indexPA2 = str.IndexOf("PA", indexPA+1);
						if (indexPA2>0 && indexPA2-indexPA<maxSpace) {
							return true;
						}
					}
				}
			} catch (System.IO.IOException ex) {
				myMessage = ex.Message;
				throw ex;
			}
			return false;
		}


		//--------------------------
		//--------------------------
		//Private Methods
		//--------------------------
		//--------------------------
						
		void CreateLine(string aLine) {					
			// SP is handled first, so a tool number given in an element applies to every point
			// saved from it; the PU and PD continuation branches require opposite pen states, so a
			// bare-number element is picked up by at most one of them.
			AddTxx(aLine);
			AddPR(aLine);

			AddPU(aLine);
			AddPD(aLine);
			AddPA(aLine);
			AddAA(aLine);
			AddAR(aLine);
			AddCI(aLine);
		}
		
		void AddTxx(string aLine) {
			int index = aLine.IndexOf(C_Hpgl.SP);
			int startIndex = index;

			// A pen number above 255 makes byte.Parse throw, which Create records in Message and
			// rethrows.
			if (index!=-1 && myParser.ParseToStrNumber(aLine, startIndex, 1, false)) {
				myPolygon.T = GetNumber(byte.Parse(myParser.StrNumber));
			}
		}

		byte GetNumber(byte aT) {
			const int maxT = 99, minT = 0;

			// Pens above 99 are recorded in FailedTools and replaced by tool 0, so SP120 yields T
			// = 0 plus a failed entry for 120; the lower bound always holds for a byte.
			if (!((aT<=maxT	&&	aT>= minT))) {
				Txx txx = new Txx(aT);
				myPolygonList.FailedTools.Add(txx);
				return 0;
			} else {
				return aT;
			}
		}
		
		void AddPU(string aLine) {
			int index;
			if ((index = aLine.IndexOf(C_Hpgl.PU))!=-1) {			
				// The pen state is changed before the points are saved, so they carry it.
				myPolygon.SetUp();
				CreatePolygons(aLine, index, false);
				myPUSaved = true;
				myPDSaved = false;
			} else {
				// A later element with only numbers and no PD, AA, AR, PR or CI still continues a
				// pen-up list, parsed from the start of the element.
				if (!myPolygon.IsDown() && myPUSaved && 
					aLine.IndexOf(C_Hpgl.PD)==-1 &&
					aLine.IndexOf(C_Hpgl.AA)==-1 &&
					aLine.IndexOf(C_Hpgl.AR)==-1 &&
					aLine.IndexOf(C_Hpgl.PR)==-1 &&
					aLine.IndexOf(C_Hpgl.CI)==-1) {
					CreatePolygons(aLine, 0, false);
				}
			}
		}

		void AddPD(string aLine) {
			int index;
			if ((index = aLine.IndexOf(C_Hpgl.PD))!=-1) {			
				myPolygon.SetDown();
				// Before anything has been written, a pen-down copy at 0,0 is saved ahead of the
				// first drawn point.
				if (!myWriter.IsWrited) {
					Polygon p = myPolygon.Clone();
					p.X = 0;
					p.Y = 0;
					p.SetDown();
					Save(p);
				}

				// aLastXY true saves the current position once even when PD has no coordinates, so
				// a bare PD; still records the pen going down.
				CreatePolygons(aLine, index, true);
				myPUSaved = false;
				myPDSaved = true;
			} else {
				// Same continuation as for PU, but for a pen-down list, and PA also ends it.
				if (myPolygon.IsDown() && myPDSaved && 
					aLine.IndexOf(C_Hpgl.PU)==-1 &&
					aLine.IndexOf(C_Hpgl.AA)==-1 &&
					aLine.IndexOf(C_Hpgl.AR)==-1 &&					
					aLine.IndexOf(C_Hpgl.PR)==-1 && 
					aLine.IndexOf(C_Hpgl.CI)==-1 &&
					aLine.IndexOf(C_Hpgl.PA)==-1) {
					CreatePolygons(aLine, 0, false);
				}
			}
		}

		void AddPA(string aLine) {
			int index;
			if ((index = aLine.IndexOf(C_Hpgl.PA))!=-1) {			
				// PA switches to absolute mode, which stays in force for later elements until a
				// PR.
				myRelative = false;
				CreatePolygons(aLine, index, false);
			}
		}

		void AddAA(string aLine) {
			int index;
			if ((index = aLine.IndexOf(C_Hpgl.AA))!=-1) {			
				CreateAA(aLine, index);
			}
		}

		void AddAR(string aLine) {
			int index;
			if ((index = aLine.IndexOf(C_Hpgl.AR))!=-1) {			
				CreateAR(aLine, index);
			}
		}

		void AddCI(string aLine) {
			int index;
			if ((index = aLine.IndexOf(C_Hpgl.CI))!=-1) {			
				CreateCircle(aLine, index);
			}
		}

		void AddPR(string aLine) {
			int index;
			if ((index = aLine.IndexOf(C_Hpgl.PR))!=-1) {			
				// PR turns on relative mode; the flag persists across elements until a PA.
				myRelative = true;
				CreatePolygons(aLine, index, false);
			}
		}

		void CreatePolygons(string aLine, int aIndex, bool aLastXY)	{
			// The first pass runs if a pair parses or aLastXY is set; with aLastXY and no pair,
			// myX/myY keep their previous values, or zeros in relative mode. Each following pass
			// resumes at myIndex and stops once no full pair parses.
			for (int index = aIndex;ParsePointXY(aLine, index) || aLastXY;index = myIndex, aLastXY = false) {
				SetPolygon(myX,myY);
				Save(myPolygon);
				myActiveTool.UpdateActiveToolNumbers(myPolygon, myPolygonList.ActiveTools);
			}
		}

		void CreateAA(string aLine, int aIndex)	{
			double x,y;

			if (myParser.ParseToFloatNumber(aLine, aIndex, false))	{
				x = myParser.FloatNumber;
				if (myParser.ParseToFloatNumber(aLine, myParser.Index, false))	{
					y = myParser.FloatNumber;
					if (myParser.ParseToFloatNumber(aLine, myParser.Index, false))	{
						ArcCircle ac = new ArcCircle();
						// The three numbers go to ArcCircle with the current polygon and the
						// configured ArcSolution; its segments are saved and the current position
						// is then taken from BeginX/BeginY.
						ac.CreateAA(myPolygon, x, y, myParser.FloatNumber , myProperties.ArcSolution);
						AddToList(ac.GetArrayList());
						myPolygon.X = (float)ac.BeginX;
						myPolygon.Y = (float)ac.BeginY;
					}
				}
			}
		}

		void CreateAR(string aLine, int aIndex)	{
			float x,y;

			if (myParser.ParseToFloatNumber(aLine, aIndex, false))	{
				x = (float)myParser.FloatNumber;
				if (myParser.ParseToFloatNumber(aLine, myParser.Index, false))	{
					y = (float)myParser.FloatNumber;
					if (myParser.ParseToFloatNumber(aLine, myParser.Index, false))	{
						ArcCircle ac = new ArcCircle();
						// AR's first two numbers are offsets from the current position, so adding
						// them gives the absolute values the shared CreateAA path takes; at 100,50
						// an AR 10,-5 becomes 110,45.
						x += myPolygon.X;
						y += myPolygon.Y;
						ac.CreateAA(myPolygon, x, y, myParser.FloatNumber , myProperties.ArcSolution);
						AddToList(ac.GetArrayList());
						myPolygon.X = (float)ac.BeginX;
						myPolygon.Y = (float)ac.BeginY;
					}
				}
			}
		}

		void AddToList(List<Polygon> aList) {			
			foreach (Polygon item in aList) {
				Save(item);
				myActiveTool.UpdateActiveToolNumbers(myPolygon, myPolygonList.ActiveTools);
			}
		}

		void CreateCircle(string aLine, int aIndex)	{
			if (myParser.ParseToFloatNumber(aLine, aIndex, false)) {				
				ArcCircle ac = new ArcCircle();
				// The first number is truncated to a whole value through the long cast, so 12.7
				// becomes 12, before ArcCircle builds the circle from the current polygon.
				ac.CreateCI(myPolygon, (float)((long)myParser.FloatNumber) , myProperties.ArcSolution);
				AddToList(ac.GetArrayList());
			}
		}

		void SetPolygon(float aX,float aY)
		{
			// Relative mode adds the pair to the current position: from 10,20 a pair 5,-5 gives
			// 15,15, while absolute mode gives 5,-5.
			if (myRelative) {
				myPolygon.X = myPolygon.X+aX;
				myPolygon.Y = myPolygon.Y+aY;
			}
			else {
				myPolygon.X = aX;
				myPolygon.Y = aY;
			}
		}

		bool ParsePointXY(string aString, int aIndex) {
			// Succeeds only when two numbers parse in a row, and then myIndex points past the Y
			// value; on failure in relative mode the pair is zeroed so a forced PD point doesn't
			// move.
			if (myParser.ParseToFloatNumber(aString, aIndex, false))
			{
				myX = (float)myParser.FloatNumber;
				if (myParser.ParseToFloatNumber(aString, myParser.Index, false))
				{
					myY = (float)myParser.FloatNumber;
					myIndex = myParser.Index;
					return true;
				}
			}
			else if (myRelative)
			{
				myX = 0;
				myY = 0;
			}
			return false;
		}

		void Save(Polygon aPolygon)
		{
			if (myLastPolygon==null) {
				myWriter.Write(aPolygon);
				myLastPolygon  = aPolygon.Clone();				
			} else {
				// A point is written only if X, Y or the first Commands entry differs from the
				// last one written; the stored clone keeps later changes to myPolygon out of this
				// comparison.
				if (aPolygon.X != myLastPolygon.X || aPolygon.Y != myLastPolygon.Y || aPolygon.Commands[0]!=myLastPolygon.Commands[0]) {
					myWriter.Write(aPolygon);
					myLastPolygon  = aPolygon.Clone();
				}				
			}
		}
		
	}
}
