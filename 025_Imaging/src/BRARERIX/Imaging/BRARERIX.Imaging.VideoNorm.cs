namespace BRARERIX.Imaging {
    using System;

    public unsafe partial class VideoNorm : IDisposable {
        /// <summary>
        /// Conversion operator: Returns the name of this VideoNorm.
        /// </summary>
        public static implicit operator string(VideoNorm dev)
        {
            // A null VideoNorm throws NullReferenceException here rather than converting to null.
            return dev.Name;
        }

        /// <summary>
        /// Both branches call DeleteNative so the native item is freed whether disposed explicitly
        /// or finalized.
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
        /// Releases the native instance of the VideoNorm
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after explicit disposal to avoid a repeated DeleteNative.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns a String that represents the VideoNorm
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        private DShowLib.VideoNormItem* m_ObjRef;
    } // VideoNorm
} // BRARERIX.Imaging
