/*
 * XML-serializable wrapper holding a list of thread settings.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace De.Selmerex.PolygonRoute.Dialogs
{
	[Serializable()]
	public class ThreadListSettings
	{
		private ArrayList myArrayList = new ArrayList();

		public ThreadListSettings()
		{
		}

		/// <summary>
		/// Each item is written as a ThreadSettings element inside the parent, with no wrapping
		/// list element.
		/// </summary>
		[XmlElement("ThreadSettings", typeof(ThreadSettings))]
		public ArrayList List
		{
			get { return myArrayList; }
			set { myArrayList = value; }
		}
	}
}
