using System;
using System.IO;

namespace De.Selmerex.Din66025
{
  /// <summary>
  /// Liest ein NC-Programm nach DIN66025 zeilenweise ein.
  /// </summary>
  public class Din66025Parser 
  {
    private De.Selmerex.Utility.File.Txt.TxtFile myTxtFile = null;    // Die zu ˆffnende Datei.
    private string myLine = "";             // Die zuletzt gelesene Zeile.
    private string myFile = "";             // Der Dateiname.
    private string myCurrent = "";          // Die zuletzte von Read gelesene Zeile.

		#region --- Konstruktoren

    /// <summary>
    /// Ein neuer <see cref="De.Selmerex.Din66025.Din66025Parser"/>.
    /// </summary>
    public Din66025Parser()
    {
    }

		#endregion

		#region --- einfache Methoden ( Read(), Open(), Close() )

    /// <summary>
    /// Returns true for every physical line, including skipped ones where Current is empty. It
    /// returns false only at the end of the file, so callers must accept an empty Current.
    /// </summary>
    public bool Read()
    {
		 while (myTxtFile.ReadPLine())
		  {
        myLine = myTxtFile.Current.Trim();
        // Empty lines, lines starting with ';' or '%', and lines wholly in parentheses are
        // skipped.
        if (myLine.Length > 0 && myLine[0] != ';' && myLine[0] != '%' &&
            !(myLine[0] == '(' && myLine[myLine.Length - 1] == ')'))
        {
            myCurrent = myLine.ToUpper();
            // Everything from the first '(' to the last ')' is removed as one span, so "G01 (A) X1
            // (B) Y2" becomes "G01 Y2". A '(' without a ')' leaves the line unchanged. A ';'
            // comment is cut only when the line has no '('.
            int theCRL1 = myCurrent.IndexOf('(', 0);
            if (theCRL1 != -1)
            {
                int theCRL2 = myCurrent.LastIndexOf(')');
                if (theCRL2 != -1)
                {
                    if (myCurrent.Length > theCRL2 + 1)
                    {
                        myCurrent = myCurrent.Substring(0, theCRL1) + myCurrent.Substring(theCRL2 + 1).Trim();
                    }
                    else
                    {
                        myCurrent = myCurrent.Substring(0, theCRL1).Trim();
                    }
                }
            }
            else
            {
                int theCRL1_2 = myCurrent.IndexOf(';', 0);
                if (theCRL1_2 != -1)
                {
                    myCurrent = myCurrent.Substring(0, theCRL1_2);
                }
            }

            return true;
        }
        myCurrent = "";
        return true;
      }
      return false;

    }

    /// <summary>
    /// Setzt den Positionszeiger auf die gew¸nschte Position.
    /// </summary>
    public long Position
    {
      // Requires Open first, because before that myTxtFile is null. Counter instead returns 0 when
      // no file is open.
      set
      {
        myTxtFile.Position = value;
      }
      get
      {
        return myTxtFile.Position;
      }
    }

    /// <summary>
    /// Der Dateiname der zu lesenden Datei.
    /// </summary>
    public string File
    {
      get
      {
        return myFile;
      }
      set
      {
        myFile = value;
      }
    }

    /// <summary>
    /// Die aktuelle Zeile.
    /// </summary>
    public string Current
    {
      get
      {
        return myCurrent;
      }
    }

    /// <summary>
    /// Der Positionszeiger.
    /// </summary>
    public long Counter
    {
      get
      {
        if (myTxtFile != null)
        {
          return myTxtFile.Counter;
        }
        return 0;
      }
    }


		/// <summary>
		/// NC-Programmlänge
		/// </summary>
    public long Length
    {
      get
      {
        return myTxtFile.Length;
      }
    }

    /// <summary>
    /// ˆffnet die Datei. <see cref="File"/>
    /// </summary>
    public void Open()
    {
      myTxtFile = new De.Selmerex.Utility.File.Txt.TxtFile(myFile);
    }

    public void Close()
    {
      if (myTxtFile != null)
      {
        // Close also empties the PLine buffer, so a later Open does not return lines from the
        // previous file.
        myTxtFile.Close();
        myTxtFile.ClearPLineBuffer();
      }
    }
    #endregion

  }
}
