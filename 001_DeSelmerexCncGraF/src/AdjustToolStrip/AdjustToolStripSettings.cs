using System.Collections.Generic;
using System.Windows.Forms;

namespace De.Selmerex.AdjustToolStrip
{
	/// <summary>
	/// Which buttons of a tool strip the user has taken off (saved with the general settings), and the
	/// tidying of the strip's separators once the buttons' visibility is set.
	/// </summary>
	public class AdjustToolStripSettings
	{
		private List<string> myHiddenItems = new List<string>();

		public AdjustToolStripSettings()
		{
		}

		/// <summary>
		/// Texts of the buttons taken off the strip.
		/// </summary>
		public List<string> HiddenItems
		{
			get { return myHiddenItems; }
			set { myHiddenItems = value; }
		}

		/// <summary>
		/// True: the button with this text stays on the strip.
		/// </summary>
		public bool IsTrue(string aText)
		{
			return !myHiddenItems.Contains(aText);
		}

		/// <summary>
		/// Shows a separator whose name begins with aSeparatorName only where a shown button stands
		/// before it (since the last shown separator) and after it (up to the next one), so that no
		/// separators pile up around buttons that are off.
		/// </summary>
		public void SetAdjustToolStrip(ToolStrip aToolStrip, string aSeparatorName)
		{
			ToolStripSeparator vPending = null;
			bool vItemBefore = false;

			foreach (ToolStripItem vItem in aToolStrip.Items)
			{
				if (vItem is ToolStripSeparator && vItem.Name.StartsWith(aSeparatorName))
				{
					vItem.Available = false;
					if (vItemBefore)
					{
						vPending = (ToolStripSeparator)vItem;
						vItemBefore = false;
					}
				}
				else if (vItem.Available)
				{
					if (vPending != null)
					{
						vPending.Available = true;
						vPending = null;
					}
					vItemBefore = true;
				}
			}
		}
	}
}
