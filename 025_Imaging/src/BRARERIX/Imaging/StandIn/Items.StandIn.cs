// Stand-in for the native half of the camera SDK's item classes (Device, VideoFormat, VideoNorm,
// InputChannel, FrameFilterInfo), which the mixed-mode assembly held in C++/CLI: each item keeps
// its name and owns one DShowLib record in unmanaged memory, which DeleteNative frees.
using System;

namespace BRARERIX.Imaging
{
    public unsafe partial class Device
    {
        private readonly string m_Name;

        internal Device(string aName, int aIndex)
        {
            m_Name = aName;
            m_ObjRef = DShowLib.VideoCaptureDeviceItem.New(aIndex);
        }

        ~Device()
        {
            Dispose(false);
        }

        /// <summary>Gets the name of the device.</summary>
        public string Name { get { return m_Name; } }

        private void DeleteNative()
        {
            DShowLib.VideoCaptureDeviceItem.Delete(m_ObjRef);
            m_ObjRef = null;
        }
    }

    public unsafe partial class VideoFormat
    {
        private readonly string m_Name;

        internal VideoFormat(string aName, int aWidth, int aHeight, uint aBitsPerPixel)
        {
            m_Name = aName;
            m_ObjRef = DShowLib.VideoFormatItem.New(aWidth, aHeight, aBitsPerPixel);
        }

        ~VideoFormat()
        {
            Dispose(false);
        }

        /// <summary>Gets the name of the video format, e.g. "RGB24 (640x480)".</summary>
        public string Name { get { return m_Name; } }

        private void DeleteNative()
        {
            DShowLib.VideoFormatItem.Delete(m_ObjRef);
            m_ObjRef = null;
        }
    }

    public unsafe partial class VideoNorm
    {
        private readonly string m_Name;

        internal VideoNorm(string aName, int aIndex)
        {
            m_Name = aName;
            m_ObjRef = DShowLib.VideoNormItem.New(aIndex);
        }

        ~VideoNorm()
        {
            Dispose(false);
        }

        /// <summary>Gets the name of the video norm.</summary>
        public string Name { get { return m_Name; } }

        private void DeleteNative()
        {
            DShowLib.VideoNormItem.Delete(m_ObjRef);
            m_ObjRef = null;
        }
    }

    public unsafe partial class InputChannel
    {
        private readonly string m_Name;

        internal InputChannel(string aName, int aInputIndex)
        {
            m_Name = aName;
            m_ObjRef = DShowLib.AnalogChannelItem.New(aInputIndex);
        }

        ~InputChannel()
        {
            Dispose(false);
        }

        /// <summary>Gets the name of the input channel.</summary>
        public string Name { get { return m_Name; } }

        private void DeleteNative()
        {
            DShowLib.AnalogChannelItem.Delete(m_ObjRef);
            m_ObjRef = null;
        }
    }

    public unsafe partial class FrameFilterInfo
    {
        private readonly string m_Name;
        private readonly string m_ModuleName;

        internal FrameFilterInfo(string aName, string aModuleName, Type aNETFilterType, int aIndex)
        {
            m_Name = aName;
            m_ModuleName = aModuleName;
            m_pNETFilterTypeRef = aNETFilterType;
            m_pInfo = DShowLib.FilterInfo.New(aIndex);
        }

        ~FrameFilterInfo()
        {
            Dispose(false);
        }

        /// <summary>Gets the name of the filter.</summary>
        public string Name { get { return m_Name; } }

        /// <summary>Gets the name of the module (file) the filter comes from.</summary>
        public string ModuleName { get { return m_ModuleName; } }
    }

    /// <summary>Frees native records made in unmanaged memory.</summary>
    internal static unsafe class NativeHeap
    {
        internal static void Delete(void* aItem)
        {
            if (aItem != null)
                System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)aItem);
        }
    }
}
