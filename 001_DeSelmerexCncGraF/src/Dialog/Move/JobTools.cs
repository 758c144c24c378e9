/*
 * Swaps one entry of a job list with the nearest entry, in a chosen direction, whose tool is
 * marked active. Reverse finds the start entry by its T number through GetStartIndex.
 * GetNextUsedTxx then walks from that entry and skips entries whose ToolProperty in the polygon
 * list's tool table is not Activ. Reverse swaps the two positions in place.
 */
namespace De.Selmerex.CncGraF.Dialog.Move
{
    using System;
    using System.Collections;
    using De.Selmerex.Utility.CNC;
    
    
    /// <summary>
    /// Job-Tools
    /// </summary>
    public class JobTools
    {
        
        /// <summary>
        /// Constructor
        /// </summary>
        public JobTools()
        {
        }
        
        /// <summary>
        /// Job umkehren
        /// </summary>
        /// <param name="aTools">Jobs</param>
        /// <param name="aList">Werkzeugliste</param>
        /// <param name="aTxx">Start Txx</param>
        /// <param name="aPlus">true: aufstsigend</param>
        public void Reverse(System.Collections.ArrayList aTools, PolygonList aList, int aTxx, bool aPlus)
        {
            // Gives -1 when no entry has T == aTxx; GetNextUsedTxx passes -1 straight back, so the
            // list is left unchanged.
            int tStartIndex = this.GetStartIndex(aTools, aTxx);
            int tStopIndex = this.GetNextUsedTxx(aTools, aList, tStartIndex, aPlus);
            // Also -1 when no active entry lies in the search direction, for example when the
            // start entry is already at that end of the list.
            if ((tStopIndex != -1))
            {
                // Both slots receive Clone results instead of the original references. Example:
                // T1,T2,T3 with T2 inactive, Reverse(list, polys, 3, true): start index 2, index 1
                // skipped, index 0 active, so the list becomes T3,T2,T1 and T2 stays where it was.
                Txx tTxx = ((Txx)(((Txx)(aTools[tStartIndex])).Clone()));
                Txx tNextTxx = ((Txx)(((Txx)(aTools[tStopIndex])).Clone()));
                aTools[tStartIndex] = tNextTxx;
                aTools[tStopIndex] = tTxx;
            }
        }
        
        /// <summary>
        /// StartIndex bestimmen
        /// </summary>
        /// <param name="aTools">Jobs</param>
        /// <param name="aTxx">Start Txx</param>
        /// <returns>aktiens Index bzw. -1</returns>
        private int GetStartIndex(System.Collections.ArrayList aTools, int aTxx)
        {
            for (int i = 0; (i < aTools.Count); i = (i + 1))
            {
                // The first match wins, so with duplicate T numbers the later entries are never
                // chosen as the start.
                if ((((Txx)(aTools[i])).T == aTxx))
                {
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Nchsten aktiven TXX
        /// </summary>
        /// <param name="aTools">Jobs</param>
        /// <param name="aIndex">Start Txx</param>
        /// <param name="aPlus">true: aufstsigend</param>
        /// <returns>next Index bzw. -1</returns>
        private int GetNextUsedTxx(System.Collections.ArrayList aTools, PolygonList aList, int aIndex, bool aPlus)
        {
            // A -1 start index is passed through unchanged.
            if ((aIndex != -1))
            {
                if (aPlus)
                {
                    // aPlus true scans toward index 0 and false toward the end of the list; the
                    // start entry itself is never tested.
                    for (int i = (aIndex - 1); (i >= 0); i = (i - 1))
                    {
                        // The entry's T number is looked up in the tool table of aList, so each T
                        // in the list must resolve to a ToolProperty there.
                        ToolProperty tTool = aList.Tools.GetTool(((Txx)(aTools[i])).T);
                        if (tTool.Activ)
                        {
                            return i;
                        }
                    }
                }
                else
                {
                    for (int i = (aIndex + 1); (i < aTools.Count); i = (i + 1))
                    {
                        ToolProperty tTool = aList.Tools.GetTool(((Txx)(aTools[i])).T);
                        if (tTool.Activ)
                        {
                            return i;
                        }
                    }
                }
            }
            return -1;
        }
    }
}
