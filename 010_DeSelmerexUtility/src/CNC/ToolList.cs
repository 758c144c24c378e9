/*
 * Keeps a tool table as an ArrayList of ToolProperty entries, serialized to XML as repeated Tool
 * elements. The byte constructor fills it with numbered placeholder tools. GetTool and UpdateTool
 * address entries by list position, so they rely on each entry's position matching its T. Txx
 * wraps a single tool number and is the element type of the lists passed to the on/off checks.
 */
namespace De.Selmerex.Utility.CNC 
{
	using System;
	using System.Collections;
	using System.Xml.Serialization;

	[Serializable]
	public class Txx : System.ICloneable
	{
		public Txx()
		{

		}

		#region ICloneable Members

		public object Clone()
		{
			return MemberwiseClone();
		}

		#endregion

		public Txx(int aTxx)
		{
			myTxx = aTxx;
		}

		private int myTxx;
		public int T
		{
			get{return myTxx;}
			set{myTxx = value;}
		}
	}


	[Serializable]
	public class ToolList
	{
		private ArrayList myList;

		public ToolList()
		{
			myList = new ArrayList();
        }

        private string myName = "Unknown name";
        public string Name
        {
            get { return myName; }
            set { myName = value; }
        }

		public ToolList(byte aNumber)
		{
			myList = new ArrayList((int)aNumber);
			CreateNewList(aNumber);
		}

		private void CreateNewList(int aNumber)
		{
			myList.Clear();
			// Each placeholder gets T equal to its index and a name such as Name0 or Name1, which
			// keeps position and T aligned.
			for (byte i = 0; i < aNumber; i++)
			{
				ToolProperty property = new ToolProperty();
				property.T = i;
				property.Name = "Name" + i.ToString();
				myList.Add(property);
			}
		}

		public ToolProperty GetTool(int aNumber)
		{
			if (myList != null)
			{
				if ((aNumber >= 0) && (aNumber < myList.Count))
					return (ToolProperty)myList[aNumber];
			}
			return null;
		}

		public int CreateToolNumber(int aT)
		{
			if (aT > myList.Count || aT < 0)
			{
				return 0;
			}
			return aT;
		}

		#region ToolsOnOff

		public bool IsToolUsed(ArrayList aList, int aNr)
		{
			if (aList != null)
			{
				IEnumerator myEnumerator = aList.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					Txx txx = (Txx)myEnumerator.Current;
					if (txx.T == aNr)
						return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Returns true for a null or empty list, or as soon as any listed number maps to an active
		/// tool here. Numbers outside the table are skipped.
		/// </summary>
		public bool IsAllToolsOff(ArrayList aList)
		{
			if ((aList == null) || (aList.Count == 0))
				return true;
			
			foreach (Txx txx in aList)
			{
				ToolProperty tool = GetTool(txx.T);
				if (tool != null)
				{
					if (tool.Activ) return true;
				}
			}
			return false;
		}

	    public void ActiveAllTools()
		{
			foreach(ToolProperty tool in myList)
			{
				tool.Activ = true;
			}
		}

		#endregion

		[XmlElement("Tool", Type = typeof(ToolProperty))]
		public ArrayList List
		{
			get{return myList;}
			set{myList = value;}
		}

		public void UpdateTool(ToolProperty aTool)
		{
			if (myList != null)
			{
				if (aTool.T >= 0 && aTool.T < myList.Count)
				{
					// Replaces whatever entry sits at position T, not an entry whose own T
					// matches. A T outside the table leaves the list unchanged.
					myList.RemoveAt((int)aTool.T);
					myList.Insert((int)aTool.T, aTool);
				}
			}
		}
	}
}
