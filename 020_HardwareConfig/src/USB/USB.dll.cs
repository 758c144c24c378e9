/*
 * Declares P/Invoke entry points into usb1.dll for the first controller type; every function
 * returns a Byte, and the dialog treats a result of 1 from Init as a found device.
 */
using System;
using System.Runtime.InteropServices; 

namespace USB
{
  public class USBDLL
  {
    /// <summary>
    /// CharSet has no effect here because no declaration passes a string.
    /// </summary>
    [DllImport("usb1.dll", EntryPoint="UsbInit", CharSet=CharSet.Auto)]
    public static extern Byte Init(Byte aDevNum); 
    [DllImport("usb1.dll", EntryPoint="UsbSetPortC", CharSet=CharSet.Auto)]
    public static extern Byte SetPortC(Byte aDevNum, Byte aPortC);
    /// <summary>
    /// Only the array pointer and aLen reach the native side, so the array must hold at least aLen
    /// bytes.
    /// </summary>
    [DllImport("usb1.dll", EntryPoint="UsbParIn", CharSet=CharSet.Auto)]
    public static extern Byte ParIn(Byte aDevNum, Byte[] aPData, Int32 aLen);
    [DllImport("usb1.dll", EntryPoint="UsbParOut", CharSet=CharSet.Auto)]
    public static extern Byte ParOut(Byte aDevNum, Byte[] aPData, Int32 aLen);   
    [DllImport("usb1.dll", EntryPoint="UsbDevicePresent", CharSet=CharSet.Auto)]
    public static extern Byte DevicePresent(Byte aDevNum);   
    [DllImport("usb1.dll", EntryPoint="UsbDeviceInitialized", CharSet=CharSet.Auto)]
    public static extern Byte DeviceInitialized(Byte aDevNum);
    /// <summary>
    /// The managed name ends in PortC, while the native entry point ends in Adr.
    /// </summary>
    [DllImport("usb1.dll", EntryPoint="UsbParOutWithAdr", CharSet=CharSet.Auto)]
    public static extern Byte ParOutWithPortC(Byte aDevNum, Byte aPortC, Byte[] aPData, Int32 aLen);   
    [DllImport("usb1.dll", EntryPoint="UsbParInWithAdr", CharSet=CharSet.Auto)]
    public static extern Byte ParInWithPortC(Byte aDevNum, Byte aPortC, Byte[] aPData, Int32 aLen);
    [DllImport("usb1.dll", EntryPoint="UsbParByteOut", CharSet=CharSet.Auto)]
    public static extern Byte ParByteOut(Byte aDevNum, Byte aPData);   
    /// <summary>
    /// The byte that is read comes back through the ref parameter.
    /// </summary>
    [DllImport("usb1.dll", EntryPoint="UsbParByteIn", CharSet=CharSet.Auto)]
    public static extern Byte ParByteIn(Byte aDevNum, ref Byte aPData);
    /// <summary>
    /// Data comes before the length here, unlike the EEPROM calls in USBDLL2; a Byte length limits
    /// one call to 255 bytes.
    /// </summary>
    [DllImport("usb1.dll", EntryPoint="UsbEEpWrite", CharSet=CharSet.Auto)]
    public static extern Byte EEpWrite(Byte aDevNum, UInt16 aStartAdr, Byte[] aData, Byte aLen);
    [DllImport("usb1.dll", EntryPoint="UsbEEpRead", CharSet=CharSet.Auto)]
    public static extern Byte EEpRead(Byte aDevNum, UInt16 aStartAdr, Byte[] aData, Byte aLen);  
  }
}
