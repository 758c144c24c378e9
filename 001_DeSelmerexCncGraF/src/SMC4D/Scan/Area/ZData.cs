/*
 * Plain data holder with a Step and four doubles for X and Y. Its properties read and write the
 * fields directly, with no checks.
 */
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Settings.SMC4D;
using De.Selmerex.Editor.Settings;

namespace De.Selmerex.CncGraF.SMC4D.Scan.Area
{
	/// <summary>
	/// Zusammenfassung für ZData.
	/// </summary>
	public class ZData
	{
		/// <summary>
		/// Starts as a new Step, so Step is not null unless a caller sets it to null.
		/// </summary>
		private Step myStep=new Step();
		private double myRNumberX;
		private double myRNumberY;
		private double myRLengthX;
		private double myRLengthY;

		public ZData()
		{
		}

		public Step Step
		{
			get {return myStep;}
			set {myStep=value;}
		}

		public double RNumberX
		{
			get {return myRNumberX;}
			set {myRNumberX=value;}
		}
		public double RNumberY
		{
			get {return myRNumberY;}
			set {myRNumberY=value;}
		}
		public double RLengthX
		{
			get {return myRLengthX;}
			set {myRLengthX=value;}
		}
		public double RLengthY
		{
			get {return myRLengthY;}
			set {myRLengthY=value;}
		}
	}
}
