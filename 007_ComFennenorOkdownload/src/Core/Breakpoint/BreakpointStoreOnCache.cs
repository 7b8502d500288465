/*
 * Wraps a Java BreakpointStoreOnCache object so C# code can create one and call its methods
 * through JNI, and lets Java call back into C# overrides of those methods. Every member goes
 * through the single static _members table, which ties this managed type to its Java class and
 * looks up methods by the name-plus-signature strings in each __id. Calls from C# pack their
 * arguments into a stack-allocated JniArgumentValue array, invoke the Java method, convert the
 * result and keep managed arguments alive until the call returns. Calls from Java reach the static
 * n_ methods through cached delegates handed out by the Get...Handler methods; each rebuilds
 * managed objects from raw handles and calls the public virtual member, so a C# subclass override
 * runs.
 */
using System;
using Android.Runtime;
using Android.Util;
using Com.Fennenor.Okdownload.Core.Breakpoint;
using Com.Fennenor.Okdownload.Core.Cause;
using Java.Interop;
using Java.Lang;
using Java.Util;
using System.Collections.Generic;
namespace Com.Fennenor.Okdownload.Core.Breakpoint
{
    /// <summary>
    /// Binds this type to the Java class with that JNI name. DoNotGenerateAcw tells the build not
    /// to emit a Java wrapper class for this type, because the Java class already exists. The
    /// IDownloadStore and IBreakpointStore interface members are met by the virtual members below.
    /// </summary>
    [Android.Runtime.Register("com/fennenor/okdownload/core/breakpoint/BreakpointStoreOnCache", DoNotGenerateAcw = true)]
    public class BreakpointStoreOnCache : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore, global::Com.Fennenor.Okdownload.Core.Breakpoint.IBreakpointStore
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/field[@name='FIRST_ID']"
        [Android.Runtime.Register("FIRST_ID")]
        public const int FirstId = (int)1;
        /// <summary>
        /// Raw JNI class handle read from the shared _members table. The table owns this reference,
        /// so callers must not delete it.
        /// </summary>
        internal static new global::System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Returns the same static table as the other members, so the base Java.Lang.Object code
        /// looks up fields and methods against this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }
        /// <summary>
        /// Reports this class's Java handle to the base Java.Lang.Object code, which uses it
        /// together with ThresholdType when dealing with subclasses.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// The managed type that _members was built for. When a subclass instance is in use,
        /// GetType() differs from this value.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }
        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. The runtime uses this
        /// constructor when it hands a Java instance to C#. The transfer argument says whether the
        /// wrapper takes over javaReference or only borrows it.
        /// </summary>
        protected BreakpointStoreOnCache(IntPtr javaReference, JniHandleOwnership transfer) : base(
            javaReference, transfer)
        {
        }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/constructor[@name='BreakpointStoreOnCache' and count(parameter)=3 and parameter[1][@type='android.util.SparseArray'] and parameter[2][@type='java.util.List'] and parameter[3][@type='java.util.HashMap']]"
        [Register(".ctor", "(Landroid/util/SparseArray;Ljava/util/List;Ljava/util/HashMap;)V", "")]
        public unsafe BreakpointStoreOnCache(global::Android.Util.SparseArray p0, global::System.Collections.Generic.IList<global::Java.Lang.Integer> p1, global::System.Collections.Generic.IDictionary<string, string> p2) : base(
            global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, a Java instance already backs this object, so creating a
            // second one would orphan the first. The constructor returns early in that case.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // The managed list and dictionary cannot cross JNI as they are, so each is copied into
            // a new Java collection. The local references that result must be released in the
            // finally block. The Java signature asks for a HashMap, and p2 is converted through
            // JavaDictionary to fill that slot.
            var __p1 = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle(p1);
            var __p2 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(p2);
            try
            {
                // Three slots, one for each parameter in the constructor signature. The array
                // lives on the stack only for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // A null p0 is sent as IntPtr.Zero, which Java receives as null. Otherwise the
                // existing handle of p0 is passed, and no copy is made.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(__p1);
                __args[2] = new JniArgumentValue(__p2);
                // GetType() is passed rather than this class's type. If a C# subclass is being
                // constructed, the Java object that gets allocated matches that subclass.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/util/SparseArray;Ljava/util/List;Ljava/util/HashMap;)V", GetType(), __args);
                // The handle must be attached before FinishCreateInstance runs, because that step
                // calls the Java constructor on this object. TransferLocalRef makes the wrapper
                // take over the local reference that was returned.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor whose signature matches the one used to allocate, with
                // the same argument array.
                _members.InstanceMethods.FinishCreateInstance("(Landroid/util/SparseArray;Ljava/util/List;Ljava/util/HashMap;)V", this, __args);
            }
            finally
            {
                // The two collection handles were created only for this call and nothing else
                // holds them. Deleting them frees JNI local reference slots, which are limited per
                // native frame. p0 was never converted, so it needs no deletion here.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__p1);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__p2);
                 // Keeps the three managed arguments reachable until the native call has finished.
                 // Otherwise the collector could finalize a wrapper whose handle is still in use.
                 global::System.GC.KeepAlive(p0);
                 global::System.GC.KeepAlive(p1);
                 global::System.GC.KeepAlive(p2);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/constructor[@name='BreakpointStoreOnCache' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe BreakpointStoreOnCache() : base(
            global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as in the three-argument constructor: skip creation when a Java peer
            // already backs this object.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // No arguments, so null stands in for the argument array in both the allocate and the
            // constructor step.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Caches the delegate that Java uses to call into C#. It stays null until the runtime
        /// first asks for the handler.
        /// </summary>
        static Delegate cb_isOnlyMemoryCache;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method by the name given in the Register attribute on
        /// IsOnlyMemoryCache, not through any direct C# call. The delegate is built on the first
        /// request and reused after that.
        /// </summary>
        static Delegate GetIsOnlyMemoryCacheHandler()
        {
            if (cb_isOnlyMemoryCache == null)
                cb_isOnlyMemoryCache = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsOnlyMemoryCache);
            return cb_isOnlyMemoryCache;
        }

        /// <summary>
        /// Entry point for Java calls. DoNotTransfer borrows the caller's reference instead of
        /// taking ownership, so Java's reference stays valid. Reading the virtual property here
        /// lets a C# override answer the call.
        /// </summary>
        static bool n_IsOnlyMemoryCache(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsOnlyMemoryCache;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the boolean from the Java object's isOnlyMemoryCache method. The Register
        /// attribute names the handler that lets a C# subclass override it.
        /// </summary>
        public virtual unsafe bool IsOnlyMemoryCache
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='isOnlyMemoryCache' and count(parameter)=0]"
            [Register("isOnlyMemoryCache", "()Z", "GetIsOnlyMemoryCacheHandler")]
            get
            {
                // The method name plus its JNI signature. _members uses it to find the Java
                // method; ()Z means no parameters and a boolean result.
                const string __id = "isOnlyMemoryCache.()Z";
            
                try
                {
                    // For an instance of exactly this type, InvokeVirtual uses normal Java
                    // dispatch. For a C# subclass it calls this class's Java implementation
                    // directly, so a base call from an override does not loop back into the
                    // override.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for createAndInsert. It is filled the first time the runtime
        /// asks for it.
        /// </summary>
        static Delegate cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
        /// <summary>
        /// Delegate type _JniMarshal_PPL_L matches the native shape: env pointer, this pointer, one
        /// object argument, object result.
        /// </summary>
        static Delegate GetCreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_Handler()
        {
            if (cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ == null)
                cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_);
            return cb_createAndInsert_Lcom_fennenor_okdownload_DownloadTask_;
        }

        /// <summary>
        /// Java-to-C# entry for createAndInsert. The BreakpointInfo returned by the override is
        /// turned into a new local reference, which Java then owns.
        /// </summary>
        static IntPtr n_CreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // p0 arrives as a raw handle and is wrapped without taking ownership, because the
            // reference belongs to the calling Java frame.
            global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask>(native_p0, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.CreateAndInsert(p0));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='createAndInsert' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
        [Register("createAndInsert", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo CreateAndInsert(global::Com.Fennenor.Okdownload.DownloadTask p0)
        {
            // The signature takes a DownloadTask and returns a BreakpointInfo. A wrong string here
            // would make the method lookup fail at call time.
            const string __id = "createAndInsert.(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Null becomes IntPtr.Zero, so Java receives null and applies its own handling of
                // that case.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // TransferLocalRef makes the returned wrapper take over the local reference from
                // the call. When Java returns null, the handle is zero and GetObject yields null.
                var __rm = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __rm;
            }
            finally
            {
                 // Keeps p0 alive until the Java call returns, because only its raw handle was
                 // passed.
                 global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached callback delegate for findAnotherInfoFromCompare, created on first request.
        /// </summary>
        static Delegate cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPLL_L: env, this, two object arguments, object result.
        /// </summary>
        static Delegate GetFindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler()
        {
            if (cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
                cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
            return cb_findAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
        }

        /// <summary>
        /// Java-to-C# entry that wraps both incoming handles without taking ownership, then calls
        /// the virtual method so an override can supply the result.
        /// </summary>
        static IntPtr n_FindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(native_p1, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.FindAnotherInfoFromCompare(p0, p1));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='findAnotherInfoFromCompare' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
        [Register("findAnotherInfoFromCompare", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetFindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
        public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo FindAnotherInfoFromCompare(global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1)
        {
            // Two object parameters, a DownloadTask and a BreakpointInfo, and a BreakpointInfo
            // result, in JNI descriptor form.
            const string __id = "findAnotherInfoFromCompare.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Each argument is passed independently, so either can be null; a null argument
                // reaches Java as null.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // A zero handle from Java yields null. Any other result is wrapped and owns the
                // returned local reference.
                var __rm = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __rm;
            }
            finally
            {
                 // Both arguments are object wrappers whose handles are in use during the call, so
                 // both are kept alive until it ends.
                 global::System.GC.KeepAlive(p0);
                 global::System.GC.KeepAlive(p1);
            }
        }

        /// <summary>
        /// Cached callback delegate for findOrCreateId.
        /// </summary>
        static Delegate cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPL_I: one object argument and an int result, which crosses JNI without
        /// conversion.
        /// </summary>
        static Delegate GetFindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_Handler()
        {
            if (cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ == null)
                cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_);
            return cb_findOrCreateId_Lcom_fennenor_okdownload_DownloadTask_;
        }

        /// <summary>
        /// An int result needs no reference handling, so the override's value goes straight back to
        /// Java.
        /// </summary>
        static int n_FindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.FindOrCreateId(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='findOrCreateId' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
        [Register("findOrCreateId", "(Lcom/fennenor/okdownload/DownloadTask;)I", "GetFindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public virtual unsafe int FindOrCreateId(global::Com.Fennenor.Okdownload.DownloadTask p0)
        {
            // (Lcom/fennenor/okdownload/DownloadTask;)I: takes a DownloadTask and returns a Java
            // int, which maps to a C# int.
            const string __id = "findOrCreateId.(Lcom/fennenor/okdownload/DownloadTask;)I";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null p0 is sent as a Java null.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // InvokeVirtualInt32Method returns the primitive directly, with no wrapper and no
                // local reference to release.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, __args);
                return __rm;
            }
            finally
            {
                 // p0 is the only reference-type argument, so it is the only one kept alive.
                 global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached callback delegate for get(int).
        /// </summary>
        static Delegate cb_get_I;
#pragma warning disable 0169
        /// <summary>
        /// The _I suffix and the delegate type _JniMarshal_PPI_L mark an int argument and an object
        /// result.
        /// </summary>
        static Delegate GetGet_IHandler()
        {
            if (cb_get_I == null)
                cb_get_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_Get_I);
            return cb_get_I;
        }

        /// <summary>
        /// The int argument arrives as a plain value, so only the this handle needs wrapping.
        /// </summary>
        static IntPtr n_Get_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Get(p0));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("get", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGet_IHandler")]
        public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo Get(int p0)
        {
            // (I) takes a Java int; the result is a BreakpointInfo reference.
            const string __id = "get.(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // An int goes straight into the argument slot. There is no handle and nothing to
                // keep alive, which is why the finally block is empty.
                __args[0] = new JniArgumentValue(p0);
                // The result wrapper takes over the returned local reference. A zero handle,
                // meaning Java null, gives a C# null.
                var __rm = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for getAfterCompleted.
        /// </summary>
        static Delegate cb_getAfterCompleted_I;
#pragma warning disable 0169
        /// <summary>
        /// Same native shape as the get handler: int in, object out.
        /// </summary>
        static Delegate GetGetAfterCompleted_IHandler()
        {
            if (cb_getAfterCompleted_I == null)
                cb_getAfterCompleted_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_GetAfterCompleted_I);
            return cb_getAfterCompleted_I;
        }

        /// <summary>
        /// Hands the override's BreakpointInfo back to Java as a new local reference. A null result
        /// would go back as a zero handle.
        /// </summary>
        static IntPtr n_GetAfterCompleted_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.GetAfterCompleted(p0));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='getAfterCompleted' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getAfterCompleted", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGetAfterCompleted_IHandler")]
        public virtual unsafe global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo GetAfterCompleted(int p0)
        {
            // Same signature shape as get, for a separately named Java method.
            const string __id = "getAfterCompleted.(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The int is passed by value and needs no cleanup.
                __args[0] = new JniArgumentValue(p0);
                // Ownership of the returned local reference moves to the new wrapper, so nothing
                // is left to delete.
                var __rm = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for getResponseFilename.
        /// </summary>
        static Delegate cb_getResponseFilename_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPL_L is used here because a Java String crosses JNI as an object reference.
        /// </summary>
        static Delegate GetGetResponseFilename_Ljava_lang_String_Handler()
        {
            if (cb_getResponseFilename_Ljava_lang_String_ == null)
                cb_getResponseFilename_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetResponseFilename_Ljava_lang_String_);
            return cb_getResponseFilename_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-C# entry: the incoming Java string is copied into a C# string, and the
        /// override's result is copied into a new Java string for the caller.
        /// </summary>
        static IntPtr n_GetResponseFilename_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the caller's string reference in place. Only its characters are
            // copied.
            string p0 = global::Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString(__this.GetResponseFilename(p0));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='getResponseFilename' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("getResponseFilename", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetResponseFilename_Ljava_lang_String_Handler")]
        public virtual unsafe string GetResponseFilename(string p0)
        {
            // Both the parameter and the result are java.lang.String in the JNI descriptor.
            const string __id = "getResponseFilename.(Ljava/lang/String;)Ljava/lang/String;";
            // Creates a Java string local reference before the try block, so the finally block can
            // always delete it once the call is done.
            var native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                // The result comes back as an object reference, not yet as text.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // Copies the Java string into a C# string. TransferLocalRef also releases the
                // returned local reference.
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the argument string's local reference. Without this, each call would hold
                // one more slot in the native frame.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Cached callback delegate for isFileDirty.
        /// </summary>
        static Delegate cb_isFileDirty_I;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPI_Z: int in, boolean out.
        /// </summary>
        static Delegate GetIsFileDirty_IHandler()
        {
            if (cb_isFileDirty_I == null)
                cb_isFileDirty_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_Z)n_IsFileDirty_I);
            return cb_isFileDirty_I;
        }

        /// <summary>
        /// Both the argument and the result are primitives, so the call forwards to the override
        /// with no conversions.
        /// </summary>
        static bool n_IsFileDirty_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsFileDirty(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='isFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("isFileDirty", "(I)Z", "GetIsFileDirty_IHandler")]
        public virtual unsafe bool IsFileDirty(int p0)
        {
            // (I)Z: one Java int parameter and a boolean result.
            const string __id = "isFileDirty.(I)Z";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // Returns the boolean from the Java call as it is.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for markFileClear.
        /// </summary>
        static Delegate cb_markFileClear_I;
#pragma warning disable 0169
        /// <summary>
        /// Same native shape as isFileDirty: int in, boolean out.
        /// </summary>
        static Delegate GetMarkFileClear_IHandler()
        {
            if (cb_markFileClear_I == null)
                cb_markFileClear_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_Z)n_MarkFileClear_I);
            return cb_markFileClear_I;
        }

        /// <summary>
        /// Forwards Java's call to the virtual MarkFileClear so a subclass override is used.
        /// </summary>
        static bool n_MarkFileClear_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MarkFileClear(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='markFileClear' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("markFileClear", "(I)Z", "GetMarkFileClear_IHandler")]
        public virtual unsafe bool MarkFileClear(int p0)
        {
            // Signature (I)Z, matching isFileDirty and markFileDirty.
            const string __id = "markFileClear.(I)Z";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // The boolean comes straight from the Java method. This wrapper gives it no
                // meaning of its own.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for markFileDirty.
        /// </summary>
        static Delegate cb_markFileDirty_I;
#pragma warning disable 0169
        /// <summary>
        /// Built lazily, then reused for every later registration request.
        /// </summary>
        static Delegate GetMarkFileDirty_IHandler()
        {
            if (cb_markFileDirty_I == null)
                cb_markFileDirty_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_Z)n_MarkFileDirty_I);
            return cb_markFileDirty_I;
        }

        /// <summary>
        /// Forwards to the virtual MarkFileDirty, passing the int through unchanged.
        /// </summary>
        static bool n_MarkFileDirty_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MarkFileDirty(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='markFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("markFileDirty", "(I)Z", "GetMarkFileDirty_IHandler")]
        public virtual unsafe bool MarkFileDirty(int p0)
        {
            // (I)Z, taking the same kind of int argument as markFileClear.
            const string __id = "markFileDirty.(I)Z";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // Returns whatever boolean the Java method produces.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for onSyncToFilesystemSuccess. The IJ suffix marks its int and
        /// long parameters.
        /// </summary>
        static Delegate cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPLIJ_V: an object, an int and a long in, no result.
        /// </summary>
        static Delegate GetOnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJHandler()
        {
            if (cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ == null)
                cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIJ_V)n_OnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ);
            return cb_onSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ;
        }

        /// <summary>
        /// Only the BreakpointInfo handle needs wrapping. The int and the long arrive as plain
        /// values.
        /// </summary>
        static void n_OnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJ(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnSyncToFilesystemSuccess(p0, p1, p2);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='onSyncToFilesystemSuccess' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
        [Register("onSyncToFilesystemSuccess", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;IJ)V", "GetOnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJHandler")]
        public virtual unsafe void OnSyncToFilesystemSuccess(global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0, int p1, long p2)
        {
            const string __id = "onSyncToFilesystemSuccess.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;IJ)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // The argument order must follow the signature: object, then int, then long.
                // Swapping the slots would pass values with the wrong JNI types.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(p2);
                // A void call, so there is nothing to convert or release afterward.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                 // p1 and p2 are values rather than references, so only p0 needs to stay alive.
                 global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached callback delegate for onTaskEnd.
        /// </summary>
        static Delegate cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPILL_V: an int, two object arguments, no result.
        /// </summary>
        static Delegate GetOnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler()
        {
            if (cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
                cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_V)n_OnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
            return cb_onTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
        }

        /// <summary>
        /// Java-to-C# entry that wraps the EndCause and the Exception handles without taking
        /// ownership, then calls the virtual OnTaskEnd.
        /// </summary>
        static void n_OnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The Java exception is wrapped as a Java.Lang.Exception object and is not thrown. It
            // reaches the override as an ordinary argument, and may be null.
            global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception>(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.OnTaskEnd(p0, p1, p2);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='onTaskEnd' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
        [Register("onTaskEnd", "(ILcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetOnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
        public virtual unsafe void OnTaskEnd(int p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2)
        {
            // Parameter order in the descriptor: int, EndCause, Exception, with a void result.
            const string __id = "onTaskEnd.(ILcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(p0);
                // A null p1 is passed as a Java null.
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // Java.Lang.Exception derives from Throwable, and its handle is read through that
                // base type. A null p2 reaches Java as null.
                __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable)p2).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                 // Both object arguments stay reachable until the Java call returns. p0 is an int
                 // and needs nothing.
                 global::System.GC.KeepAlive(p1);
                 global::System.GC.KeepAlive(p2);
            }
        }

        /// <summary>
        /// Cached callback delegate for onTaskStart.
        /// </summary>
        static Delegate cb_onTaskStart_I;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPI_V: int in, no result.
        /// </summary>
        static Delegate GetOnTaskStart_IHandler()
        {
            if (cb_onTaskStart_I == null)
                cb_onTaskStart_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_OnTaskStart_I);
            return cb_onTaskStart_I;
        }

        /// <summary>
        /// Forwards Java's call to the virtual OnTaskStart so a subclass override runs.
        /// </summary>
        static void n_OnTaskStart_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnTaskStart(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='onTaskStart' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("onTaskStart", "(I)V", "GetOnTaskStart_IHandler")]
        public virtual unsafe void OnTaskStart(int p0)
        {
            // (I)V: takes one Java int and returns nothing.
            const string __id = "onTaskStart.(I)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // A void call whose int argument needs no cleanup, which leaves the finally block
                // empty.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for remove.
        /// </summary>
        static Delegate cb_remove_I;
#pragma warning disable 0169
        /// <summary>
        /// Same native shape as onTaskStart: int in, no result.
        /// </summary>
        static Delegate GetRemove_IHandler()
        {
            if (cb_remove_I == null)
                cb_remove_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_Remove_I);
            return cb_remove_I;
        }

        /// <summary>
        /// Forwards to the virtual Remove with the int unchanged.
        /// </summary>
        static void n_Remove_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Remove(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("remove", "(I)V", "GetRemove_IHandler")]
        public virtual unsafe void Remove(int p0)
        {
            // (I)V, the same shape as onTaskStart.
            const string __id = "remove.(I)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(p0);
                // Nothing is returned, and any effect of the call stays inside the Java object.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached callback delegate for update.
        /// </summary>
        static Delegate cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
#pragma warning disable 0169
        /// <summary>
        /// _JniMarshal_PPL_Z: one object argument and a boolean result.
        /// </summary>
        static Delegate GetUpdate_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler()
        {
            if (cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
                cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
            return cb_update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
        }

        /// <summary>
        /// Wraps the incoming BreakpointInfo without taking ownership, then returns the override's
        /// boolean to Java.
        /// </summary>
        static bool n_Update_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.Update(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BreakpointStoreOnCache']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
        [Register("update", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Z", "GetUpdate_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
        public virtual unsafe bool Update(global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p0)
        {
            // Takes a BreakpointInfo and returns a boolean.
            const string __id = "update.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Z";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null p0 is passed as a Java null.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // The boolean is returned to the caller as it is.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
                 // Keeps p0 alive for as long as Java is using its handle.
                 global::System.GC.KeepAlive(p0);
            }
        }
        /// <summary>
        /// The shared lookup table that every member of this class uses. It ties the JNI class name
        /// to this managed type, and it is initialized before any static or instance member of the
        /// class first runs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/core/breakpoint/BreakpointStoreOnCache", typeof(BreakpointStoreOnCache));
    }
}
