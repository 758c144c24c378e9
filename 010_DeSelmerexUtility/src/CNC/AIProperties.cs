/*
 * Serializable settings object with an arc detail level that defaults to ArcDetail.Medium and a
 * properties-dialog flag that defaults to true.
 */
using System;
namespace De.Selmerex.Utility.CNC
{
	[Serializable]
	public class AIProperties
		{
		private Formulary.ArcDetail myArcSolution = Formulary.ArcDetail.Medium;
		private bool myViewPropertiesDialog = true;
		
		public AIProperties()
		{
		}
		
		public Formulary.ArcDetail ArcSolution
			{
			get {return myArcSolution;}
			set {myArcSolution = value;}
			}
		
		public bool ViewPropertiesDialog
			{
			get {return myViewPropertiesDialog;}
			set {myViewPropertiesDialog = value;}
			}
			
		}
}
