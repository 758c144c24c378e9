/*
 * Reads an ASCII text file in one of two ways: streaming lines with ReadLine, or loading the whole
 * file into a char buffer that ReadPLine splits into non-empty lines. Both paths advance the
 * shared myPosition, which Position, Counter and Length report against the size of the file or the
 * buffer. Open always resets the position to 0, and Close releases the reader.
 */
using System;
using System.IO;
using System.Text;

namespace De.Selmerex.Utility.File.Txt
{
	public class TxtFile 
	{
		#region field
		
		private string myFileString = null;
		private string myLine = null;					// current Line
		private FileInfo myFileInfo = null;   
		private StreamReader myFile = null;
		private StringBuilder myStringBuilder = new StringBuilder();
		private char[] myBuffer = null;
		private long myPosition = 0;
		
		#endregion

		public TxtFile(string aFileString)
		{
			myFileString = aFileString;
			myFileInfo = new FileInfo(myFileString);
		}

		/// <summary>
		/// Allocates one char per file byte, which matches because ASCII decoding yields one char
		/// per byte. The reader is closed in finally even when reading throws.
		/// </summary>
		public char[] ReadToEnd()
		{
			try 
			{
				Open();
				char[] aBufferString = new char[myFileInfo.Length];
				myFile.Read(aBufferString, 0, (int)myFileInfo.Length);
				return aBufferString;
			} 
			catch (Exception aException)
			{
				throw aException;
			} 
			finally 
			{
				Close();
			}
		}

		/// <summary>
		/// Reopens the file on each call, so it always reads from the start and Position ends up
		/// equal to the number of chars returned. It returns at most aBytes chars, or fewer for a
		/// shorter file.
		/// </summary>
		public char[] Read(int aBytes)
		{
			try 
			{
				Open();
				char[] aBufferString = null;
				if(myFileInfo.Length<aBytes)
				{
					aBufferString = new char[myFileInfo.Length];          
					myFile.Read(aBufferString, 0, (int)myFileInfo.Length);
				}
				else
				{
					aBufferString = new char[aBytes];          					
					myFile.Read(aBufferString, 0, aBytes);
				}
				myPosition +=aBufferString.Length;
				return aBufferString;
			} 
			catch (IOException aException)
			{
				throw aException;
			} 
			finally 
			{
				Close();
			}
		}

		/// <summary>
		/// Loads the whole file on the first call, then skips CR and LF characters until a line has
		/// content, so empty lines are never returned. It returns false once the buffer is used up
		/// and no characters were gathered.
		/// </summary>
		public bool ReadPLine()
		{			
			if(myBuffer == null)
			{
				try 
				{
					myBuffer = ReadToEnd();
					myPosition = 0;
				}
				catch (Exception aException)
				{
					throw aException;
				}						
			}

			myStringBuilder.Remove(0, myStringBuilder.Length);

			while(myPosition<myBuffer.Length)
			{				
				if(myBuffer[myPosition] != '\r' && myBuffer[myPosition] != '\n')
					myStringBuilder.Append(myBuffer[myPosition]);												
				else if(myStringBuilder.Length>0)
				{
					myPosition++;
					break;
				}
				myPosition++;
			}

			myLine = myStringBuilder.ToString();
			if(myPosition+1>=myBuffer.Length && myStringBuilder.Length == 0)
				return false;
			return true;			
		}

		public bool ReadLine()
		{			
			try 
			{
				if(myFile == null)
					Open();

				myLine = myFile.ReadLine();
				if(myLine==null)
				{
					Close();
					myPosition = myFileInfo.Length;
					return false;
				}
				// Adds two for a CR LF terminator, so Position can move past the file length;
				// Counter caps it at that length.
				myPosition += myLine.Length+2;
				return true;
			} 
			catch (IOException aException)
			{
				throw aException;
			} 
		}

		public long Position
		{
			get { return myPosition; }
			set { myPosition = value; }
		}
	
		public long Length
		{
			get { if(myBuffer!=null) return myBuffer.Length; return myFileInfo.Length; }
		}

		public string Current
		{
			get { return myLine; }
		}

		public long Counter
		{
			get 
			{ 
				if(myPosition>= myFileInfo.Length) 
					return myFileInfo.Length;
				return myPosition;
			}
		}
		#region PrivateMethod

		private void Open()
		{
			myFile = new StreamReader(myFileString, System.Text.Encoding.ASCII);
			myPosition = 0;
		}

		#endregion

		public void Close()
		{
			if(myFile!=null)
			{
				myFile.Close();	
				myFile = null;
			}
		}

		/// <summary>
		/// After this call, the next ReadPLine reloads the file and starts again at position 0.
		/// </summary>
		public void ClearPLineBuffer()
		{
			myBuffer = null;				
			myStringBuilder.Remove(0, myStringBuilder.Length);
		}
	}
}
