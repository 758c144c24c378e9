/*
 * Collects subprograms from the part of an NC program that comes after the first block containing
 * M30, and hands back copies of them by number. ReadLxx walks the parser's cleaned lines. It opens
 * a list at each block where L follows G98, appends the blocks after it, and stores the list when
 * a G98 block containing L0 closes it. GetLxx then searches the stored lists.
 */
using System;
using System.Collections.Generic;

namespace De.Selmerex.Din66025
{
   /// <summary>
   /// Sucht in der NC-Programmdatenen nach Unterprogrammen der Form:
   ///
   /// G98 Lxx
   ///    N10 ...
   ///    N...
   /// G98 L0
   /// </summary>
   public class Lxx
   {
      /// <summary>
      /// Each entry holds its header, such as "L12", first, then its blocks; entries from repeated
      /// ReadLxx calls accumulate.
      /// </summary>
      List<List<string>> mySubPrograms = new List<List<string>>();

      public Lxx()
      { 
      }

      /// <summary>
      /// Liest die Unterprogramme ein
      /// </summary>
      public void ReadLxx(Din66025Parser aDin66025Parser)
      {
         List<string> theLxx = new List<string>();
         bool theEnde = false;
         bool theInSubProgram = false;
         // Restored in finally, so Position is set back to this value even when reading throws and
         // the exception is swallowed.
         long theStartPosition = aDin66025Parser.Position;

         try
         {
            while (aDin66025Parser.Read())
            {
               if (theEnde)
               {
                  int theG98 = aDin66025Parser.Current.IndexOf("G98");
                  int theL = aDin66025Parser.Current.IndexOf("L");
                  if ((theG98 != -1) && (theL != -1) && (theL > theG98))
                  {
                     theInSubProgram = true;
                     int theLEnd = aDin66025Parser.Current.IndexOf("L0");
                     if (theLEnd != -1)
                     {
                        // A list holding only its header is dropped.
                        if (theLxx.Count > 1)
                        {
                           mySubPrograms.Add(theLxx);
                        }
                        theInSubProgram = false;
                     }
                     else
                     {
                        theLxx = new List<string>();
                        // Keeps the text from L on: "G98 L12" gives "L12", which GetLxx parses as
                        // 12.
                        theLxx.Add(aDin66025Parser.Current.Substring(theL));
                     }
                  }
                  else
                  {
                     if (theInSubProgram)
                     {
                        theLxx.Add(aDin66025Parser.Current);
                     }
                  }
               }
               else
               {
                  int theM30 = aDin66025Parser.Current.IndexOf("M30");
                  if (theM30 != -1)
                  {
                     theEnde = true;
                  }
               }
            }
         }
         catch
         {
         }
         finally
         {
            aDin66025Parser.Position = theStartPosition;
         }
      }

      /// <summary>
      /// Liefert eine Liste mit den Programmsätzen zurück.
      /// </summary>
      public List<string> GetLxx(int aLxx)
      {
         foreach (List<string> theItem in mySubPrograms)
         {
            if (theItem.Count > 0)
            {
               // Skips the leading L; the first list whose number matches wins, and null comes
               // back when none does.
               int theNumber = int.Parse(theItem[0].Substring(1));
               if (theNumber == aLxx)
               {
                  List<string> theProgrammsaetze = new List<string>();
                  foreach (string theString in theItem)
                  {
                     theProgrammsaetze.Add(theString);
                  }
                  return theProgrammsaetze;
               }
            }
         }
         return null;
      }

   }
}
