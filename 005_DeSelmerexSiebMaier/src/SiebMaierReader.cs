/*
 * Imports a Sieb & Maier drill file as a list of drill points. Create reads all lines through
 * SiebMaierParser, and CreateLine takes the X, Y and T values from each line. When a line has a
 * coordinate, CreateLine writes a raised, lowered, raised sequence to a temporary file through
 * PolygonWriter. One Polygon instance is reused for every line, so coordinates and the tool number
 * carry over between lines. IsThis checks the start of a file for numbered X and Y, and
 * ShowProperties can let the user edit the import settings first.
 */
using De.Selmerex.Utility.File.Txt;
using De.Selmerex.Utility.Parser;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.SiebMaier
{
	/// <summary>
	/// Sieb & Maier
	/// </summary>
	public class SiebMaierReader : I_FileReader, I_CncData
	{
		private PolygonList myPolygonList;
		private PolygonWriter myWriter;
		private SiebMaierProperties mySiebMaierProperties;
		private Polygon myPolygon = new Polygon();
		private StringParser myParser = new StringParser();

		private long myMaxCount, myCurrentCount;
		private string myFile = "";
		SiebMaierParser mySiebMaierParser = new SiebMaierParser();



		public SiebMaierReader(SiebMaierProperties aProperties, string aTempFile)
        {	
			myPolygonList = new PolygonList(aTempFile, Dimension.Level2D, false);
			myPolygonList.LoadExactly = false;
			// The polygon list and the writer are built on the same temporary file, and the writer
			// is closed at the end of Create.
			myWriter = new PolygonWriter(aTempFile);

			mySiebMaierProperties = aProperties; 
        }


        #region I_MyIndicator

        public long MaxCount
        { get { return myMaxCount; } }


        public long CurrentCount
        { get { return myCurrentCount; } }

        #endregion
		

		#region I_FileReader

		public string Name
		{ get { return "Sieb & Maier"; } }

		
		public string FileType
		{ get { return "*.drl"; } }


        private string myMessage = "";


		public void ShowProperties(object aFormObject, De.Selmerex.Help.HelpSettings aHelpSettings)
		{
            // The dialog can clear this flag itself, which lets a user turn off later prompts.
            if (mySiebMaierProperties.ViewPropertiesDialog)
            {
                ImportSiebMaier myInputSiebMaier = new ImportSiebMaier(mySiebMaierProperties, aHelpSettings);
                myInputSiebMaier.Show(aFormObject);
            }
		}


		/// <summary>
		/// Importiere SiebMaier Datei in ein Datei von Polygonen.
		/// </summary>
		public void Create(string aFile)
		{
            myFile = aFile;
			myPolygonList.List.Clear();
			
			try
			{
                mySiebMaierParser.Read(myFile);
                
                myMaxCount = mySiebMaierParser.GetArrayList().Count;
                foreach (string myLine in mySiebMaierParser.GetArrayList())
				{
					CreateLine(myLine);
					myCurrentCount ++;
				}
            }
            catch (System.IO.IOException e)
            {
                myMessage = e.Message;
                throw e;
            }
          
			finally
			{
				myWriter.Close();
			}
		}


        public string Message
        { get { return myMessage; } }


		public bool IsThis(string aFile) 
		{
			// A file is accepted only if X and Y appear within 50 characters of each other in the
			// first 800 characters, each followed by a number; for example, X1000Y2000 gives
			// indexes 0 and 5, a distance of 5.
			int myMulty = 50;

			try
			{
				TxtFile myFile = new TxtFile(aFile);
				string myLine = new string(myFile.Read(800)).Replace(" ", "").ToUpper();
				
				int myIndexX = myLine.IndexOf('X');
				int myIndexY = myLine.IndexOf('Y');
				
				if (myIndexX >= 0 && myIndexY >= 0 && 
					System.Math.Abs(myIndexX - myIndexY) < myMulty && 
					myLine.Length > myIndexX + 1 && myLine.Length > myIndexY + 1)
				{
					StringParser myParser = new StringParser();
					if (myParser.ParseToStrNumber(myLine, myIndexX + 1, 1, true))
						if (myParser.ParseToStrNumber(myLine, myIndexY + 1, 1, true))
							return true;
				}
			}
			catch (System.IO.IOException e)
			{
                myMessage = e.Message;
                throw e;
			}
			return false;
		}

		#endregion


		private void CreateLine(string aLine) 
		{
			bool mySaveCommand = false;
			// Starting from the previous point means a line with only X or only Y keeps the other
			// coordinate from earlier lines.
			float myX = myPolygon.X;
			float myY = myPolygon.Y;

			// IsCoordinate leaves the digits in myParser.StrNumber, so they must be read here
			// before the Y check overwrites them.
			if (IsCoordinate(aLine, myPolygon.X, C_SiebMaier.X))
			{
				// The digits are right-padded with zeros to five characters, so a StrNumber of 12
				// becomes 12000 and 12345 stays as it is; longer strings are not padded.
				if (mySiebMaierProperties.Always5SiebMaier)
				{
					string myWriteX = myParser.StrNumber;
					for (int i=0; i<5-myParser.StrNumber.Length; i++)
						myWriteX += "0";
					
					myX = float.Parse(myWriteX);
				}
				else
					myX = float.Parse(myParser.StrNumber);

				mySaveCommand = true;
			}


			if (IsCoordinate(aLine, myPolygon.Y, C_SiebMaier.Y))
			{
				if (mySiebMaierProperties.Always5SiebMaier)
				{
					string myWriteY = myParser.StrNumber;
					for (int i=0; i<5-myParser.StrNumber.Length; i++)
						myWriteY += "0";
					
					myY = float.Parse(myWriteY);
				}
				else
					myY = float.Parse(myParser.StrNumber);

				mySaveCommand = true;
			}


			// The tool number is set before saving, so a T on the same line as coordinates applies
			// to that point.
			SetTxx(aLine);
			
			if (mySaveCommand)	
				SaveCommand(myX, myY);
		}
		

		private void SetTxx(string aLine)
		{
			int myIndexT = aLine.IndexOf(C_SiebMaier.T);
			// byte.Parse accepts only 0 to 255, so a larger tool number throws OverflowException
			// instead of reaching GetNumber.
			if (myIndexT != -1 && myParser.ParseToStrNumber(aLine, myIndexT + 1, 0, true))
				myPolygon.T = GetNumber(byte.Parse(myParser.StrNumber));
		}
		

		private bool IsCoordinate(string aLine, float aCoordinate, char aTyp)
		{
			int myIndexD = aLine.IndexOf(aTyp);
			if (myIndexD != -1 && myParser.ParseToStrNumber(aLine, myIndexD + 1, 1, true))
				return true;

			return false;
		}


		/// <summary>
		/// Speichere Koordinaten.
		/// </summary>
		private void SaveCommand(float aX, float aY) 
		{
			// One point yields three records of the same polygon: raised, lowered, raised.
			myPolygon.X = aX;
			myPolygon.Y = aY;

			myPolygon.SetUp();
			myWriter.Write(myPolygon);

			myPolygon.SetDown();
			myWriter.Write(myPolygon);

			myPolygon.SetUp();
			myWriter.Write(myPolygon);
		}


		#region Bohrer Ersatzwerkzeug

		/// <summary>
		/// Rückgabe vom Werkzeugnummer.
		/// </summary>
		private byte GetNumber(byte aT)
		{
			int myMax = 99;
			int myMin = 0;

			// Tool numbers above 99 are recorded in FailedTools and replaced by 0; for example,
			// T150 logs tool 150 and the point uses tool 0.
			if (aT > myMax || aT < myMin)
			{
				Txx myT = new Txx(aT);
				myPolygonList.FailedTools.Add(myT);

				return 0;
			}
			else
				return aT;
		}

		#endregion
  
	
		#region I_CncData

		/// <summary>
		/// This reader produces only drill points, so GetVectors returns null and callers must
		/// check for it.
		/// </summary>
		public PolygonList GetVectors() { return null; }


		public PolygonList GetDrills() { return myPolygonList; }

		#endregion

	}

}
