namespace BRARERIX.Imaging {
    using System;

    public unsafe partial class InputChannel : IDisposable {
        /// <summary>
        /// Conversion operator: Returns the name of this InputChannel.
        /// </summary>
        public static implicit operator string(InputChannel dev)
        {
            // A null InputChannel throws NullReferenceException here rather than converting to
            // null.
            return dev.Name;
        }

        /// <summary>
        /// The native item is released on both the dispose path and the finalizer path, so the two
        /// branches do the same work.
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
        /// Releases the native instance of the InputChannel
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed once the native item is gone, so cleanup does not run
            // twice.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the input index of this AnalogChannel.
        /// </summary>
        public int Index {
            get {
                // Reads through the native pointer, so Index must not be read after Dispose has
                // released the native item.
                return m_ObjRef->getInputIndex();
            }
        }

        /// <summary>
        /// Returns a String that represents the InputChannel
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        private DShowLib.AnalogChannelItem* m_ObjRef;
    } // InputChannel
} // BRARERIX.Imaging
