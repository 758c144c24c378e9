namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// W Befehle, Steuerung der Ausgänge des Fast-Prozessors
	/// </summary>
	public class C_Commands2
	{
		/// <summary>
		/// W200
		/// </summary>
		public const byte G40					= 0x00;
		/// <summary>
		/// W201
		/// </summary>
		public const byte G41					= 0x01;
		/// <summary>
		/// W202
		/// </summary>
		public const byte G42					= 0x02;

		/// <summary>
		/// The low bits hold the G40 to G42 values, so relays start at bit 4.
		/// </summary>
		public const byte Relay5					= 0x10;
		public const byte Relay6					= 0x20;
		public const byte Relay7					= 0x40;
		public const byte Relay8					= 0x80;
	}
}
