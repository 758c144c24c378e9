/*
 * Reads polygons from a polygon list, whether it holds packed bytes or a list of objects. It also
 * decides at which polygon a run starts: the pause point when resuming, the given index during
 * repetition, or zero. While finding the pause point it records the last spindle speed set before
 * it.
 */
using De.Selmerex.CncGraF.Document;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.SMC4D.Steps.General
{
	public class Access
	{
        private int mySpindleSpeed = -1;
        private CncGraFDoc myDocument;

        public Access(CncGraFDoc aDocument)
        {
            myDocument = aDocument;
        }
        /// <summary>
        /// Packed lists use a fixed 37-byte stride, so index 3 reads from byte offset 111. GetSize
        /// divides the buffer length by the same stride, so a 370-byte buffer holds 10 polygons.
        /// </summary>
        public Polygon GetPolygon(PolygonList aPolygonList, int aIndex)
        {
            if (aPolygonList.Bytes != null)
            {
                return new Polygon(aPolygonList.Bytes, aIndex * 37);
            }
            else
            {
                return new Polygon(aPolygonList.List[aIndex]);
            }
        }
        public int GetSize(PolygonList aPolygonList)
        {
            if (aPolygonList.Bytes != null)
            {
                return aPolygonList.Bytes.Length/37;
            }
            else
            {
                return aPolygonList.List.Count;
            }
        }
        /// <summary>
        /// With an exact pause and a stored pause position, the start moves back one polygon. The
        /// pause index is returned only if that polygon's T equals aTxx; otherwise, or when IsPause
        /// gives -1, the repetition index or 0 applies. Example: IsPause 5 with an exact pause
        /// gives 4, which is returned if polygon 4 has T equal to aTxx.
        /// </summary>
        public int GetStart(PolygonList aPolygonList, int aIndex, byte aTxx)
        {
            if (myDocument.Pause.Execute)
            {
                int _index = aPolygonList.IsPause();
                FindSpindleSpeed(aPolygonList, _index);
                if (myDocument.CncEditor.Settings.Pause.ExaktPause && myDocument.CncEditor.Settings.Pause.Position != null)
                {
                    _index--;
                }
                if (_index > -1)
                {
                    Polygon _polygon = aPolygonList.GetPolygon(_index);
                    if (aTxx == _polygon.T)
                    {
                        return _index;
                    }
                }
            }
            if (myDocument.Settings.Job.IsRepetition(myDocument.FileType) && aIndex != -1)
            {
                return aIndex;
            }

            return 0;
        }
        /// <summary>
        /// Walks back from the start index and keeps the first speed that is not -1. If none is
        /// found, or the start is -1, SpindleSpeed stays -1.
        /// </summary>
        private void FindSpindleSpeed(PolygonList aPolygonList, int aStartIndex)
        {
            mySpindleSpeed = -1;
            if (aStartIndex != -1)
            {
                Polygon _polygon;
                for (int i = aStartIndex; i > 0; i--)
                {
                    _polygon = GetPolygon(aPolygonList, i);
                    if (_polygon.SpindleSpeed != -1)
                    {
                        mySpindleSpeed = _polygon.SpindleSpeed;
                        return;
                    }
                }
            }
        }

        public int SpindleSpeed
        {
            get
            {
                return mySpindleSpeed;
            }
        }
        /// <summary>
        /// Walks back from aIndex and returns the first index whose polygon is not down, or 0 if
        /// the walk finds none.
        /// </summary>
        public int GetFristDownIndex(PolygonList aPolygonList, int aIndex)
        {
            for (int i = aIndex; i > 0; i--)
            {
                Polygon _polygon = GetPolygon(aPolygonList, i);
                if (!_polygon.IsDown())
                {
                    return i;
                }
            }
            return 0;
        }
    }
}
