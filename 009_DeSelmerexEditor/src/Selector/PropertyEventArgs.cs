/*
 * Bundles a Txx value and a SelectorMode, both fixed at construction, with a mutable PointD
 * location that starts as a default PointD and can be replaced later.
 */
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Selector
{
	public class PropertyEventArgs
	{
		private Txx myTxx;
        private De.Selmerex.Utility.Formulary.PointD myLocation = new De.Selmerex.Utility.Formulary.PointD();
		private SelectorMode mySelectedMode;

        public PropertyEventArgs(Txx aTxx, SelectorMode aSelectedMode)
		{
			myTxx = aTxx;
			mySelectedMode = aSelectedMode;
		}

        public Txx Txx
		{
			get { return myTxx; }
		}

        public De.Selmerex.Utility.Formulary.PointD Location
        {
            get { return myLocation; }
            set { myLocation = value; }
        }

		public SelectorMode SelectedMode
		{
			get { return mySelectedMode; }
		}
	}
}
