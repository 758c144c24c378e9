/*
 * Declares P/Invoke entry points into usb2.dll for the second controller type. Each function
 * returns a one-byte boolean. When probing for this controller, the dialog calls UsbSetLicense
 * before Init and DevicePresent.
 */
using System;
using System.Runtime.InteropServices;

namespace USB
{
  public class USBDLL2
  {
		/// <summary>
		/// MarshalAs I1 reads the result as a single byte, whereas default bool marshalling expects
		/// a four-byte value.
		/// </summary>
		[DllImport("usb2.dll", EntryPoint="UsbInit", CharSet=CharSet.Ansi)]
    [return : MarshalAs(UnmanagedType.I1)]
    public static extern bool Init(Byte aDevNum);
    /// <summary>
    /// The file name is passed as an ANSI string; the dialog passes usb2.dat from the startup
    /// folder.
    /// </summary>
    [DllImport("usb2.dll", EntryPoint="UsbSetLicense", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool UsbSetLicense(string aFileName);

    [DllImport("usb2.dll", EntryPoint="UsbSetPortDir", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool SetPortDir(Byte aDevNum, Byte aNum, Byte aByte);
    [DllImport("usb2.dll", EntryPoint="UsbSetPortState", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool SetPortState(Byte aDevNum, Byte aNum, Byte aState);

    /// <summary>
    /// As with usb1.dll, the array must hold at least aLen bytes, since only its pointer and the
    /// length cross over.
    /// </summary>
    [DllImport("usb2.dll", EntryPoint="UsbParIn", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool ParIn(Byte aDevNum, Byte[] aPData, Int32 aLen);
    [DllImport("usb2.dll", EntryPoint="UsbParOut", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool ParOut(Byte aDevNum, Byte[] aPData, Int32 aLen);   

    [DllImport("usb2.dll", EntryPoint="UsbDevicePresent", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool DevicePresent(Byte aDevNum);   

    [DllImport("usb2.dll", EntryPoint="UsbDeviceInitialized", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool DeviceInitialized(Byte aDevNum);


    [DllImport("usb2.dll", EntryPoint="UsbParInit", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool ParInit(Byte aDevNum, Byte aMode);

    /// <summary>
    /// The length comes before the data here; because it is a Byte, one transfer is capped at 255
    /// bytes.
    /// </summary>
    [DllImport("usb2.dll", EntryPoint="UsbEEpWriteBytes", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool EEpWrite(Byte aDevNum, UInt16 aStartAdr, Byte aLen, Byte[] aData);
    [DllImport("usb2.dll", EntryPoint="UsbEEpReadBytes", CharSet=CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool EEpRead(Byte aDevNum, UInt16 aStartAdr, Byte aLen, Byte[] aData);
  }
}
