/*
 * Serializable video settings with a single get/set value, Txx, which defaults to 1.
 */
using System;
namespace De.Selmerex.CncGraF.Settings
{
	[Serializable]
	public class VideoSettings
	{
        #region myTxx
        private int myTxx  = 1;
        public int Txx
        {
            get { return myTxx;}
            set { myTxx = value; }
        }
		#endregion


		public VideoSettings()
		{
		}
	}
}
