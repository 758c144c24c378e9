using System;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.SMC4D.Macros
{
	/// <summary>
	/// Nullpunkt eines Macros. A macro that holds a zero point moves nothing: running it sets the
	/// used zero point to Zero, or shifts it by Zero when MoveZero is set.
	/// </summary>
	[Serializable]
	public class MacroZero
	{
		private PointF4D myZero = new PointF4D();
		private bool myMoveZero;

		/// <summary>
		/// XmlSerializer needs this parameterless constructor.
		/// </summary>
		public MacroZero()
		{
		}

		public MacroZero(PointF4D aZero)
		{
			myZero = aZero;
		}

		public PointF4D Zero
		{
			get { return myZero; }
			set { myZero = value; }
		}

		/// <summary>
		/// true: Zero is added to the zero point; false: it replaces it.
		/// </summary>
		public bool MoveZero
		{
			get { return myMoveZero; }
			set { myMoveZero = value; }
		}

		/// <summary>
		/// The row shown in the macro recorder's sequence list.
		/// </summary>
		public override string ToString()
		{
			return (myMoveZero ? "Zero +" : "Zero =") + " X" + myZero.X + " Y" + myZero.Y + " Z" + myZero.Z + " A" + myZero.A;
		}
	}
}
