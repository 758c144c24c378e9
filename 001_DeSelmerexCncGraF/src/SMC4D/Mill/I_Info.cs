/*
 * Read-only mill state: position, last line index, G-code counter and current speed.
 */
namespace De.Selmerex.CncGraF.SMC4D.Mill
{
	using De.Selmerex.SMC4D.Basics;
	internal interface I_Info
	{
		GlobPosition Position {get;}
		int LastLineIndex { get;}
		int GCodeCounter { get;}
		float GetSpeed();
	}
}
