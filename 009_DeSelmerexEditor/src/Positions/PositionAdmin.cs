/*
 * Manages the entries in the settings' PositionList, grouped by an integer type: the park helpers
 * use 1, the measure helpers 2 and the zero helpers 3. Within a type, an entry is addressed by
 * reference or by a 1-based number that counts only entries of that type in list order, so
 * inserting or removing renumbers the later ones. A Used flag marks the active entry of a type.
 * SetUsed, Save and Replace clear the type's other flags before setting one. The Update methods
 * change only the first used entry of their type.
 */
using System;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Parser;

using De.Selmerex.Editor.Settings;

namespace De.Selmerex.Editor.Positions
{
	/// <summary>
	/// Summary description for PositionAdmin.
	/// </summary>
	public class PositionAdmin
	{
		/// <summary>
		/// Every method reads and changes this PositionList directly.
		/// </summary>
		private EditorSettings			mySettings;
		
		public PositionAdmin(EditorSettings aSettings)
		{
			mySettings					= aSettings;
		}

		/// <summary>
		/// A null or unlisted position changes nothing.
		/// </summary>
		public void SetUsed(Position aPosition)
		{
			if (aPosition != null)
			{
				int							myIndex		= mySettings.PositionList.IndexOf(aPosition);
				if (myIndex != -1)
				{
					SetAllToNotUsed(aPosition.Type);
					((Position) mySettings.PositionList[myIndex]).Used	= true;
				}
			}
		}

		/// <summary>
		/// Returns the list index, not the per-type number, of the first used entry of the type, or
		/// -1.
		/// </summary>
		public int GetUsedIndex(int aType)
		{
			for (int i = 0; i < mySettings.PositionList.Count; i++)
				if (((Position) mySettings.PositionList[i]).Type == aType && ((Position) mySettings.PositionList[i]).Used)
					return i;

			return -1;
		}

		/// <summary>
		/// Returns the 1-based number within aPosition's type of the first entry that Equals it, or
		/// -1 if none does.
		/// </summary>
		public int IsExist(Position aPosition)
		{
			int				myNumber	= 1;
			
			for (int i = 0; i < mySettings.PositionList.Count; i++)
			{
				Position	myPosition	= (Position) mySettings.PositionList[i];
				if(myPosition.Equals(aPosition))
					return myNumber;
				if (myPosition.Type == aPosition.Type)
					myNumber++;
			}

			return -1;
		}

		/// <summary>
		/// With a number out of range the whole type ends up unused.
		/// </summary>
		public void SetUsed(int aNumber, int aType)
		{
			int				myNumber	= 1;
			
			for (int i = 0; i < mySettings.PositionList.Count; i++)
			{
				if (((Position) mySettings.PositionList[i]).Type == aType)
				{
					if (myNumber == aNumber)
						((Position) mySettings.PositionList[i]).Used	= true;
					else
						((Position) mySettings.PositionList[i]).Used	= false;
					myNumber												+= 1;
				}
			}
		}

		public void SetAllToNotUsed(int aType)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == aType)
					myPosition.Used = false;
		}

		/// <summary>
		/// Clears every entry of the same type and coordinates, whatever its text.
		/// </summary>
		public void SetToNotUsed(Position aPosition)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == aPosition.Type && myPosition.X == aPosition.X && myPosition.Y == aPosition.Y && myPosition.Z == aPosition.Z)
					myPosition.Used = false;
		}

		/// <summary>
		/// Marks the first unused match on type, X, Y, Z and Text; other used entries of the type
		/// keep their flag.
		/// </summary>
		public void SetToUsed(Position aPosition)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == aPosition.Type && !myPosition.Used && myPosition.X == aPosition.X && myPosition.Y == aPosition.Y && myPosition.Z == aPosition.Z && myPosition.Text == aPosition.Text)
				{
					myPosition.Used		= true;
					break;
				}
		}

		/// <summary>
		/// aIndex counts only unused entries of the type, so 1 means the second. That entry is
		/// marked only if its coordinates match; otherwise nothing is marked, since later entries
		/// count higher.
		/// </summary>
		public void SetToUsed(Position aPosition, int aIndex)
		{
			int			myIndex		= 0;
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == aPosition.Type && !myPosition.Used)
				{
					if (myPosition.X == aPosition.X && myPosition.Y == aPosition.Y && myPosition.Z == aPosition.Z && myIndex == aIndex)
					{
						myPosition.Used		= true;
						break;
					}
					myIndex		+= 1;
				}
		}

		public bool IsMeasureUsed()
		{
			if (GetUsed(2) != null)
				return true;
			
			return false;
		}

		public bool IsParkUsed()
		{
			if (GetUsed(1) != null)
				return true;
			
			return false;
		}

		public bool IsZeroUsed()
		{
			if (GetUsed(3) != null)
				return true;
			
			return false;
		}

		/// <summary>
		/// Like the other zero updates, this does nothing when no type-3 entry is used.
		/// </summary>
		public void UpdateZeroXY(double aX, double aY)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.X						= aX;
					myPosition.Y						= aY;
					break;
				}
		}

		public void UpdateZeroX(double aX)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.X						= aX;
					break;
				}
		}

		public void UpdateZeroY(double aY)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.Y						= aY;
					break;
				}
		}

		public void UpdateZeroZ(double aZ)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.Z						= aZ;
					break;
				}
		}

		public void UpdateZeroA(double aA)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.A						= aA;
					break;
				}
		}

		public void UpdateZeroToolLength(double aToolLength)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.ToolLength						= aToolLength;
					break;
				}
		}

		public void UpdateZero(double aX, double aY, double aZ, double aA, double aMaterialHeight, double aToolLength)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.X						= aX;
					myPosition.Y						= aY;
					myPosition.Z						= aZ;
					myPosition.A						= aA;
					myPosition.MaterialHeight			= aMaterialHeight;
					myPosition.ToolLength				= aToolLength;
					break;
				}
		}

		public void UpdatePark(double aX, double aY, double aZ, double aA)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 1 && myPosition.Used)
				{
					myPosition.X						= aX;
					myPosition.Y						= aY;
					myPosition.Z						= aZ;
					myPosition.A						= aA;
					break;
				}
		}

		public void UpdateZero(double aX, double aY, double aZ, double aA)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.X						= aX;
					myPosition.Y						= aY;
					myPosition.Z						= aZ;
					myPosition.A						= aA;
					break;
				}
		}

		public void UpdateZero(double aToolLength, double aZ)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.ToolLength				= aToolLength;
					myPosition.Z						= aZ;
					break;
				}
		}

		/// <summary>
		/// Clears only the first used zero entry.
		/// </summary>
		public void DisableUsedZero()
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.Used						= false;
					break;
				}
		}

		public void UpdateZeroMeterialHeight(double aMeterialHeight)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (myPosition.Type == 3 && myPosition.Used)
				{
					myPosition.MaterialHeight			= aMeterialHeight;
					break;
				}
		}

		public bool IsUsed(int aNumber, int aType)
		{
			int				myNumber					= 1;

			foreach(Position myPosition in mySettings.PositionList)
			{
				if (myPosition.Type == aType)
				{
					if (myPosition.Used && myNumber == aNumber)
						return true;
					myNumber								+= 1;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the listed object itself, not a Clone as GetSelected does.
		/// </summary>
		private Position GetUsed(int aType)
		{
			foreach(Position myPosition in mySettings.PositionList)
			{
				if (myPosition.Type == aType && myPosition.Used)
					return myPosition;
			}

			return null;
		}

		public void Remove(Position aPosition)
		{
			mySettings.PositionList.Remove(aPosition);
		}

		public void RemoveZero(int aNumber)
		{
			Remove(aNumber, 3);
		}

		public void RemovePark(int aNumber)
		{
			Remove(aNumber, 1);
		}
		
		public void RemoveMeasure(int aNumber)
		{
			Remove(aNumber, 2);
		}
		
		/// <summary>
		/// Later entries of the type move up one number; an out-of-range number removes nothing.
		/// </summary>
		public void Remove(int aNumber, int aType)
		{
			int				myNumber					= 1;

			for (int i = 0; i < mySettings.PositionList.Count; i++)
				if (((Position) mySettings.PositionList[i]).Type == aType)
				{
					if (myNumber == aNumber)
					{
						mySettings.PositionList.RemoveAt(i);
						break;
					}
					myNumber								+= 1;
				}
		}

		public Position GetMeasure()
		{
			return GetSelected(2);
		}

		public Position GetPark()
		{
			return GetSelected(1);
		}

		/// <summary>
		/// For a centred 200 by 100 material and a zero at (50, 60) this returns (-50, 10); the
		/// shift applies to what GetZero returns.
		/// </summary>
		public Position GetZeroMaterial()
		{
			Position	myPosition								= GetZero();
			if (mySettings.Material.Centre)
			{
				myPosition.X									-= mySettings.Material.Size.X / 2;
				myPosition.Y									-= mySettings.Material.Size.Y / 2;
			}

			return myPosition;
		}

		public Position GetZero()
		{
			return GetSelected(3);
		}

		/// <summary>
		/// Returns null when the type has fewer than aNumber entries.
		/// </summary>
		public Position Get(int aNumber, int aType)
		{
			int				myNumber					= 1;

			foreach(Position myPosition in mySettings.PositionList)
				if (aType == myPosition.Type)
				{
					if (aNumber == myNumber)
						return myPosition;
					myNumber								+= 1;
				}

			return null;
		}

		/// <summary>
		/// MaterialHeight and ToolLength of the target keep their values, and the flags are cleared
		/// for aPosition's type, which may differ from aType.
		/// </summary>
		public void Replace(Position aPosition, int aNumber, int aType)
		{
			bool			myUsed						= aPosition.Used;

			if (myUsed)
				SetAllToNotUsed(aPosition.Type);
			
			Position		myPosition					= Get(aNumber, aType);
			if (myPosition != null)
			{
				myPosition.Used							= myUsed;
				myPosition.Type							= aPosition.Type;
				myPosition.Text							= aPosition.Text;
				myPosition.X							= aPosition.X;
				myPosition.Y							= aPosition.Y;
				myPosition.Z							= aPosition.Z;
				myPosition.A							= aPosition.A;
			}
		}

		/// <summary>
		/// Returns a Clone of the first used entry, or a new position of that type with zero
		/// values, so callers never get null.
		/// </summary>
		public Position GetSelected(int aType)
		{
			foreach(Position myPosition in mySettings.PositionList)
				if (aType == myPosition.Type && myPosition.Used)
					return (Position) myPosition.Clone();

			return new Position(aType, 0.0, 0.0, 0.0, 0.0);
		}

		/// <summary>
		/// Insertion at the front makes this number 1 of its type and shifts the others by one.
		/// </summary>
		public void Save(Position aPosition)
		{
			if (aPosition.Used)
				SetAllToNotUsed(aPosition.Type);
			mySettings.PositionList.Insert(0, aPosition);
		}
	}
}
