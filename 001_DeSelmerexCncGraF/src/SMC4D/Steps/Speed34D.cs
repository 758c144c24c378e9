/*
 * Collects the distinct positive speeds found in the document's vector data, only when FileType
 * equals "*.nc;*.ncp" exactly; any other type returns an empty list. It reads the polygon list
 * when it has entries, otherwise the flat Bytes array. Duplicates are removed with IsNewSpeed, and
 * the static GetSpeed rescales a single speed value.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using De.Selmerex.Utility.CNC;


namespace De.Selmerex.CncGraF.SMC4D.Steps
{
  /// <summary>
  /// Lädt alle Speed-Vectoren aus dem Document
  /// </summary>
  public class Speed34D
  {
    private Document.CncGraFDoc         myDocument;

    public Speed34D(Document.CncGraFDoc aDocument)
    {
      myDocument                   = aDocument;
    }
    /// <summary>
    /// Liste aufbauen
    /// </summary>
    public ArrayList CreateList()
    {
      ArrayList                         aList               = new ArrayList();

      if (myDocument.FileType == "*.nc;*.ncp")
      {
        if (myDocument.CncEditor.GetVectors().List.Count > 0)
        {
          float                         aSpeed;
          foreach (byte[] aByte in myDocument.CncEditor.GetVectors().List)
          {
            // Speed füllen
            aSpeed                      = Polygon.GetSpeed(aByte);
            // Zero and negative speeds are skipped; the list keeps first occurrences in the order
            // found.
            if (aSpeed > 0 && IsNewSpeed(aList, aSpeed) == true)
            {
              aList.Add(aSpeed);
            }
          }
        }
        else if (myDocument.CncEditor.GetVectors().Bytes != null)
        {

          float                         aSpeed;
          // One speed is read per 37-byte step, starting at offset 0.
          for (int  i=0; i < myDocument.CncEditor.GetVectors().Bytes.Length; i+=37)
          {
            // Speed füllen
            aSpeed                    = Polygon.GetSpeed(myDocument.CncEditor.GetVectors().Bytes, i);
            if (aSpeed > 0 && IsNewSpeed(aList, aSpeed) == true)
            {
            aList.Add(aSpeed);
            }
          }
        }
      }
      return aList;
    }
    /// <summary>
    /// Transformiert die Geschwindigkeit
    /// </summary>
    /// <param name="aSpeed">Geschwindigkeit im Array</param>
    /// <returns>Transformierte Geschwindigkeit</returns>
    public static float GetSpeed(float aSpeed, float aFactor )
    {
      // Example: 1200 / 60 = 20, and with factor 1.5 the result is 30.
      return (aSpeed / 60) * aFactor;
    }
    #region privates
    /// <summary>
    /// Linear search with exact float equality, so values that differ only by rounding count as
    /// different speeds.
    /// </summary>
    private bool IsNewSpeed(ArrayList aList, float aSpeed)
    {
      foreach (float aFloat in aList)
      {
        if (aFloat == aSpeed)
        {
          return false;
        }
      }
      return true;
    }
    #endregion
  }
}
