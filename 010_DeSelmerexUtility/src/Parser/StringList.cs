/*
 * Gives each distinct string a stable index in insertion order. Check searches the list linearly
 * and returns the existing index, or appends the string and returns the new last index. Get hands
 * out the live list.
 */
using System;
using System.Collections;

namespace De.Selmerex.Utility.Parser
{
	public class StringList
	{
		private ArrayList myList = new ArrayList();

		#region Method

		public StringList()
		{
		}

		public int Check(string aString)
		{
			int aID = IsInList(aString);
			if(aID == -1)
			{
				myList.Add(aString);
				return myList.Count-1;
			}
			return aID;
		}

		public ArrayList Get()
		{
			return myList;
		}

		public void Clear()
		{
			myList.Clear();
		}

		private int IsInList(string aString)
		{
			for(int i=0;i<myList.Count;i++)
			{
				string w = (string)myList[i];
				if(w.Equals(aString))
					return i;
			}

			return -1;
		}

		#endregion 
	}
}
