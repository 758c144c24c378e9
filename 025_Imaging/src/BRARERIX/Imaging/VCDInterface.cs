using System;
using System.Runtime.InteropServices;

namespace BRARERIX.Imaging
{
    /// <summary>
    /// Internal implementation of VCDPropertyInterface.
    /// </summary>
    internal partial class VCDPropertyInterfaceImpl : VCDPropertyInterface
    {
        /// <summary>
        /// The unmanaged <see cref="NativePropertyElement"/>.
        /// </summary>
        unsafe private NativePropertyElement* m_ppElement;
        /// <summary>
        /// Parent returns null until this field is assigned.
        /// </summary>
        private VCDPropertyElement m_pParent = null;

        /// <summary>
        /// Finalize pathway.
        /// </summary>
        ~VCDPropertyInterfaceImpl()
        {
            // This runs only when Dispose was not called, since Dispose suppresses finalization.
            // In a derived instance it runs after the derived finalizer has released that class's
            // own handle.
            release();
        }

        /// <summary>
        /// Release pathway.
        /// </summary>
        unsafe private void release()
        {
            // Release is idempotent: the null check, together with the zeroing below, means a
            // repeated Dispose or a finalizer after Dispose does not call Release on the element
            // again.
            NativePropertyElement* itf = m_ppElement;
            if ((itf != null))
                itf->Release();
            // The pointer is cleared after Release, so a later call finds null and skips it.
            m_ppElement = ((NativePropertyElement*)(0));
        }

        /// <summary>
        /// Returns the Guid of the property.
        /// </summary>
        /// <seealso cref="VCDPropertyInterface.InterfaceID"/>
        /// <value>A string containing the identifier GUID of the property.</value>
        public virtual string InterfaceID
        {
            get
            {
                string retval = Util.GUIDStringFromSystemGuid(InterfaceGUID);
                return retval;
            }
        }

        /// <summary>
        /// Returns the parent node of the property.
        /// </summary>
        /// <seealso cref="VCDPropertyInterface.Parent"/>
        /// <value>The parent node object if a properties.</value>
        public virtual VCDPropertyElement Parent
        {
            get
            {
                VCDPropertyElement retval = m_pParent;
                return retval;
            }
        }

        /// <summary>
        /// Create an icexception to present a get error.
        /// </summary>
        public static Exception createGetException()
        {
            Exception retval = ICException.create(ICException.ErrorCodes.VCDPropertyGetFailed);
            return retval;
        }

        /// <summary>
        /// Create an exception to a present a set error.
        /// </summary>
        public static Exception createSetException()
        {
            Exception retval = ICException.create(ICException.ErrorCodes.VCDPropertySetFailed);
            return retval;
        }

        /// <summary>
        /// Create an general error.
        /// </summary>
        public static Exception createGeneralException()
        {
            Exception retval = ICException.create(ICException.ErrorCodes.VCDPropertyGetFailed);
            return retval;
        }

        /// <summary>
        /// Unmanaged dispose pathway.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches release the native reference, so the disposing flag does not change
            // the outcome here.
            if (disposing)
            {
                release();
                return;
            }
            else
            {
                release();
            }
            return;
        }

        /// <summary>
        /// Manually dispose this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Release has already run, so the finalizer chain would only find null pointers;
            // suppressing it skips that pass.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Implementation of VCDRangeProperty.
    /// </summary>
    internal class VCDRangePropertyImpl : VCDPropertyInterfaceImpl, VCDRangeProperty
    {
        unsafe protected NativeRangeProperty* rangeHandle;

        /// <summary>
        /// Return the internal pointer to the property instance.
        /// </summary>
        unsafe protected NativeRangeProperty* get()
        {
            NativeRangeProperty* retval = rangeHandle;
            return retval;
        }

        /// <summary>
        /// Implementation of Finalize.
        /// </summary>
        ~VCDRangePropertyImpl()
        {
            release();
        }

        /// <summary>
        /// Implementation of Release.
        /// </summary>
        unsafe private void release()
        {
            // Each class keeps a private release for its own handle. Being private, they do not
            // override one another, so the base element pointer is left to the base class.
            NativeRangeProperty* release_itf = rangeHandle;
            if ((release_itf != null))
                release_itf->Release();
            rangeHandle = ((NativeRangeProperty*)(0));
        }

        /// <summary>
        /// Unmanaged implementation of Dispose.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally runs base.Dispose even if releasing this handle throws, so the base
                // element pointer is still released. The return inside the try does not skip the
                // finally.
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalization path uses the same order: this handle first, then the base
                // element pointer.
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Implementation of Switch property.
    /// </summary>
    internal class VCDSwitchPropertyImpl : VCDPropertyInterfaceImpl, VCDSwitchProperty
    {
        unsafe protected NativeSwitchProperty* switchHandle;

        /// <summary>
        /// Return the internal pointer to the property instance..
        /// </summary>
        unsafe protected NativeSwitchProperty* get()
        {
            NativeSwitchProperty* retval = switchHandle;
            return retval;
        }

        /// <summary>
        /// Implementation of Finalize.
        /// </summary>
        ~VCDSwitchPropertyImpl()
        {
            release();
        }

        /// <summary>
        /// Release pathway.
        /// </summary>
        unsafe private void release()
        {
            NativeSwitchProperty* release_itf = switchHandle;
            if ((release_itf != null))
                release_itf->Release();
            switchHandle = ((NativeSwitchProperty*)(0));
        }

        /// <summary>
        /// Unmanaged dispose pathway.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The switch handle is released first, then the base element pointer, even if this
                // release throws.
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Implementation of a VCDButtonProperty.
    /// </summary>
    /// <seealso cref="VCDButtonProperty"/>
    internal class VCDButtonPropertyImpl : VCDPropertyInterfaceImpl, VCDButtonProperty
    {
        unsafe protected NativeButtonProperty* buttonHandle;

        /// <summary>
        /// Return the internal pointer to the property instance..
        /// </summary>
        unsafe protected NativeButtonProperty* get()
        {
            NativeButtonProperty* retval = buttonHandle;
            return retval;
        }

        /// <summary>
        /// Implementation of Finalize.
        /// </summary>
        ~VCDButtonPropertyImpl()
        {
            release();
        }

        /// <summary>
        /// Release pathway.
        /// </summary>
        unsafe private void release()
        {
            NativeButtonProperty* release_itf = buttonHandle;
            if ((release_itf != null))
                release_itf->Release();
            buttonHandle = ((NativeButtonProperty*)(0));
        }


        /// <summary>
        /// Unmanaged dispose pathway.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The button handle is released first, then the base element pointer, even if this
                // release throws.
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// This class derives from the range implementation, so disposal releases mapHandle, then
    /// rangeHandle, then the base element pointer.
    /// </summary>
    internal class VCDMapStringsPropertyImpl : VCDRangePropertyImpl, VCDMapStringsProperty
    {
        unsafe protected NativeMapStringsProperty* mapHandle;

        /// <summary>
        /// Return the internal pointer to the property instance..
        /// </summary>
        unsafe protected NativeMapStringsProperty* get()
        {
            NativeMapStringsProperty* retval = mapHandle;
            return retval;
        }

        /// <summary>
        /// Implementation of Finalize.
        /// </summary>
        ~VCDMapStringsPropertyImpl()
        {
            release();
        }

        /// <summary>
        /// Release pathway.
        /// </summary>
        unsafe private void release()
        {
            NativeMapStringsProperty* release_itf = mapHandle;
            if ((release_itf != null))
                release_itf->Release();
            mapHandle = ((NativeMapStringsProperty*)(0));
        }


        /// <summary>
        /// Unmanaged dispose pathway.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // base.Dispose here is VCDRangePropertyImpl.Dispose, which in turn calls down to
                // VCDPropertyInterfaceImpl.
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// This class derives directly from the base interface class, so disposal releases valueHandle
    /// and then the base element pointer.
    /// </summary>
    internal class VCDAbsoluteValuePropertyImpl : VCDPropertyInterfaceImpl, VCDAbsoluteValueProperty
    {
        unsafe protected NativeAbsoluteValueProperty* valueHandle;

        /// <summary>
        /// Return the internal pointer to the property instance..
        /// </summary>
        unsafe protected NativeAbsoluteValueProperty* get()
        {
            NativeAbsoluteValueProperty* retval = valueHandle;
            return retval;
        }

        /// <summary>
        /// Implementation of Finalize.
        /// </summary>
        ~VCDAbsoluteValuePropertyImpl()
        {
            release();
        }

        /// <summary>
        /// Release pathway.
        /// </summary>
        unsafe private void release()
        {
            NativeAbsoluteValueProperty* release_itf = valueHandle;
            if ((release_itf != null))
                release_itf->Release();
            valueHandle = ((NativeAbsoluteValueProperty*)(0));
        }


        /// <summary>
        /// Unmanaged dispose pathway.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally runs base.Dispose even if releasing valueHandle throws.
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    release();
                    return;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
