/*
 * Defines the selection modes and the event argument carrying the mode reported when selection
 * changes.
 */
using System; 

namespace De.Selmerex.Editor.Selector {

	public enum SelectorMode {None, Point, All, Polygons, RadiusPolygon, Vectors, Drills};

    public class SelectedEventArgs : EventArgs {

		public SelectorMode selectorModus;

		public SelectedEventArgs(SelectorMode aSelectorModus) {
			selectorModus = aSelectorModus;
		}
	}/* End Class */
}/* End Namespace */
