/*
 * Collects custom colour names from a file header and later reports which of them a line names.
 * Before the ENDSETUP marker, IsNewColor only gathers names and returns false. From that marker
 * on, it only matches lines against the gathered names and records the matching position in
 * ColorIndex. Begin resets the list and the marker state before each file.
 */
using System;
using System.Collections;

namespace De.Selmerex.AIEPS
{
    public class CMYKCustomColor
    {
        private ArrayList myColorList = new ArrayList();
        private bool myDocumentCustomColorOn;
        private bool myEndSetupOn;
        private int myColorIndex;
        string myEndSetup = "ENDSETUP";
        string myDocumentCustomColor = "DOCUMENTCUSTOMCOLOR";

        public CMYKCustomColor()
        {
        }

        public void Begin()
        {
            myEndSetupOn = false;
            myColorList.Clear();
        }

        public bool IsNewColor(string aString)
        {
            if (myEndSetupOn == true)
            {
                return IsInList(aString);
            }

            if (aString.IndexOf(myEndSetup) != -1)
            {
                myEndSetupOn = true;
                return false;
            }
            else if ((aString.IndexOf(myDocumentCustomColor) != -1) || 
                (myDocumentCustomColorOn == true))
            {
                // Example with uppercased lines: "%%DOCUMENTCUSTOMCOLORS: (RED)" adds "(RED)" and
                // starts continuation, "%%+ (BLUE)" adds "(BLUE)", and the next line without '+'
                // ends continuation.
                if (myDocumentCustomColorOn == false)
                {
                    // A marker line with no space adds nothing and does not start continuation.
                    int myIndex = aString.IndexOf(' ');
                    if (myIndex != -1)
                    {
                        myColorList.Add(aString.Substring(myIndex).Trim());
                        myDocumentCustomColorOn = true;
                    }
                }
                else
                {
                    int myIndex = aString.IndexOf('+');
                    if (myIndex != -1)
                    {
                        myColorList.Add(aString.Substring(myIndex + 1).Trim());
                    }
                    else
                    {
                        myDocumentCustomColorOn = false;
                    }
                }
            }
            return false;
        }



        /// <summary>
        /// Returns on the first listed name the line contains, in list order; the index stays in
        /// ColorIndex until the next match.
        /// </summary>
        private bool IsInList(string aString)
        {
            for (int i = 0; i < myColorList.Count; i++)
            {
                string myString = (string)myColorList[i];
                if (aString.IndexOf(myString) != -1)
                {
                    myColorIndex = i;
                    return true;
                }
            }
            return false;
        }

        public int ColorIndex
        {
            get { return myColorIndex; }
        }

        public int ColorCount
        {
            get { return myColorList.Count; }
        }

    }
}
