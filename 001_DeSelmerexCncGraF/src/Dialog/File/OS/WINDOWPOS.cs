/*
 * Holds a window's handle, z-order neighbour, position, size and flags in sequential layout so the
 * fields can be marshalled in declared order.
 */
using System;
using System.Runtime.InteropServices;
namespace De.Selmerex.CncGraF.Dialog.File.OS
{
	/// <summary>
	/// Windows Set Windows position struktur
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct  WINDOWPOS  
	{
		public IntPtr hwnd;
		public IntPtr hwndAfter;
		public 	int x;
		public 	int y;
		public 	int cx;  // breite
		public 	int cy;  // hoehe
		public 	uint flags;
		public override string ToString()
		{
			// The cast to SWP_Flags lets that enum format the raw flag bits.
			return x +":"+y +":"+ cx +":"+ cy +":"+((SWP_Flags)flags).ToString();
		}
	}
	
}
