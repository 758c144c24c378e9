namespace De.Selmerex.CncGraF
{
	#region Message
	/// <summary>
	/// Messagetypen
	/// </summary>
	public enum Message
	{
		/// <summary>
		/// Messagefenster
		/// </summary>
		MESSAGE,
		/// <summary>
		/// Aktionsfenster
		/// </summary>
		AKTION
	}
	#endregion
}
