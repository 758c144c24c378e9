namespace BRARERIX.Imaging {
    using System;

    public unsafe partial class Device : IDisposable {
        /// <summary>
        /// Conversion operator: Returns the name of this Device.
        /// </summary>
        public static implicit operator string(Device dev)
        {
            // A null Device throws NullReferenceException here rather than converting to null.
            return dev.Name;
        }

        /// <summary>
        /// DeleteNative runs on both paths because the native item must be freed even when only a
        /// finalizer reaches this object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // release the native instance, if there is one.
                DeleteNative();
            }
            else
            {
                DeleteNative();
            }
        }

        /// <summary>
        /// Releases the native instance of the Device
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after Dispose keeps DeleteNative from running a second
            // time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns a String that represents the Device
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        private DShowLib.VideoCaptureDeviceItem* m_ObjRef;
    }
}
