/*
 * Holds the AutoTool settings as a property bag for XML serialization, where each property only
 * reads or writes its backing field with no checks. The defaults are off, T0 unused, selected tool
 * number -1, a zero 3D position and a zero move after the tool goes up.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Collections;

namespace De.Selmerex.Editor.Settings
{
	/// <summary>
	/// Holds all settings for the AutoTool.
	/// </summary>
	[Serializable()]
    public class AutoToolSettings
    {
        private bool myUseT0 = false;
		private bool myOn = false;
		/// <summary>
		/// An untyped ArrayList; the XmlElement attribute on AutoToolOffset makes the serializer
		/// write each entry as an AutoToolOffset element.
		/// </summary>
		private ArrayList myAutoToolOffsetList = new ArrayList();
        /// <summary>
        /// Colours are kept as ARGB integers so they serialize as plain numbers; Color.FromArgb
        /// turns them back.
        /// </summary>
        private int mySelectedTxxArgb = Color.Red.ToArgb();
        private int myTxxArgb = Color.Green.ToArgb();
        private int mySelected = -1;
        private De.Selmerex.Utility.Formulary.PointF3D myPosition = new De.Selmerex.Utility.Formulary.PointF3D(0, 0, 0);
		private De.Selmerex.Utility.Formulary.PointD myMoveAfterAutoToolUp = new De.Selmerex.Utility.Formulary.PointD(0,0);

		public AutoToolSettings()
		{
		}

		#region Property's
		[XmlElement("AutoToolOffset", Type = typeof(AutoToolOffset))]
		public ArrayList AutoToolOffset
		{
			get
			{
				return myAutoToolOffsetList;
			}
			set
			{
				myAutoToolOffsetList = value;
			}
		}
		public bool UseT0
		{
			get
			{
				return myUseT0;
			}
			set
			{
				myUseT0 = value;
			}
		}
		public int SelectedTxxArgb
		{
			get
			{
				return mySelectedTxxArgb;
			}
			set
			{
                mySelectedTxxArgb = value;
			}
		}
		public int TxxArgb
		{
			get
			{
				return myTxxArgb;
			}
			set
			{
                myTxxArgb = value;
			}
		}
		public int SelectedToolNumber
		{
			get
			{
				return mySelected;
			}
			set
			{
                mySelected = value;
			}
		}
		/// <summary>
		/// On/Off for AutoTool
		/// </summary>
		public bool On
		{
			get
			{
				return myOn;
			}
			set
			{
				myOn = value;
			}
		}
        public De.Selmerex.Utility.Formulary.PointF3D Position
		{
			get
			{
                return myPosition;
			}
			set
			{
                myPosition = value;
			}
		}
        public De.Selmerex.Utility.Formulary.PointD MoveAfterAutoToolUp
		{
			get
			{
				return myMoveAfterAutoToolUp;
			}
			set
			{
				myMoveAfterAutoToolUp = value;
			}
		}
		#endregion
	}
}
