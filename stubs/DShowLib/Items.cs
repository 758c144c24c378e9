// Stand-in for the native items of DShowLib (the camera SDK's C++ class library) that the
// .NET face in 025_Imaging holds by pointer: plain unmanaged records of the values it reads.
// Each is made in unmanaged memory with New and freed with Delete.
using System;
using System.Runtime.InteropServices;

namespace DShowLib
{
    internal static class NativeMemory
    {
        internal static unsafe T* New<T>(T aValue) where T : unmanaged
        {
            T* item = (T*)Marshal.AllocHGlobal(sizeof(T));
            *item = aValue;
            return item;
        }

        internal static unsafe void Delete(void* aItem)
        {
            if (aItem != null)
                Marshal.FreeHGlobal((IntPtr)aItem);
        }
    }

    /// <summary>A video capture device (a camera).</summary>
    public unsafe struct VideoCaptureDeviceItem
    {
        private int myIndex;

        public int getIndex() { return myIndex; }

        public static VideoCaptureDeviceItem* New(int aIndex)
        {
            VideoCaptureDeviceItem item = new VideoCaptureDeviceItem();
            item.myIndex = aIndex;
            return NativeMemory.New(item);
        }

        public static void Delete(VideoCaptureDeviceItem* aItem) { NativeMemory.Delete(aItem); }
    }

    /// <summary>A video format of a device: frame size and colour depth.</summary>
    public unsafe struct VideoFormatItem
    {
        private int myWidth;
        private int myHeight;
        private uint myBitsPerPixel;

        public int getWidth() { return myWidth; }
        public int getHeight() { return myHeight; }
        public uint getBitsPerPixel() { return myBitsPerPixel; }

        public static VideoFormatItem* New(int aWidth, int aHeight, uint aBitsPerPixel)
        {
            VideoFormatItem item = new VideoFormatItem();
            item.myWidth = aWidth;
            item.myHeight = aHeight;
            item.myBitsPerPixel = aBitsPerPixel;
            return NativeMemory.New(item);
        }

        public static void Delete(VideoFormatItem* aItem) { NativeMemory.Delete(aItem); }
    }

    /// <summary>An analog video norm (PAL, NTSC, ...).</summary>
    public unsafe struct VideoNormItem
    {
        private int myIndex;

        public int getIndex() { return myIndex; }

        public static VideoNormItem* New(int aIndex)
        {
            VideoNormItem item = new VideoNormItem();
            item.myIndex = aIndex;
            return NativeMemory.New(item);
        }

        public static void Delete(VideoNormItem* aItem) { NativeMemory.Delete(aItem); }
    }

    /// <summary>An analog input channel of a device.</summary>
    public unsafe struct AnalogChannelItem
    {
        private int myInputIndex;

        public int getInputIndex() { return myInputIndex; }

        public static AnalogChannelItem* New(int aInputIndex)
        {
            AnalogChannelItem item = new AnalogChannelItem();
            item.myInputIndex = aInputIndex;
            return NativeMemory.New(item);
        }

        public static void Delete(AnalogChannelItem* aItem) { NativeMemory.Delete(aItem); }
    }

    /// <summary>The registration record of a frame filter.</summary>
    public unsafe struct FilterInfo
    {
        private int myIndex;

        public int getIndex() { return myIndex; }

        public static FilterInfo* New(int aIndex)
        {
            FilterInfo item = new FilterInfo();
            item.myIndex = aIndex;
            return NativeMemory.New(item);
        }

        public static void Delete(FilterInfo* aItem) { NativeMemory.Delete(aItem); }
    }
}
