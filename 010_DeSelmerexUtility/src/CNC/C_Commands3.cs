#region Description
/// <summary>
/// W Befehle, Steuerung der Ausgänge des Fast-Prozessors.
/// Befehle sind beim Secondary Prozessor aufzufassen.
/// Secondar Prozessor übernimmt W von Primär anschliessend immer W00.
/// </summary>
#endregion
namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// One bit per relay, so several relays can be combined with a bitwise or in a single byte.
	/// </summary>
	public class C_Commands3
	{
		/// <summary>
		/// Values go up to 0x80, the highest bit that still fits in a byte.
		/// </summary>
		public const byte Relay10 = 0x0001;
		public const byte Relay11 = 0x0002;
		public const byte Relay12 = 0x0004;
		public const byte Relay13 = 0x0008;
		public const byte Relay14 = 0x0010;
		public const byte Relay15 = 0x0020;
		public const byte Relay16 = 0x0040;
		public const byte Relay17 = 0x0080;
	}
}
