/*
 * Groups numeric window-system constants under readable names: child-from-point search flags, view
 * modes, file dialog message and notification codes, and hit-test results. Nothing here runs;
 * casting a member gives its number.
 */
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using System.Drawing;

namespace De.Selmerex.CncGraF.Dialog.File.OS
{
	#region Enums
	public enum ChildFromPointFlags
	{
		CWP_ALL             = 0x0000,
		/// <summary>
		/// The values are separate bits and can be combined with OR; CWP_ALL is zero and adds no
		/// bit.
		/// </summary>
		CWP_SKIPINVISIBLE   = 0x0001,
		CWP_SKIPDISABLED    = 0x0002,
		CWP_SKIPTRANSPARENT = 0x0004,
	}
	
	/// <summary>
	/// Each member has the same number as the like-named FolderViewMode member, for example Icons
	/// and Icon are both 0x7029, so values carry over by cast.
	/// </summary>
	public enum DefaultViewType
	{
		Icons				= 0x7029,
		List				= 0x702B,
		Details				= 0x702C,
		Thumbnails			= 0x702D,
		Tiles				= 0x702E
	}

	public enum DialogChangeProperties
	{
		CDM_FIRST				= 0x0464,
		/// <summary>
		/// Offsets from CDM_FIRST: CDM_GETSPEC equals CDM_FIRST, and CDM_SETDEFEXT is 0x0464 + 6 =
		/// 0x046A.
		/// </summary>
		CDM_GETSPEC				= 0x0464 + 0,
		CDM_GETFILEPATH			= 0x0464 + 1,
		CDM_GETFOLDERPATH		= 0x0464 + 2,
		CDM_GETFOLDERIDLIST		= 0x0464 + 3,
		CDM_SETCONTROLTEXT		= 0x0464 + 4,
		CDM_HIDECONTROL			= 0x0464 + 5,
		CDM_SETDEFEXT			= 0x0464 + 6,
	}

	/// <summary>
	/// The type must be long because CDN_FIRST is 0xFFFFFFFF - 600 = 4294966695, above the int
	/// maximum of 2147483647; the codes then count down, so CDN_TYPECHANGE is 4294966689.
	/// </summary>
	public enum DialogChangeStatus : long
	{
		CDN_FIRST			= (0xFFFFFFFFL - 600),
		CDN_INITDONE		= (CDN_FIRST - 0),
		CDN_SELCHANGE		= (CDN_FIRST - 1),
		CDN_FOLDERCHANGE	= (CDN_FIRST - 2),
		CDN_SHAREVIOLATION	= (CDN_FIRST - 3),
		CDN_HELP			= (CDN_FIRST - 4),
		CDN_FILEOK			= (CDN_FIRST - 5),
		CDN_TYPECHANGE		= (CDN_FIRST - 6)
	}

	public enum FolderViewMode
	{
		Default			= 0x7028,
		Icon			= 0x7029,
		SmallIcon		= 0x702A,
		List			= 0x702B,
		Details			= 0x702C,
		Thumbnails		= 0x702D,
		Title			= 0x702E,
		Thumbstrip		= 0x702F
	}

	public enum HitTest
	{
		HTERROR             = (-2),
		HTTRANSPARENT       = (-1),
		HTNOWHERE           = 0,
		HTCLIENT            = 1,
		HTCAPTION           = 2,
		HTSYSMENU           = 3,
		HTGROWBOX           = 4,
		/// <summary>
		/// HTSIZE, HTREDUCE, HTZOOM, HTSIZEFIRST and HTSIZELAST repeat existing values, so turning
		/// such a value back into a name may give either alias.
		/// </summary>
		HTSIZE              = HTGROWBOX,
		HTMENU              = 5,
		HTHSCROLL           = 6,
		HTVSCROLL           = 7,
		HTMINBUTTON         = 8,
		HTMAXBUTTON         = 9,
		HTLEFT              = 10,
		HTRIGHT             = 11,
		HTTOP               = 12,
		HTTOPLEFT           = 13,
		HTTOPRIGHT          = 14,
		HTBOTTOM            = 15,
		HTBOTTOMLEFT        = 16,
		HTBOTTOMRIGHT       = 17,
		HTBORDER            = 18,
		HTREDUCE            = HTMINBUTTON,
		HTZOOM              = HTMAXBUTTON,
		HTSIZEFIRST         = HTLEFT,
		HTSIZELAST          = HTBOTTOMRIGHT,
		HTOBJECT            = 19,
		HTCLOSE             = 20,
		HTHELP              = 21
	}
	#endregion
}
