/*
 * Stores list-view column widths as settings and copies them between a width list and a ListView's
 * column headers, matched by position.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Settings
{
    [Serializable()]
    public class TableWidthSettings
    {
        ArrayList myWidthList = new ArrayList();

        public TableWidthSettings() { }

        /// <summary>
        /// Makes XmlSerializer write each list item as an "int" element; entries of any other type
        /// are not covered by this mapping.
        /// </summary>
        [System.Xml.Serialization.XmlElement("int", Type=typeof(int))]

        public ArrayList WidthList
        {
            get { return myWidthList; }
            set { myWidthList = value; }
        }

        /// <summary>
        /// Writes column widths by position: it overwrites existing entries and appends for extra
        /// columns, so the list never shrinks. For example, list [80] and three columns of 50, 60
        /// and 70 give [50, 60, 70].
        /// </summary>
        static public void SaveWidth(ListView.ColumnHeaderCollection aColumnHeaders, ArrayList aWidthList)
        {
            int i = 0;
            foreach (ColumnHeader columnHeader in aColumnHeaders)
            {
                if (aWidthList.Count > i)
                {
                    aWidthList[i] = columnHeader.Width;
                }
                else
                {
                    aWidthList.Add(columnHeader.Width);
                }
                i++;
            }
        }

        /// <summary>
        /// Applies widths in order; widths beyond the column count are skipped. The foreach casts
        /// every element to int, so a non-int entry throws InvalidCastException.
        /// </summary>
        static public void SetWidth(ListView.ColumnHeaderCollection aColumnHeaders, ArrayList aWidthList)
        {
            int i = 0;
            foreach (int width in aWidthList)
            {
                if (aColumnHeaders.Count > i)
                {
                    aColumnHeaders[i].Width = width;
                    i++;
                }
            }
        }
    }
}
