/*
 * Win32 window style flags, SetWindowPos z-order insert-after values and native struct layouts for
 * WM_NOTIFY headers, WM_NCCALCSIZE parameters and open-file dialog notifications. Field order in
 * each struct must match the native declaration, because these structs are filled from unmanaged
 * memory.
 */
using System;
namespace De.Selmerex.CncGraF.Dialog.File.OS
{
	/// <summary>
	/// Backed by long so that 0x80000000 stays a positive value; with an int base, WS_POPUP as
	/// written would not compile.
	/// </summary>
	public enum WindowStyles : long
	{
		WS_OVERLAPPED   = 0x00000000L,
		WS_POPUP        = 0x80000000L,
		WS_CHILD        = 0x40000000L,
		WS_MINIMIZE     = 0x20000000L,
		WS_VISIBLE      = 0x10000000L,
		WS_DISABLED     = 0x08000000L,
		WS_CLIPSIBLINGS = 0x04000000L,
		WS_CLIPCHILDREN = 0x02000000L,
		WS_MAXIMIZE     = 0x01000000L,
		WS_CAPTION      = 0x00C00000L,
		WS_BORDER       = 0x00800000L,
		WS_DLGFRAME     = 0x00400000L,
		WS_VSCROLL      = 0x00200000L,
		WS_HSCROLL      = 0x00100000L,
		WS_SYSMENU      = 0x00080000L,
		WS_THICKFRAME   = 0x00040000L,
		WS_GROUP        = 0x00020000L,
		WS_TABSTOP      = 0x00010000L,
		/// <summary>
		/// Shares its bit with WS_GROUP, and WS_MAXIMIZEBOX shares one with WS_TABSTOP; Windows
		/// reads that bit by window kind.
		/// </summary>
		WS_MINIMIZEBOX  = 0x00020000L,
		WS_MAXIMIZEBOX  = 0x00010000L,
		WS_TILED        = WS_OVERLAPPED,
		WS_ICONIC       = WS_MINIMIZE,
		WS_SIZEBOX      = WS_THICKFRAME,
		WS_POPUPWINDOW  = WS_POPUP | WS_BORDER | WS_SYSMENU,	 
		WS_OVERLAPPEDWINDOW = 
			WS_OVERLAPPED   | 
			WS_CAPTION      | 
			WS_SYSMENU      | 
			WS_THICKFRAME   | 
			WS_MINIMIZEBOX  | 
			WS_MAXIMIZEBOX,
		WS_TILEDWINDOW  = WS_OVERLAPPEDWINDOW,
		WS_CHILDWINDOW  = WS_CHILD
	}
	public enum ZOrderPos : int
	{
		HWND_TOP = 0,
		HWND_BOTTOM = 1,
		HWND_TOPMOST = -1,
		HWND_NOTOPMOST = -2
	};
	public struct NMHDR
	{
		public IntPtr hwndFrom;
		/// <summary>
		/// Kept pointer-sized to match native UINT_PTR in 32- and 64-bit processes; idFrom narrows
		/// it to uint and drops any upper bits.
		/// </summary>
		private UIntPtr idFromPtr;
		public uint idFrom
		{
			get { return (uint)idFromPtr.ToUInt64(); }
			set { idFromPtr = new UIntPtr(value); }
		}
		public uint code;
	}
	public struct NCCALCSIZE_PARAMS
	{
		public RECT rgrc1;
		public RECT rgrc2;
		public RECT rgrc3;
		public IntPtr lppos;
	}
	public struct OFNOTIFY
	{
		public NMHDR hdr;
		public IntPtr OPENFILENAME;
		public IntPtr fileNameShareViolation;
	}
}
