/*
 * Bridges native callers and managed objects through raw pointers. Managed objects such as frame
 * filters, mutexes, manual-reset events, the imaging control and error strings are kept reachable
 * by GCHandles whose IntPtr sits in the first pointer-sized slot of a native struct. For each slot
 * the Create helper must run first, then Set, Assign or Get, and Free last. The adapter and
 * listener callbacks read such a slot at a fixed byte offset, forward the call to the managed
 * object, and copy results back into native arrays and buffers. Module startup and shutdown share
 * the pf field, which is only changed with atomic increments and decrements.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Threading;
using System.IO;
using Microsoft.Win32;
using BRARERIX.Imaging;

internal unsafe partial class Module1
{
    /// <summary>
    /// Each InitializeGlobal method copies the current value of one field into another; a later
    /// reassignment of the source field is not seen by the target unless the method runs again.
    /// </summary>
    internal static void InitializeGlobal1()
    {
        ha = iw;
    }

    internal static void InitializeGlobal2()
    {
        hf = it;
    }

    internal static void InitializeGlobal3()
    {
        hz = iy;
    }

    internal static void InitializeGlobal4()
    {
        ho = iv;
    }

    internal static void InitializeGlobal5()
    {
        ir = iu;
    }

    internal static void InitializeGlobal6()
    {
        gw = ix;
    }

    /// <summary>
    /// Passes the same address on to xl, only retyped; DestroyStdContainer2 to 15 have this same
    /// cast-and-forward shape, each with its own target function and pointer type.
    /// </summary>
    internal static void DestroyStdContainer1(std.aj* container)
    {
        xl((std.ax*) container);
    }

    internal static void DestroyStdContainer2(std.al* container)
    {
        xn((std.az*) container);
    }

    internal static void DestroyStdContainer3(std.an* container)
    {
        xq((std.ba*) container);
    }

    internal static void DestroyStdContainer4(std.ap* container)
    {
        xs((std.bb*) container);
    }

    internal static void DestroyStdContainer5(std.ar* container)
    {
        xu((std.be*) container);
    }

    internal static void DestroyStdContainer6(std.au* container)
    {
        xw((std.bf*) container);
    }

    /// <summary>
    /// Initializes the iterator through its base view and returns the same pointer so the call can
    /// sit inside an expression; InitIterator2 to 13 repeat this, each casting to its own base
    /// type.
    /// </summary>
    internal static std.bh* InitIterator1(std.bh* iterator)
    {
        InitIteratorBase1((std.bi*) iterator);
        return iterator;
    }

    /// <summary>
    /// Every InitIteratorBase variant, 1 through 13, ends in xa on the same address cast to
    /// std._Iterator_base_aux, so all of them share one initialization routine.
    /// </summary>
    internal static std.bi* InitIteratorBase1(std.bi* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.bl* InitIterator2(std.bl* iterator)
    {
        InitIteratorBase2((std.bq*) iterator);
        return iterator;
    }

    internal static std.bm* InitIterator3(std.bm* iterator)
    {
        InitIteratorBase3((std.br*) iterator);
        return iterator;
    }

    internal static std.bn* InitIterator4(std.bn* iterator)
    {
        InitIteratorBase4((std.bs*) iterator);
        return iterator;
    }

    internal static std.bo* InitIterator5(std.bo* iterator)
    {
        InitIteratorBase5((std.bt*) iterator);
        return iterator;
    }

    internal static std.bp* InitIterator6(std.bp* iterator)
    {
        InitIteratorBase6((std.bu*) iterator);
        return iterator;
    }

    internal static std.bq* InitIteratorBase2(std.bq* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.br* InitIteratorBase3(std.br* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.bs* InitIteratorBase4(std.bs* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.bt* InitIteratorBase5(std.bt* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.bu* InitIteratorBase6(std.bu* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    /// <summary>
    /// Runs xk on the object, then passes it to delete only when bit 0 of flags is set; other bits
    /// are ignored, so flags 1 or 3 delete and 0 or 2 do not. The original address is returned
    /// either way, so after a deleting call the caller must not dereference it. Every other Destroy
    /// method that takes flags follows this same pattern.
    /// </summary>
    internal static void* DestroyNativePropertyElement(NativePropertyElement* obj, uint flags)
    {
        xk(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeObject1(z* obj, uint flags)
    {
        xg(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeObject2(ac* obj, uint flags)
    {
        xi(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    /// <summary>
    /// Returns an empty string when zn reports true for s; otherwise the string is built from the
    /// char pointer zm returns, which new string(char*) reads up to the first null character, so
    /// that buffer must be null-terminated.
    /// </summary>
    internal static string ToManagedString(std.k* s)
    {
        return zn(s) ? "" : new string((char*) zm(s));
    }

    internal static void* DestroyNativeHandle(NativeHandle* obj, uint flags)
    {
        yg(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    /// <summary>
    /// Walks the list by index and converts with as, so entries that are not FrameType, and null
    /// entries, are skipped without error; each remaining entry's getImpl() result is passed to zv
    /// with the array viewed as std.ae. A null list throws on pList.Count.
    /// </summary>
    internal static void CopyFrameTypes(System.Collections.ArrayList pList, DShowLib.FrameTypeInfoArray* arr)
    {
        int index;
        BRARERIX.Imaging.FrameType frameType;
        frameType = default(BRARERIX.Imaging.FrameType);
        for (index = 0; index < pList.Count; ++index)
        {
            frameType = pList[index] as BRARERIX.Imaging.FrameType;
            if (frameType != null) zv((std.ae*) arr, frameType.getImpl());
        }
    }

    /// <summary>
    /// Returns the pointer unchanged; no reference-count call is made here.
    /// </summary>
    internal static IUnknown* PassThroughUnknown(IUnknown* unknown)
    {
        return unknown;
    }

    /// <summary>
    /// Collects the filter's input types into a fresh ArrayList and then copies the FrameType
    /// entries into the native array through CopyFrameTypes.
    /// </summary>
    internal static void GetSupportedInputTypes(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.FrameTypeInfoArray* arr)
    {
        BRARERIX.Imaging.FrameFilterImpl filter;
        ArrayList list;
        list = default(ArrayList);
        filter = default(BRARERIX.Imaging.FrameFilterImpl);
        list = new System.Collections.ArrayList();
        // The adapter holds a FrameFilterHandle at a fixed offset; GetFrameFilter reads the
        // GCHandle from that slot, so CreateFrameFilterHandle must have filled it before any
        // callback runs.
        filter = GetFrameFilter((FrameFilterHandle*) ((nint) adapter + 8));
        filter.GetSupportedInputTypes(list);
        Module1.CopyFrameTypes(list, arr);
    }

    /// <summary>
    /// Wraps the native input type in a FrameType and asks the filter for matching output types;
    /// only when the filter returns true are the collected types copied, so on false out_types is
    /// left as the caller passed it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetTransformOutputTypes(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.FrameTypeInfo* in_type, DShowLib.FrameTypeInfoArray* out_types)
    {
        BRARERIX.Imaging.FrameFilterImpl filter;
        ArrayList list;
        list = default(ArrayList);
        filter = default(BRARERIX.Imaging.FrameFilterImpl);
        list = new System.Collections.ArrayList();
        filter = GetFrameFilter((FrameFilterHandle*) ((nint) adapter + 8));
        if (filter.GetTransformOutputTypes(new BRARERIX.Imaging.FrameType(in_type), list))
        {
            Module1.CopyFrameTypes(list, out_types);
            return true;
        }
        else
        {
            return false;
        }

    }

    /// <summary>
    /// Wraps both native frames in FrameImpl objects, runs the filter's Transform on them, then
    /// calls invalidate on both wrappers before handing the filter's result back.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Transform(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.IFrame* src, DShowLib.IFrame* dest)
    {
        BRARERIX.Imaging.FrameFilterImpl filter;
        BRARERIX.Imaging.FrameImpl sourceFrame;
        BRARERIX.Imaging.FrameImpl destFrame;
        bool transformResult;
        sourceFrame = new BRARERIX.Imaging.FrameImpl(src);
        destFrame = new BRARERIX.Imaging.FrameImpl(dest);
        filter = GetFrameFilter((FrameFilterHandle*) ((nint) adapter + 8));
        transformResult = filter.Transform(sourceFrame, destFrame);
        sourceFrame.invalidate();
        destFrame.invalidate();
        return transformResult;
    }

    /// <summary>
    /// Converts both native frame types into managed FrameType wrappers before forwarding them;
    /// NotifyStop below forwards with no type information.
    /// </summary>
    internal static void NotifyStart(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.FrameTypeInfo* in_type, DShowLib.FrameTypeInfo* out_type)
    {
        BRARERIX.Imaging.FrameFilterImpl filter;
        filter = default(BRARERIX.Imaging.FrameFilterImpl);
        filter = GetFrameFilter((FrameFilterHandle*) ((nint) adapter + 8));
        filter.NotifyStart(new BRARERIX.Imaging.FrameType(in_type), new BRARERIX.Imaging.FrameType(out_type));
    }

    internal static void NotifyStop(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
    {
        BRARERIX.Imaging.FrameFilterImpl filter;
        filter = default(BRARERIX.Imaging.FrameFilterImpl);
        filter = GetFrameFilter((FrameFilterHandle*) ((nint) adapter + 8));
        filter.NotifyStop();
    }

    /// <summary>
    /// Atomically increments the 32-bit count stored 16 bytes into the adapter and returns the new
    /// value, so a count of 1 yields 2 and concurrent callers each see a distinct result.
    /// </summary>
    internal static uint AddRef(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
    {
        return (uint) (InterlockedIncrement((int*) ((nint) adapter + 16)));
    }

    /// <summary>
    /// The bool is marshalled as a single byte because of the U1 return attribute.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasDialog(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
    {
        BRARERIX.Imaging.FrameFilterImpl filter;
        filter = default(BRARERIX.Imaging.FrameFilterImpl);
        filter = GetFrameFilter((FrameFilterHandle*) ((nint) adapter + 8));
        return filter.HasDialog();
    }

    /// <summary>
    /// Writes the display name into the first 30 chars of the native FilterInfo: the
    /// FilterInfoAttribute Name when the filter's type declares one itself (inherit is false, so
    /// attributes on base classes are ignored), otherwise the type's own Name.
    /// </summary>
    internal static void GetFilterInfo(BRARERIX.Imaging.CFrameFilterAdapter* adapter, DShowLib.FilterInfo* pInfo)
    {
        System.Type filterType;
        object[] attributes;
        BRARERIX.Imaging.FilterInfoAttribute attribute;
        filterType = default(System.Type);
        attributes = default(object[]);
        attribute = default(BRARERIX.Imaging.FilterInfoAttribute);
        filterType = GetFrameFilter((FrameFilterHandle*) ((nint) adapter + 8)).GetType();
        attributes = filterType.GetCustomAttributes(typeof(BRARERIX.Imaging.FilterInfoAttribute), false);
        if (attributes.Length > 0)
        {
            attribute = attributes[0] as BRARERIX.Imaging.FilterInfoAttribute;
            Util.CopySystemStringToBuffer(attribute.Name, (char*) pInfo, 30);
        }
        else
        {
            Util.CopySystemStringToBuffer(filterType.Name, (char*) pInfo, 30);
        }

        // Byte offset 60 equals 30 two-byte chars, so the assembly's simple name is written
        // directly after the 30-char name field, with a capacity of 260 chars.
        Util.CopySystemStringToBuffer(filterType.Assembly.GetName().Name, (char*) ((nint) pInfo + 60), 260);
    }

    internal static void SetModule(BRARERIX.Imaging.CFrameFilterAdapter* adapter, char* module)
    {
    }

    /// <summary>
    /// Blocks without timeout until the Mutex kept in the adapter's handle slot is acquired; each
    /// call must be paired with UnlockTransform on the same thread, because ReleaseMutex throws
    /// ApplicationException when the calling thread does not own the mutex.
    /// </summary>
    internal static void LockTransform(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
    {
        Mutex mutex;
        mutex = default(Mutex);
        mutex = GetMutex((MutexHandle*) ((nint) adapter - 4 + 12));
        mutex.WaitOne();
    }

    /// <summary>
    /// Reads the mutex from the same offset as LockTransform, so both calls reach the same Mutex.
    /// </summary>
    internal static void UnlockTransform(BRARERIX.Imaging.CFrameFilterAdapter* adapter)
    {
        Mutex mutex;
        mutex = default(Mutex);
        mutex = GetMutex((MutexHandle*) ((nint) adapter - 4 + 12));
        mutex.ReleaseMutex();
    }

    /// <summary>
    /// Returns false when pPD is null, when index is not below the count of m_ParamEnum, or when
    /// that entry is null; otherwise fillParamDesc writes into pPD and it returns true. With three
    /// entries, index 2 succeeds and index 3 returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetParameterDescription(BRARERIX.Imaging.CFrameFilterAdapter* adapter, uint index, DShowLib.IParameterCtrl.ParamDesc* pPD)
    {
        BRARERIX.Imaging.FrameFilterImpl.BaseParamInfo paramInfo;
        paramInfo = default(BRARERIX.Imaging.FrameFilterImpl.BaseParamInfo);
        if (pPD == null)
            return false;
        if (index >= (uint) GetFrameFilter((FrameFilterHandle*) ((nint) adapter - 4 + 8)).m_ParamEnum.Count)
            return false;
        // The cast to int cannot overflow here, because the check above already limited index to
        // below Count.
        paramInfo = GetFrameFilter((FrameFilterHandle*) ((nint) adapter - 4 + 8)).m_ParamEnum[(int) index];
        if (paramInfo == null)
            return false;
        fillParamDesc(paramInfo, pPD);
        return true;
    }

    /// <summary>
    /// Allocates a normal GCHandle for value and stores its IntPtr in the slot, so the filter stays
    /// reachable by the collector until FreeFrameFilterHandle runs; each call must be matched by
    /// exactly one free.
    /// </summary>
    internal static FrameFilterHandle* CreateFrameFilterHandle(FrameFilterHandle* handle, BRARERIX.Imaging.FrameFilterImpl value)
    {
        *((void**) handle) = (void*) ((nint) GCHandle.Alloc(value));
        return handle;
    }

    /// <summary>
    /// Frees the GCHandle and zeroes the slot; a second call then fails converting the zero value
    /// to GCHandle with InvalidOperationException instead of freeing twice.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void FreeFrameFilterHandle(FrameFilterHandle* handle)
    {
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        gcHandle.Free();
        *((void**) handle) = (void*) ((nint) 0);
    }

    /// <summary>
    /// Reads the filter from source and points the GCHandle already in handle at it, so both slots
    /// refer to the same filter while each keeps its own GCHandle; handle must already hold an
    /// allocated GCHandle.
    /// </summary>
    internal static FrameFilterHandle* AssignFrameFilterHandle(FrameFilterHandle* handle, FrameFilterHandle* source)
    {
        BRARERIX.Imaging.FrameFilterImpl filter;
        filter = default(BRARERIX.Imaging.FrameFilterImpl);
        filter = GetFrameFilterFromSource(source);
        FrameFilterHandle* result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        gcHandle.Target = filter;
        result = handle;
        return result;
    }

    /// <summary>
    /// Reads the slot as a GCHandle and casts its Target; the cast throws InvalidCastException when
    /// the handle holds another type, and yields null when the Target is null.
    /// </summary>
    internal static unsafe BRARERIX.Imaging.FrameFilterImpl GetFrameFilter(FrameFilterHandle* handle)
    {
        BRARERIX.Imaging.FrameFilterImpl result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        result = (BRARERIX.Imaging.FrameFilterImpl) gcHandle.Target;
        return result;
    }

    /// <summary>
    /// Same slot scheme as CreateFrameFilterHandle, holding a Mutex instead of a filter.
    /// </summary>
    internal static MutexHandle* CreateMutexHandle(MutexHandle* handle, Mutex value)
    {
        *((void**) handle) = (void*) ((nint) GCHandle.Alloc(value));
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeMutexHandle(MutexHandle* handle)
    {
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        gcHandle.Free();
        *((void**) handle) = (void*) ((nint) 0);
    }

    /// <summary>
    /// Retargets the existing GCHandle in handle at the Mutex from source instead of allocating a
    /// new one, so handle must already be filled by CreateMutexHandle.
    /// </summary>
    internal static MutexHandle* AssignMutexHandle(MutexHandle* handle, MutexHandle* source)
    {
        Mutex mutex;
        mutex = default(Mutex);
        mutex = GetMutexFromSource(source);
        MutexHandle* result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        gcHandle.Target = mutex;
        result = handle;
        return result;
    }

    /// <summary>
    /// GetMutexFromSource and GetMutex run identical code; both return null for an empty target and
    /// throw InvalidCastException when the target is not a Mutex.
    /// </summary>
    internal static unsafe Mutex GetMutexFromSource(MutexHandle* handle)
    {
        Mutex result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        result = (Mutex) gcHandle.Target;
        return result;
    }

    internal static unsafe Mutex GetMutex(MutexHandle* handle)
    {
        Mutex result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        result = (Mutex) gcHandle.Target;
        return result;
    }

    /// <summary>
    /// Identical to GetFrameFilter; AssignFrameFilterHandle reads the source slot through it.
    /// </summary>
    internal static unsafe BRARERIX.Imaging.FrameFilterImpl GetFrameFilterFromSource(FrameFilterHandle* handle)
    {
        BRARERIX.Imaging.FrameFilterImpl result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        result = (BRARERIX.Imaging.FrameFilterImpl) gcHandle.Target;
        return result;
    }

    /// <summary>
    /// Divides the 64-bit value by ten million as a double, so 25,000,000 yields 2.5 and negative
    /// inputs give negative results; values above 2^53 lose low-order digits in the conversion.
    /// </summary>
    internal static double ToSeconds(long* time)
    {
        return *time / 1e7;
    }

    internal static void* DestroyNativeObject3(v* obj, uint flags)
    {
        abl(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    /// <summary>
    /// Blocks the calling thread with no timeout until either the supplied AsyncWaitHandle or the
    /// listener's ManualResetEvent is signalled; the index WaitAny returns is discarded, so the
    /// caller cannot tell which one fired. The event must be stored through SetManualResetEvent
    /// first, because WaitAny rejects a null entry with ArgumentNullException.
    /// </summary>
    internal static void WaitForListener(BRARERIX.Imaging.ListenerFwd* listener, WaitHandle AsyncWaitHandle)
    {
        System.Threading.WaitHandle[] handles;
        handles = default(System.Threading.WaitHandle[]);
        handles = new System.Threading.WaitHandle[2];
        handles[0] = AsyncWaitHandle;
        handles[1] = GetManualResetEvent((ManualResetEventHandle*) ((nint) listener + 4));
        WaitHandle.WaitAny(handles);
    }

    /// <summary>
    /// Builds a delegate bound to the control's InvokeDeviceLost and passes it to the control's
    /// BeginInvoke instead of calling it directly; the control comes from the handle slot 8 bytes
    /// into the listener.
    /// </summary>
    internal static void NotifyDeviceLost(BRARERIX.Imaging.ListenerFwd* listener, DShowLib.Grabber* caller)
    {
        BRARERIX.Imaging.ICImagingControl.InvokeDeviceLostDelegate deviceLost;
        deviceLost = new global::BRARERIX.Imaging.ICImagingControl.InvokeDeviceLostDelegate(GetControl((ControlHandle*) ((nint) listener + 8)).InvokeDeviceLost);
        GetControlForInvoke((ControlHandle*) ((nint) listener + 8)).BeginInvoke(deviceLost);
    }

    /// <summary>
    /// Adds a FrameFilterInfo for each type that declares FilterInfoAttribute directly, using the
    /// first such attribute's Name and the assembly's simple name. If GetTypes throws
    /// ReflectionTypeLoadException nothing from that assembly is added, because the throw happens
    /// before the loop; any other exception reaches the caller.
    /// </summary>
    internal static void findFiltersInAssembly(Assembly assembly, ArrayList filterList)
    {
        try
        {
            System.Type[] typeList;
            typeList = default(System.Type[]);
            typeList = assembly.GetTypes();
            {
                int n;
                for (n = 0; n < typeList.Length; ++n)
                {
                    System.Type type;
                    type = typeList[n];
                    object[] attributes;
                    attributes = type.GetCustomAttributes(typeof(BRARERIX.Imaging.FilterInfoAttribute), false);
                    if (attributes.Length > 0)
                    {
                        BRARERIX.Imaging.FilterInfoAttribute attribute;
                        attribute = attributes[0] as BRARERIX.Imaging.FilterInfoAttribute;
                        filterList.Add(new BRARERIX.Imaging.FrameFilterInfo(attribute.Name, assembly.GetName().Name, type));
                    }
                }
            }
        }
        catch (System.Reflection.ReflectionTypeLoadException)
        {
            // Debug.WriteLine is compiled out of builds without the DEBUG symbol, so in those
            // builds this failure leaves no trace.
            System.Diagnostics.Debug.WriteLine("findFiltersInAssembly(): Unable to load assembly");
        }
    }

    /// <summary>
    /// Allocates the GCHandle with a null target, so GetManualResetEvent returns null until
    /// SetManualResetEvent stores an event.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe ManualResetEventHandle* CreateManualResetEventHandle(ManualResetEventHandle* handle)
    {
        *((void**) handle) = (void*) ((nint) GCHandle.Alloc(null));
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    internal static void FreeManualResetEventHandle(ManualResetEventHandle* handle)
    {
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        gcHandle.Free();
        *((void**) handle) = (void*) ((nint) 0);
    }

    /// <summary>
    /// Retargets the existing GCHandle rather than allocating one, so CreateManualResetEventHandle
    /// must have run on the same slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe ManualResetEventHandle* SetManualResetEvent(ManualResetEventHandle* handle, ManualResetEvent value)
    {
        ManualResetEventHandle* result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        gcHandle.Target = value;
        result = handle;
        return result;
    }

    internal static unsafe ManualResetEvent GetManualResetEvent(ManualResetEventHandle* handle)
    {
        ManualResetEvent result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        result = (ManualResetEvent) gcHandle.Target;
        return result;
    }

    /// <summary>
    /// Runs the same code as GetManualResetEvent.
    /// </summary>
    internal static unsafe ManualResetEvent PeekManualResetEvent(ManualResetEventHandle* handle)
    {
        ManualResetEvent result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        result = (ManualResetEvent) gcHandle.Target;
        return result;
    }

    /// <summary>
    /// Stores the imaging control in a new GCHandle; NotifyDeviceLost reads it back through
    /// GetControl and GetControlForInvoke, which run identical code.
    /// </summary>
    internal static ControlHandle* CreateControlHandle(ControlHandle* handle, BRARERIX.Imaging.ICImagingControl value)
    {
        *((void**) handle) = (void*) ((nint) GCHandle.Alloc(value));
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeControlHandle(ControlHandle* handle)
    {
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        gcHandle.Free();
        *((void**) handle) = (void*) ((nint) 0);
    }

    internal static unsafe BRARERIX.Imaging.ICImagingControl GetControl(ControlHandle* handle)
    {
        BRARERIX.Imaging.ICImagingControl result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        result = (BRARERIX.Imaging.ICImagingControl) gcHandle.Target;
        return result;
    }

    internal static unsafe BRARERIX.Imaging.ICImagingControl GetControlForInvoke(ControlHandle* handle)
    {
        BRARERIX.Imaging.ICImagingControl result;
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        result = (BRARERIX.Imaging.ICImagingControl) gcHandle.Target;
        return result;
    }

    internal static void DestroyStdContainer7(std.em* container)
    {
        adr((std.en*) container);
    }

    internal static std.eo* InitIterator7(std.eo* iterator)
    {
        InitIteratorBase7((std.ev*) iterator);
        return iterator;
    }

    internal static std.ep* InitIterator8(std.ep* iterator)
    {
        InitIteratorBase8((std.ew*) iterator);
        return iterator;
    }

    internal static std.eq* InitIterator9(std.eq* iterator)
    {
        InitIteratorBase9((std.ex*) iterator);
        return iterator;
    }

    internal static std.er* InitIterator10(std.er* iterator)
    {
        InitIteratorBase10((std.ey*) iterator);
        return iterator;
    }

    internal static std.es* InitIterator11(std.es* iterator)
    {
        InitIteratorBase11((std.ez*) iterator);
        return iterator;
    }

    internal static std.et* InitIterator12(std.et* iterator)
    {
        InitIteratorBase12((std.fa*) iterator);
        return iterator;
    }

    internal static std.eu* InitIterator13(std.eu* iterator)
    {
        InitIteratorBase13((std.fb*) iterator);
        return iterator;
    }

    internal static std.ev* InitIteratorBase7(std.ev* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.ew* InitIteratorBase8(std.ew* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.ex* InitIteratorBase9(std.ex* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.ey* InitIteratorBase10(std.ey* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.ez* InitIteratorBase11(std.ez* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.fa* InitIteratorBase12(std.fa* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static std.fb* InitIteratorBase13(std.fb* iterator)
    {
        xa((std._Iterator_base_aux*) iterator);
        return iterator;
    }

    internal static void* DestroyStdObject1(std.dq* obj, uint flags)
    {
        aey(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyStdObject2(std.dt* obj, uint flags)
    {
        aez(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyStdObject3(std.dw* obj, uint flags)
    {
        afa(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyStdObject4(std.dz* obj, uint flags)
    {
        afb(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyStdObject5(std.ec* obj, uint flags)
    {
        afc(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyStdObject6(std.ef* obj, uint flags)
    {
        afd(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyStdObject7(std.ei* obj, uint flags)
    {
        afe(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyDeBayerTransform(DShowLib.DeBayerTransform* obj, uint flags)
    {
        afm(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void DestroyStdContainer8(std.fk* container)
    {
        aff((std.fr*) container);
    }

    internal static void DestroyStdContainer9(std.fl* container)
    {
        afg((std.fs*) container);
    }

    internal static void DestroyStdContainer10(std.fm* container)
    {
        afh((std.ft*) container);
    }

    internal static void DestroyStdContainer11(std.fn* container)
    {
        afi((std.fu*) container);
    }

    internal static void DestroyStdContainer12(std.fo* container)
    {
        afj((std.fv*) container);
    }

    internal static void DestroyStdContainer13(std.fp* container)
    {
        afk((std.fw*) container);
    }

    internal static void DestroyStdContainer14(std.fq* container)
    {
        afl((std.fx*) container);
    }

    internal static void* DestroyNativeObject4(u* obj, uint flags)
    {
        yc(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeObject5(q* obj, uint flags)
    {
        ya(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    /// <summary>
    /// Maps the three supported StandardContainer values to the GUID fields nq, np and nr; any
    /// other value, including an undefined integer cast to the enum, throws ArgumentException.
    /// </summary>
    internal static _GUID conv(BRARERIX.Imaging.MediaStreamContainer.StandardContainer std)
    {
        _GUID result;
        if (std == BRARERIX.Imaging.MediaStreamContainer.StandardContainer.OGMContainer) result = nq; else
        {
            if (std == BRARERIX.Imaging.MediaStreamContainer.StandardContainer.MatroskaContainer) result = np; else
            {
                if (std == BRARERIX.Imaging.MediaStreamContainer.StandardContainer.AVIContainer) result = nr; else
                {
                    throw new System.ArgumentException("Unknown enum value.", "container");
                }

            }

        }

        return result;
    }

    internal static void* DestroyNativeRefB(NativeRefB* obj, uint flags)
    {
        ajo(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeObject6(w* obj, uint flags)
    {
        aje(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void InitializeGlobal7()
    {
        nw = ny;
    }

    /// <summary>
    /// Reports only whether the subkey exists under HKEY_CLASSES_ROOT, opened read-only; its values
    /// are never read and the key is closed at once, and an absent key gives false rather than an
    /// exception.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isDeveloperLicense()
    {
        RegistryKey licenseKey;
        licenseKey = default(RegistryKey);
        licenseKey = Registry.ClassesRoot.OpenSubKey("Licenses\\437a3448-c306-11d5-9e29-004005a9abd2", false);
        if (licenseKey != null)
        {
            licenseKey.Close();
            return true;
        }
        else
        {
            return false;
        }

    }

    internal static string getLocalPath()
    {
        return AppDomain.CurrentDomain.BaseDirectory;
    }

    /// <summary>
    /// Returns null when the domain has no relative search path; otherwise joins it to the base
    /// directory, and since Path.Combine returns the second argument unchanged when it is rooted,
    /// an absolute RelativeSearchPath comes back as it is.
    /// </summary>
    internal static string getRelativeSearchPath()
    {
        string rsp;
        rsp = default(string);
        rsp = AppDomain.CurrentDomain.RelativeSearchPath;
        return rsp == null ? null : Path.Combine(getLocalPath(), rsp);
    }

    internal static void* DestroyNativeRefA(NativeRefA* obj, uint flags)
    {
        als(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeObject7(aa* obj, uint flags)
    {
        aoi(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeObject8(dk* obj, uint flags)
    {
        adn(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeRangeProperty(NativeRangeProperty* obj, uint flags)
    {
        aop(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeSwitchProperty(NativeSwitchProperty* obj, uint flags)
    {
        aot(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeButtonProperty(NativeButtonProperty* obj, uint flags)
    {
        aox(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeMapStringsProperty(NativeMapStringsProperty* obj, uint flags)
    {
        apb(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void* DestroyNativeAbsoluteValueProperty(NativeAbsoluteValueProperty* obj, uint flags)
    {
        apf(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    internal static void DestroyStdContainer15(std.gn* container)
    {
        apj((std.go*) container);
    }

    internal static void* DestroyStdString(std.k* obj, uint flags)
    {
        xe(obj);
        if ((flags & 1) != 0) delete(obj);
        return (void*) obj;
    }

    /// <summary>
    /// True when __native_dllmain_reason is still uint.MaxValue, when __native_vcclrit_reason holds
    /// anything other than uint.MaxValue, or when the dllmain reason is neither 0 nor 1. For
    /// example, a dllmain reason of 1 with the vcclrit reason at uint.MaxValue yields false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainStateValid()
    {
        return (__native_dllmain_reason == uint.MaxValue) || (__native_vcclrit_reason != uint.MaxValue) || (__native_dllmain_reason != 1 && __native_dllmain_reason != 0);
    }

    internal static unsafe int KeepAliveCallback(void* cookie)
    {
        GC.KeepAlive(2147483647);
        return 0;
    }

    /// <summary>
    /// True when vl() returns true while pc is false, or when vm() returns true while pe is false
    /// and __native_startup_state is __uninitialized; UninitializeDefaultDomain clears pc and pe
    /// and resets that state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        return ((vl() && !pc) || (vm() && !pe && __native_startup_state == __enative_startup_state.__uninitialized));
    }

    /// <summary>
    /// With ProgressCounter at 0, DomainUnload skips its cleanup block, since that block requires a
    /// nonzero counter.
    /// </summary>
    internal static void ResetProgressCounter()
    {
        ProgressCounter = 0;
    }

    /// <summary>
    /// Setting ProgressIndex back to 0 re-arms the one-time Interlocked.Exchange guard in
    /// DomainUnload.
    /// </summary>
    internal static void ResetProgressIndex()
    {
        ProgressIndex = 0;
    }

    internal static void ResetIsProgressActive()
    {
        IsProgressActive = false;
    }

    internal static void ResetPendingProgressState()
    {
        PendingProgressState = default(Progress.State);
    }

    internal static void ResetPreviousProgressState()
    {
        PreviousProgressState = default(Progress.State);
    }

    internal static void ResetFinalProgressState()
    {
        FinalProgressState = default(Progress.State);
    }

    internal static void ResetCurrentProgressState()
    {
        CurrentProgressState = default(Progress.State);
    }

    /// <summary>
    /// Stores a message for this stage before calling vo, so GetErrorMessage returns this text if
    /// vo throws.
    /// </summary>
    internal static unsafe void InitializeDefaultDomain(LanguageSupport* support)
    {
        SetErrorMessage((LanguageSupportHandle*) support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        vo();
    }

    /// <summary>
    /// Hands DomainUnload to apy as an EventHandler, after storing this stage's message in the
    /// language-support handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void RegisterUnloadEvents(LanguageSupport* support)
    {
        SetErrorMessage((LanguageSupportHandle*) support, "The C++ module failed to load during registration for the unload events.\n");
        apy(new System.EventHandler(DomainUnload));
    }

    internal static void CallAppExit()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback, then calls _cexit and marks native startup as uninitialized only when
    /// pi is set, clearing pi so _cexit runs once until pi is set again; pc and pe are cleared on
    /// every call.
    /// </summary>
    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        pc = false;
        if (pi)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            pi = false;
        }

        pe = false;
        return 0;
    }

    /// <summary>
    /// Runs its body only when ProgressCounter is nonzero and this caller is the first to swap
    /// ProgressIndex from 0 to 1, so repeated or concurrent unload events run the cleanup once.
    /// Only the caller whose decrement brings pf to 0 calls wf, after _app_exit_callback.
    /// </summary>
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod()]
    internal static void DomainUnload(object source, System.EventArgs arguments)
    {
        if (ProgressCounter != 0 && System.Threading.Interlocked.Exchange(ref ProgressIndex, 1) == 0)
        {
            bool appDomainOK;
            appDomainOK = System.Threading.Interlocked.Decrement(ref pf) == 0;
            _app_exit_callback();
            if (appDomainOK) wf();
        }
    }

    /// <summary>
    /// Decrements pf and runs the app-exit callback, calling wf only when the count reaches 0. An
    /// exception thrown during this cleanup goes to apx together with innerException, the failure
    /// that started the cleanup; a throw that is not an Exception passes null instead.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void CleanupModule(LanguageSupport* support, System.Exception innerException)
    {
        try
        {
            bool appDomainOK;
            appDomainOK = System.Threading.Interlocked.Decrement(ref pf) == 0;
            CallAppExit();
            if (appDomainOK) wf();
        }
        catch (System.Exception exception)
        {
            apx(innerException, exception);
        }
        catch
        {
            apx(innerException, null);
        }

    }

    /// <summary>
    /// Sets the general failure message, increments pf and then runs wc. If anything throws after
    /// the increment, CleanupModule undoes it before apv receives the latest stored message and the
    /// exception; a throw before the increment skips cleanup, so pf is never decremented for a
    /// count that was not taken.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void InitializeModule(LanguageSupport* support)
    {
        bool incremented;
        incremented = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetErrorMessage((LanguageSupportHandle*) support, "The C++ module failed to load.\n");
            // The increment and the incremented flag sit in the finally block of an empty try
            // prepared as a constrained region, so a thread abort cannot fall between them and
            // leave pf raised while incremented is still false.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref pf);
                incremented = true;
            }

            wc(support);
        }
        catch (System.Exception exception)
        {
            if (incremented) CleanupModule(support, exception);
            apv(GetErrorMessage((LanguageSupportHandle*) support), exception);
        }
        catch
        {
            if (incremented) CleanupModule(support, null);
            apv(GetErrorMessage((LanguageSupportHandle*) support), null);
        }

    }

    /// <summary>
    /// Uses the LanguageSupport storage itself as the handle slot and fills it with a GCHandle
    /// whose target is null; DestroyLanguageSupport must run exactly once to free it.
    /// </summary>
    internal static unsafe LanguageSupport* ConstructLanguageSupport(LanguageSupport* support)
    {
        CreateLanguageSupportHandle((LanguageSupportHandle*) support);
        return support;
    }

    internal static unsafe void DestroyLanguageSupport(LanguageSupport* support)
    {
        FreeLanguageSupportHandle((LanguageSupportHandle*) support);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe LanguageSupportHandle* CreateLanguageSupportHandle(LanguageSupportHandle* handle)
    {
        *((void**) handle) = (void*) ((nint) GCHandle.Alloc(null));
        return handle;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void FreeLanguageSupportHandle(LanguageSupportHandle* handle)
    {
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        gcHandle.Free();
        *((void**) handle) = (void*) ((nint) 0);
    }

    /// <summary>
    /// Replaces the target of the existing GCHandle, so only the most recent message is kept and
    /// each stage's message overwrites the previous one.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe LanguageSupportHandle* SetErrorMessage(LanguageSupportHandle* handle, string message)
    {
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        gcHandle.Target = message;
        return handle;
    }

    /// <summary>
    /// Returns null if no message has been stored since the handle was created.
    /// </summary>
    internal static unsafe string GetErrorMessage(LanguageSupportHandle* handle)
    {
        GCHandle gcHandle;
        gcHandle = (GCHandle) (new IntPtr(*((void**) handle)));
        return (string) gcHandle.Target;
    }

    /// <summary>
    /// Returns null when StateBuffer is null; otherwise converts its address to a GCHandle and
    /// returns it boxed as a ValueType, so StateBuffer must hold a value that came from a GCHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe System.ValueType GetStateBufferHandle()
    {
        if (StateBuffer != null) return (System.ValueType) GCHandle.FromIntPtr(new IntPtr(StateBuffer));
        return null;
    }
}
