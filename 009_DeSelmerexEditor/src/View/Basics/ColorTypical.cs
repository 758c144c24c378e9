// Editors using
using De.Selmerex.Utility.CNC;
using System.Collections;

namespace De.Selmerex.Editor.View.Basics
{
    /// <summary>
    /// Remembers which tool numbers are drawn in a shared typical colour and answers whether the
    /// current ToolProperty is one of them.
    /// </summary>
    public class ColorTypical
    {
        private ToolProperty myToolProperty;
        private ArrayList myTxxColorTypicalList = new ArrayList();
        /// <summary>
        /// Last matched tool number, checked before the list; Clear puts it back to this start
        /// value.
        /// </summary>
        private byte myTxxColorTypical = 254;


        public ColorTypical(){}

        public ToolProperty ToolProperty
        {
            get { return myToolProperty; }
            set { myToolProperty = value; }
        }

        public System.Collections.ArrayList TxxColorTypicalList
        {
            get { return myTxxColorTypicalList; }
        }

        public void Clear()
        {
            myTxxColorTypicalList.Clear();
            myTxxColorTypical = 254;
        }

        /// <summary>
        /// Is this Polygon allready drawed in the typical color
        /// </summary>
        /// <returns></returns>
        public bool IsTxxColorTypical()
        {
            // ToolProperty must be set before this call. A hit in the list is cached, so repeated
            // checks for the same tool skip the scan. List items must be bytes, because each one
            // is cast on the way out.
            if (myTxxColorTypical == myToolProperty.T) return true;
            foreach (byte _Value in myTxxColorTypicalList)
            {
                if (myToolProperty.T == _Value)
                {
                    myTxxColorTypical = _Value;
                    return true;
                }
            }
            return false;
        }
    }
}
