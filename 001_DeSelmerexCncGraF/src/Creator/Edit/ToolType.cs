namespace De.Selmerex.Settings
{
	/// <summary>
	/// Tool numbers that stand for no single tool of the tool list.
	/// </summary>
	public enum ToolType : byte
	{
		/// <summary>
		/// A selection across several tools, e.g. of a polyline: SelectorPoint.GetSelectedTxx gives
		/// Txx 254 then, so no tool or direction belongs to it.
		/// </summary>
		dotUsedForPolyLine = 254
	}
}
