/*
 * Collects entities under a block name in insertion order. addEntity only appends to the
 * ArrayList, so duplicates and null entries are kept as given.
 */
using System;
using System.Collections;
using De.Selmerex.GlView;
using De.Selmerex.GlView.Standard;
using System.Windows.Forms;

namespace De.Selmerex.DXF
{
	/// <summary>
	/// Summary description for DxfBlock.
	/// </summary>
	public class DxfBlock
	{
		public String blockName;
		public ArrayList entities = new ArrayList();

		#region Public Methods

		public void addEntity(Entity ent)
		{
			entities.Add(ent);
		}

		#endregion
	}
}
