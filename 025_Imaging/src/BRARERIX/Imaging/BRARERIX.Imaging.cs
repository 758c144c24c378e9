namespace BRARERIX.Imaging {
    using System;

    public unsafe partial class FrameFilterInfo : IDisposable {
        /// <summary>
        /// Returns a string that represents the current Filter.
        /// </summary>
        public override string ToString()
        {
            return String.Concat(Name, " [", ModuleName, "]");
        }

        /// <summary>
        /// Both branches release the native info, so it is freed whether called from Dispose or
        /// from a finalizer; only the managed Type reference is dropped when disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release the underlying .NET component
                m_pNETFilterTypeRef = null;

                // Release the underlying native component
                ReleaseNativeInfo();
            }
            else
            {
                // Release the underlying native component
                ReleaseNativeInfo();
            }
        }

        private void ReleaseNativeInfo()
        {
            NativeHeap.Delete((void*)m_pInfo);
            // Nulling the pointer after deletion keeps a second Dispose from handing the same
            // address to NativeHeap.Delete.
            m_pInfo = null;
        }

        /// <summary>
        /// Disposes of the FrameFilterInfo
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Native memory is already released, so finalization is suppressed to avoid running
            // cleanup again.
            GC.SuppressFinalize(this);
        }

        private DShowLib.FilterInfo* m_pInfo;
        private Type m_pNETFilterTypeRef;
    }
}
