/*
 * Serializable reference flags as plain get/set properties; ReferenceAfterStart defaults to true
 * and the others to false.
 */
using System;
namespace De.Selmerex.CncGraF.Settings
{
    [Serializable]
    public class ReferenceSettings
    {
        #region myAccelerateReference
        private bool myAccelerateReference;
        public bool AccelerateReference
        {
            get
            {
                return myAccelerateReference;
            }
            set
            {
                myAccelerateReference = value;
            }
        }
        #endregion

		#region myReferenceAfterStart
		private bool myReferenceAfterStart = true;
		public bool ReferenceAfterStart
		{
			get{ return myReferenceAfterStart; }
			set{ myReferenceAfterStart = value; }
		}
		#endregion

		#region myReferenceAfterStartDirect
		private bool myReferenceAfterStartDirect;
		public bool ReferenceAfterStartDirect
		{
			get{ return myReferenceAfterStartDirect; }
			set{ myReferenceAfterStartDirect = value; }
		}
		#endregion
		
		#region myReferenceExecuted
		private bool myReferenceExecuted;
        /// <summary>
        /// XmlIgnore keeps this flag out of XML serialization, so it is not saved and is false
        /// after loading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
		public bool ReferenceExecuted
		{
			get{ return myReferenceExecuted; }
			set{ myReferenceExecuted = value; }
		}
		#endregion
    }
}
