/*
 * Builds and reads the radius working list that the editor keeps next to its main vector list.
 * AddToEditing copies every cutting run of one tool from the vector list into the radius list. It
 * uses GetStartForAll to find where a run begins and GetCountForAll to measure it.
 * GetMillPolygonList then returns the radius list with active tools, tool sequence and tool
 * properties taken from the vector list, or the vector list itself when the radius list is empty.
 */
using System.Collections.Generic;

// Editors using
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Edit
{
    /* *********************************************
     * 
     * This class if for all the things that are
     * for to build up an radius. So when the
     * tool has an radius the radius should be
     * changed by the for radius build up lines
     * 
     * *********************************************
     */
    public class Radius
    {
        private CncEditor myCncEditor;
        
        public Radius(CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
        }

        public PolygonList GetMillPolygonList()
        {
            // An empty radius list means AddToEditing has added nothing, so the plain vector list
            // is returned at the end.
            if (myCncEditor.GetRadius().List.Count > 0)
            {
                PolygonList _MillPolygonList = new PolygonList(myCncEditor.GetRadius().GetDimension());

                /* **************
                 * INDEXED
                 * **************
                 */
                _MillPolygonList.List = myCncEditor.GetRadius().List;
                // Active tool numbers are rebuilt only when none are known yet, because the tool
                // loop below depends on them.
                if(myCncEditor.GetRadius().ActiveTools.Count == 0)
                {
                    myCncEditor.GetRadius().UpdateActiveToolNumbers();
                }
                _MillPolygonList.ActiveTools = myCncEditor.GetRadius().ActiveTools;

                /* ***********
                 * SEQUENCE
                 * ***********
                 */
                _MillPolygonList.ActiveToolsSequenceFromFile = myCncEditor.GetVectors().ActiveToolsSequenceFromFile;

                /* ***************
                 * TOOLLIST
                 * ***************
                 */
                foreach (Txx _Txx in myCncEditor.GetRadius().ActiveTools)
                {
                    // Tool properties are looked up by tool number in the vector list's tool table
                    // and written into the new list.
                    ToolProperty _Tool = myCncEditor.GetVectors().Tools.GetTool(_Txx.T);
                    _MillPolygonList.Tools.UpdateTool(_Tool);
                }
                // Bounds are recomputed for the assembled list before it is handed out.
                _MillPolygonList.UpdateMinMax();
                return _MillPolygonList;
            }
            return myCncEditor.GetVectors();
        }

        private bool IsRadius(PolygonList aSource, byte aTxx)
        {
            foreach (Txx _Txx in aSource.ActiveTools)
            {
                if (_Txx.T == aTxx) return true;
            }
            return false;
        }

        public void AddToEditing(byte aTxx)
        {
            int _EndOfFor;
            // Runs are collected one after another. With entries 0 up, 1 down, 2 down and 3 up,
            // all on tool aTxx, the start is 0 and the count is 3, so entries 0 to 2 are cloned
            // and the next search begins at 3. A start of -1 ends the loop.
            int _StartOfFor = GetStartForAll(0, aTxx);
            while (_StartOfFor != -1)
            {
                _EndOfFor = GetCountForAll(_StartOfFor) + _StartOfFor;
                for (int _For = _StartOfFor; _For < _EndOfFor; _For++)
                {
                    // Each entry is cloned, so the radius list gets its own byte arrays.
                    myCncEditor.GetRadius().List.Add((byte[])myCncEditor.GetVectors().List[_For].Clone());
                }
                _StartOfFor = GetStartForAll(_EndOfFor, aTxx);
            }
        }

        /// <summary>
        /// Returns where the next run of tool aTxx begins at or after aIndex. This is the first
        /// down entry of that tool, moved back by one when possible so the run also takes the move
        /// leading to it, or -1 if there is none.
        /// </summary>
        private int GetStartForAll(int aIndex, byte aTxx)
        {
            for (int i = aIndex; i < myCncEditor.GetVectors().List.Count; i++)
            {
                if (Polygon.GetTx(myCncEditor.GetVectors().List[i]) == aTxx)
                {
                    if (Polygon.IsDown(myCncEditor.GetVectors().List[i]))
                    {
                        if (aIndex > i && !Polygon.IsDown(myCncEditor.GetVectors().List[i - 1]))
                            return i;
                        if (i > 0)
                            return i - 1;
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Counts entries from aIndex up to the first up entry that follows a down one. Tool
        /// numbers are not checked, so a run ends only on a change to up. If the list ends while
        /// down, the rest of the list is counted; with no down entry at all the result is -1.
        /// </summary>
        private int GetCountForAll(int aIndex)
        {
            bool _IsDown = false;
            
            for (int i = aIndex; i < myCncEditor.GetVectors().List.Count; i++)
            {
                if (!Polygon.IsDown(myCncEditor.GetVectors().List[i]))
                {
                    if (_IsDown)
                        return i - aIndex;
                   
                }
                else
                    _IsDown = true;
            }

            if (_IsDown)
                return myCncEditor.GetVectors().List.Count - aIndex;
            
            return -1;
        }
    }
}
