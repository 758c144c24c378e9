/*
 * Runs tool radius correction on top of RadiusLR, adding a key check and automatic choice of side.
 * The constructor decrypts aKey with DES and enables Create only when the decrypted text equals
 * aUser. Create chooses the offset side from the tool's RadiusType and runs CreateLR. It can then
 * append the overlap from Intersect to the output, which callers read through OutPolygons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.PolygonRoute.Dialogs;
using De.Selmerex.PolygonRoute.Optimization;

namespace De.Selmerex.PolygonRoute.Correction
{
    public class Radius : RadiusLR
    {
        #region VARIABLE
        /// <summary>
        /// Stays false unless the constructor's check matches; Create then does nothing, and
        /// OutPolygons returns whatever list it already held.
        /// </summary>
        private bool myOK = false;
        private Intersect myIntersect;
        #endregion

        #region INIT
        public Radius(String aUser, byte[] aKey, RouteSettings aSettings)
            : base(aSettings)
        {
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            provider.Key = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            provider.IV = new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            MemoryStream decrypt = new MemoryStream();

            // mySettings is already set here because the base constructor runs before this body.
            myIntersect = new Intersect(mySettings);

            CryptoStream decryptor = new CryptoStream(decrypt,
                                        provider.CreateDecryptor(),
                                        CryptoStreamMode.Write);
            // Close flushes the final block into decrypt, so it must come before ToArray. Input
            // that does not decrypt to valid padding makes Write or Close throw out of the
            // constructor.
            decryptor.Write(aKey, 0, aKey.Length);
            decryptor.Close();

            // The decrypted bytes are read as UTF-16 text and compared with aUser exactly, case
            // included.
            if (Encoding.Unicode.GetString(decrypt.ToArray()).Equals(aUser))
            {
                myOK = true;
            }
        }
        #endregion

        #region CREATE
        public void Create(List<byte[]> aPolygons, ToolProperty aToolProperty, bool aAddPUs)
        {
            if (myOK)
            {
                // A zero diameter leaves the output untouched.
                if (aToolProperty.Diameter != 0)
                {
                    // Copied into the base field, which gates the VectorCut adjustments, arcs and
                    // start trimming in CreateLR, and the overlap step below.
                    myCollisionMonitoring = mySettings.CollisionMonitoring;

                    switch (aToolProperty.RadiusType)
                    {
                        case RadiusType.Left:
                            CreateLR(aPolygons, aToolProperty, false, aAddPUs);
                            break;
                        case RadiusType.Right:
                            CreateLR(aPolygons, aToolProperty, true, aAddPUs);
                            break;
                        default:
                            // Any type other than Left or Right, such as Inside, takes its side
                            // from the polygon's winding via IsRight.
                            CreateLR(aPolygons, aToolProperty, IsRight(aPolygons, aToolProperty), aAddPUs);
                            break;
                    }

                    // The overlap needs both the Intersect setting and collision monitoring.
                    if (mySettings.Intersect && myCollisionMonitoring)
                    {
                        myIntersect.Create(myOutputPolygons, aToolProperty);
                    }
                }
            }
        }
        #endregion

        #region IS RIGHT
        /// <summary>
        /// Returns true (right) for Inside on a clockwise path, or for any other type on a
        /// counterclockwise path; the two remaining combinations return false.
        /// </summary>
        private bool IsRight(List<byte[]> aPolygons, ToolProperty aToolProperty)
        {
            MillingDirection.MDirection myMDirection = MillingDirection.MDirection.CounterClockwise;

            if (PolyDirection.IsPolyClockwise(aPolygons))
            {
                myMDirection = MillingDirection.MDirection.Clockwise;
            }

            if (aToolProperty.RadiusType == RadiusType.Inside)
            {
                if (myMDirection == MillingDirection.MDirection.Clockwise) return true;
                else return false;
            }
            else
            {
                if (myMDirection == MillingDirection.MDirection.Clockwise) return false;
                else return true;
            }
        }
        #endregion

        #region OUT POLYGON
        public PolygonList OutPolygons
        {
            get { return myOutputPolygons; }
        }
        #endregion

    }
}
