/*
 * Builds the ordered route for one tool. Create groups the raw points into lines with Group, drops
 * repeated lines, joins lines by their ends under the RouteSettings, and adds GroupSorter's output
 * to List. Nothing is built unless the constructor's key check passed; in that case List stays
 * empty. Dispose clears List and sets it to null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using De.Selmerex.Utility.CNC;
using De.Selmerex.PolygonRoute.Dialogs;

namespace De.Selmerex.PolygonRoute.Optimization
{
    public class Route
    {
        private Boolean myOK = false;
        private List<Byte[]> myArrayList = new List<byte[]>();
        private Group myGroup = new Group();
        private RouteSettings mySettings;


        /// <summary>
        /// Decrypts aKey with DES, using the fixed key and IV below, reads the result as UTF-16
        /// text and compares it with aUser. Only an exact match sets myOK. Closing the stream
        /// throws if aKey is not whole DES blocks with valid padding.
        /// </summary>
        public Route(string aUser, byte[] aKey, RouteSettings aSettings)
        {
            System.Security.Cryptography.DESCryptoServiceProvider vDesCrypto = new System.Security.Cryptography.DESCryptoServiceProvider();
            vDesCrypto.Key = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            vDesCrypto.IV = new byte[] { 8, 7, 6, 5, 4, 3, 2, 1 };
            System.IO.MemoryStream vMemStreamData = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream vCryptStreamData = new System.Security.Cryptography.CryptoStream(
                vMemStreamData, vDesCrypto.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            vCryptStreamData.Write(aKey, 0, aKey.Length);
            vCryptStreamData.Close();
            if (System.Text.Encoding.Unicode.GetString(vMemStreamData.ToArray()).Equals(aUser))
            {
                myOK = true;
            }
            mySettings = aSettings;
        }

        /// <summary>
        /// Results are appended, so repeated calls build up output in List.
        /// </summary>
        public void Create(List<Byte[]> aPolygons, ToolProperty aToolProperty)
        {
            if (myOK)
            {
                myGroup.Create(aPolygons, aToolProperty.T);
                ClearDoubleLines();
                if (mySettings.RouteConnectOn)
                {
                    myGroup.Bind(myGroup.Lines, mySettings.RouteConnectValue);
                }
                else
                {
                    myGroup.Bind(myGroup.Lines);
                }
                GroupSorter vGroupSorter = new GroupSorter();
                myArrayList.AddRange(vGroupSorter.Create(myGroup.Lines, myGroup.ID));
            }
        }

        /// <summary>
        /// For each line, removes at most one later line with the same count whose points match one
        /// by one in the same order through CompareXYZA. A reversed copy is kept. Example: [A,B],
        /// [C], [A,B] loses the third line.
        /// </summary>
        private void ClearDoubleLines()
        {
            for (int vIndex = 0; vIndex < myGroup.Lines.Count; vIndex++)
            {
                List<Polygon> vLine = myGroup.Lines[vIndex];
                Compare(vIndex, vLine);
            }
        }

        private void Compare(int aIndex, List<Polygon> aLine)
        {
            for (int vIndex = aIndex + 1; vIndex < myGroup.Lines.Count; vIndex++)
            {
                List<Polygon> vLine2 = myGroup.Lines[vIndex];
                if (aLine.Count == vLine2.Count)
                {
                    bool vNew = true;
                    for (int vIndex2 = 0; vIndex2 < vLine2.Count; vIndex2++)
                    {
                        Polygon vPoly1 = aLine[vIndex2];
                        if (vPoly1.CompareXYZA(vLine2[vIndex2]) == false)
                        {
                            vNew = false;
                            break;
                        }
                    }
                    if (vNew)
                    {
                        myGroup.Lines.RemoveAt(vIndex);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// After this call List returns null, and a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (myArrayList != null)
            {
                myArrayList.Clear();
                myArrayList = null;
                myGroup.Clear();
            }
        }

        public List<byte[]> List
        {
            get { return myArrayList; }
        }
    }
}
