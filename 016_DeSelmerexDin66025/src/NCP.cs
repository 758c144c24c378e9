using System;
using System.IO;

namespace De.Selmerex.Din66025
{
   /// <summary>
   /// Ersetzt in einem Programmsatz NCP-Terme durch DIN66025.
   /// </summary>
   public class NCP
   {
      /// <summary>
      /// C_NCP and C_DIN are parallel arrays, so entry i of one is replaced by entry i of the
      /// other, for example "MOVEABS" by "G01". Keep both arrays the same length and order.
      /// </summary>
      private string[] C_NCP = { "FASTABS", "MOVEABS", "VEL", "SPINDLE CW", "SPINDLE OFF", "COOLANT ON", "COOLANT OFF", "GETTOOL", "CCWABS", "CWABS", "COOLANT OFF", "PLANE XY", "PLANE XZ", "PLANE YZ" };
      private string[] C_DIN = { "G00", "G01", "F", "M03", "M05", "M08", "M09", "T", "G03", "G02", "M09", "G17", "G18", "G19" };
      private bool myNCP = false;
      /// <summary>
      /// <see cref="De.Selmerex.Din66025.NCP"/>Konstruktor
      /// </summary>
      public NCP()
      { 
      }

      /// <summary>
      /// Überprüft ob NCP-NC Programm übergebenen wird.
      /// </summary>
      /// <param name="aFile">Die zu prüfende Datei.</param>
      public void Check(string aFile)
      {
         De.Selmerex.Utility.File.Txt.TxtFile theTxtFile = new De.Selmerex.Utility.File.Txt.TxtFile(aFile);
         myNCP = false;

         try
         {
            // Only the first 800 characters are checked, upper-cased, for FASTABS or MOVEABS.
            string theString = new string(theTxtFile.Read(800)).ToUpper();
            if (IsThis(theString))
            {
               myNCP = true;
            }
         }
         catch (IOException aException)
         {
            throw aException;
         }
         
      }

      /// <summary>
      /// Ersetzung der Terme
      /// </summary>
      /// <param name="aString">Eingangsstring</param>
      /// <returns>Ausgebenen String</returns>
      public string Get(string aString)
      {
         if (myNCP)
         {
            for(int i = 0; i < C_NCP.Length; i++)
            {
               // Every term found is replaced, in array order, and every occurrence of it.
               // The search is case-sensitive, so the line must already be upper case.
               int theIndex = aString.IndexOf(C_NCP[i]);
               if (theIndex != -1)
               {
                  aString = aString.Replace(C_NCP[i], C_DIN[i]);
               }
            }
         }
         return aString;
      }

      public bool IsNCP
      {
         get
         {
            return myNCP;
         }
      }

      public bool IsThis(string aString)
      {
         if (aString.IndexOf("FASTABS") != -1)
         {
            return true;
         }
         if (aString.IndexOf("MOVEABS") != -1)
         {
            return true;
         }
         return false;
      }
   }
}
