namespace BRARERIX.Imaging {
    using System;

    public unsafe partial class VideoFormat : IDisposable {
        /// <summary>
        /// Conversion operator: Returns the name of this VideoFormat.
        /// </summary>
        public static implicit operator string(VideoFormat dev)
        {
            // A null VideoFormat throws NullReferenceException here rather than converting to
            // null.
            return dev.Name;
        }

        /// <summary>
        /// The native item is released on both paths, since a finalizer must free it just as
        /// Dispose does.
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
        /// Releases the native instance of the VideoFormat
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns a String that represents the VideoFormat
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Gets the not normalized BitsPerPixel of the VideoFormat.
        /// </summary>
        public int BitsPerPixel {
            get {
                // Reads through the native pointer, so this must not be called after disposal; the
                // native value is cast to int.
                return (int)m_ObjRef->getBitsPerPixel();
            }
        }

        private DShowLib.VideoFormatItem* m_ObjRef;
    }
} // BRARERIX.Imaging
