/*
 * Wraps a Java breakpoint-record object so C# can read and change it, and lets Java call back into
 * managed subclasses that override its members. Calls from C# go through the shared _members
 * table. Each member packs its arguments into a stack array of JniArgumentValue, turns strings and
 * objects into JNI references, invokes the Java method by a name-plus-signature key, and converts
 * the result back. Calls from Java run the other way: the runtime asks a Get…Handler method for a
 * cached delegate around an n_ method, which finds the managed peer and calls the virtual member.
 * Local references made for string arguments are deleted in finally blocks, so they are freed even
 * when a call throws.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.IO;

namespace Fennenor.OkDownloadLib.Core.Breakpoint
{
    /// <summary>
    /// Binds this managed type to the Java class at that JNI path. DoNotGenerateAcw stops the build
    /// from emitting a Java wrapper class for this type, because the Java class named here already
    /// exists.
    /// </summary>
    [global::Android.Runtime.Register("com/fennenor/okdownload/core/breakpoint/BreakpointInfo", DoNotGenerateAcw = true)]
    public class BreakpointInfo : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI class reference for the bound Java class, read from _members. The new modifier hides
        /// the inherited member, so code in this type resolves this class rather than
        /// java.lang.Object.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this type's member table, so field and method lookups
        /// done by inherited code target this Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, reports the Java class and managed type this binding covers, so the
        /// base class can tell whether an instance's runtime type is exactly this binding or a
        /// subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. transfer says whether
        /// this peer takes over the given reference or leaves it with the caller.
        /// </summary>
        protected BreakpointInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The JNI signature (ILjava/lang/String;Ljava/io/File;Ljava/lang/String;)V means int,
        /// String, File, String and a void return. The argument array below must follow exactly
        /// that order.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(ILjava/lang/String;Ljava/io/File;Ljava/lang/String;)V", "")]
        public unsafe BreakpointInfo(int id, string url, global::Java.IO.File parentFile, string filename)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already attached to this peer. Returning
            // here prevents a second Java object from being created for it.
            if (Handle != IntPtr.Zero)
                return;

            // NewString creates JNI local references. They must be deleted by hand, which the
            // finally block below does even if construction throws.
            IntPtr native_url = JNIEnv.NewString(url);
            IntPtr native_filename = JNIEnv.NewString(filename);
            try
            {
                // Four slots, one per parameter in the signature. stackalloc keeps the array on
                // the stack, so it needs no cleanup and lives only for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(id);
                __args[1] = new JniArgumentValue(native_url);
                // A null parentFile becomes a zero handle, which Java receives as null. The cast
                // to Java.Lang.Object reads the JNI handle of the wrapped java.io.File.
                __args[2] = new JniArgumentValue((parentFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object)parentFile).Handle);
                __args[3] = new JniArgumentValue(native_filename);
                // Passing GetType() rather than this class lets a managed subclass be created
                // through its own registered Java type. Here the Java object is allocated but its
                // construction is not yet complete.
                var __r = _members.InstanceMethods.StartCreateInstance("(ILjava/lang/String;Ljava/io/File;Ljava/lang/String;)V", GetType(), __args);
                // TransferLocalRef makes this peer take ownership of the returned local reference.
                // It must run before FinishCreateInstance so the peer is attached to the object
                // first.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Finishes construction by running the Java constructor with the same signature
                // and arguments used to start it.
                _members.InstanceMethods.FinishCreateInstance("(ILjava/lang/String;Ljava/io/File;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Only the two string references are freed here. The parentFile handle belongs to
                // its own wrapper and is not deleted.
                JNIEnv.DeleteLocalRef(native_url);
                JNIEnv.DeleteLocalRef(native_filename);
            }
        }

        /// <summary>
        /// Cached delegate around n_GetBlockCount. It stays null until GetGetBlockCountHandler
        /// first creates it.
        /// </summary>
        static Delegate cb_getBlockCount;

        /// <summary>
        /// Entry point Java calls when a managed subclass overrides getBlockCount. jnienv is the
        /// JNI environment pointer and native__this is the Java object being called.
        /// </summary>
        static int n_GetBlockCount(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer: the reference belongs to the Java caller, so the lookup wraps or
            // reuses the peer without taking over or deleting that reference.
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property, so a subclass override runs. The int goes back to Java
            // as is, with no conversion.
            return __this.BlockCount;
        }

        /// <summary>
        /// Virtual so a managed subclass can override it. The getter's Register attribute names the
        /// handler the runtime uses to route Java calls to that override.
        /// </summary>
        public virtual unsafe int BlockCount
        {
            [global::Android.Runtime.Register("getBlockCount", "()I", "GetGetBlockCountHandler")]
            get
            {
                const string __id = "getBlockCount.()I";
                try
                {
                    // Virtual JNI dispatch runs the most-derived Java implementation. A null
                    // argument pointer is passed because the method takes no arguments.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the isChunked callback. It is filled lazily by GetIsChunkedHandler.
        /// </summary>
        static Delegate cb_isChunked;

        /// <summary>
        /// Java-to-managed bridge for isChunked. The bool result maps directly to a JNI boolean.
        /// </summary>
        static bool n_IsChunked(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Chunked;
        }

        /// <summary>
        /// Cached delegate for the setChunked callback. The _Z suffix mirrors the boolean parameter
        /// in its signature.
        /// </summary>
        static Delegate cb_setChunked_Z;

        /// <summary>
        /// Bridge used when Java calls setChunked on a managed subclass. It forwards the value
        /// through the property setter so any override runs.
        /// </summary>
        static void n_SetChunked_Z(IntPtr jnienv, IntPtr native__this, bool chunked)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Chunked = chunked;
        }

        /// <summary>
        /// The getter and setter map to two different Java methods, isChunked and setChunked. Each
        /// has its own Register attribute and handler.
        /// </summary>
        public virtual unsafe bool Chunked
        {
            [global::Android.Runtime.Register("isChunked", "()Z", "GetIsChunkedHandler")]
            get
            {
                // ()Z is a no-argument method returning boolean.
                const string __id = "isChunked.()Z";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }

            // (Z)V takes one boolean and returns nothing.
            [global::Android.Runtime.Register("setChunked", "(Z)V", "GetSetChunked_ZHandler")]
            set
            {
                const string __id = "setChunked.(Z)V";
                // One slot for the single boolean argument. A primitive needs no reference cleanup
                // afterwards.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for the getEtag callback.
        /// </summary>
        static Delegate cb_getEtag;

        /// <summary>
        /// Returns a JNI handle because Java expects a String object, not a managed string.
        /// </summary>
        static IntPtr n_GetEtag(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString makes a new Java string as a local reference, which is handed back to the
            // Java caller.
            return JNIEnv.NewString(__this.Etag);
        }

        static Delegate cb_setEtag_Ljava_lang_String_;

        /// <summary>
        /// native_etag is a Java String reference owned by the caller.
        /// </summary>
        static void n_SetEtag_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_etag)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer copies the text out without deleting the caller's reference.
            string etag = JNIEnv.GetString(native_etag, JniHandleOwnership.DoNotTransfer);
            __this.Etag = etag;
        }

        /// <summary>
        /// Both accessors cross JNI on every use. Nothing is cached on the managed side, so each
        /// read reflects the current Java state.
        /// </summary>
        public virtual unsafe string Etag
        {
            [global::Android.Runtime.Register("getEtag", "()Ljava/lang/String;", "GetGetEtagHandler")]
            get
            {
                const string __id = "getEtag.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef converts the returned Java string to a managed string and
                    // frees the local reference, so repeated reads do not pile up references.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            [global::Android.Runtime.Register("setEtag", "(Ljava/lang/String;)V", "GetSetEtag_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setEtag.(Ljava/lang/String;)V";
                // The managed string becomes a Java local reference for the duration of the call
                // and is freed in the finally block below.
                IntPtr native_etag = JNIEnv.NewString(value);
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_etag);
                try
                {
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Runs after the Java call returns or throws, so the reference made above
                    // never leaks.
                    JNIEnv.DeleteLocalRef(native_etag);
                }
            }
        }

        static Delegate cb_getFile;

        /// <summary>
        /// Bridge for getFile on managed subclasses. It returns the File wrapper's handle to Java.
        /// </summary>
        static IntPtr n_GetFile(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a fresh local reference to the wrapped File, so the
            // caller's reference is independent of the managed wrapper.
            return JNIEnv.ToLocalJniHandle(__this.File);
        }

        /// <summary>
        /// Read-only: only a getter is bound, so this binding offers no managed way to replace the
        /// file.
        /// </summary>
        public virtual unsafe global::Java.IO.File File
        {
            [global::Android.Runtime.Register("getFile", "()Ljava/io/File;", "GetGetFileHandler")]
            get
            {
                const string __id = "getFile.()Ljava/io/File;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // GetObject wraps the returned java.io.File, or reuses an existing peer for
                    // it, and takes ownership of the local reference.
                    return global::Java.Lang.Object.GetObject<global::Java.IO.File>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getFilename;

        /// <summary>
        /// Bridge for getFilename. Its string result is converted the same way as in n_GetEtag.
        /// </summary>
        static IntPtr n_GetFilename(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Filename);
        }

        public virtual unsafe string Filename
        {
            [global::Android.Runtime.Register("getFilename", "()Ljava/lang/String;", "GetGetFilenameHandler")]
            get
            {
                const string __id = "getFilename.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // The result is converted and its local reference released in one step, as in
                    // the Etag getter.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getFilenameHolder;

        /// <summary>
        /// Bridge for getFilenameHolder. It hands Java a local reference to the holder object.
        /// </summary>
        static IntPtr n_GetFilenameHolder(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.FilenameHolder);
        }

        /// <summary>
        /// The nested type appears in JNI as DownloadStrategy$FilenameHolder. The $ separates an
        /// inner class from the class that encloses it.
        /// </summary>
        public virtual unsafe global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.FilenameHolder FilenameHolder
        {
            [global::Android.Runtime.Register("getFilenameHolder", "()Lcom/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder;", "GetGetFilenameHolderHandler")]
            get
            {
                const string __id = "getFilenameHolder.()Lcom/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Wraps the returned holder as its managed binding type and owns the local
                    // reference.
                    return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.FilenameHolder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getId;

        /// <summary>
        /// Bridge for getId. An int passes straight through JNI.
        /// </summary>
        static int n_GetId(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Id;
        }

        public virtual unsafe int Id
        {
            [global::Android.Runtime.Register("getId", "()I", "GetGetIdHandler")]
            get
            {
                const string __id = "getId.()I";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        static Delegate cb_isSingleBlock;

        /// <summary>
        /// Bridge for isSingleBlock. The managed property name drops the Java accessor prefix, but
        /// the Java method is still isSingleBlock.
        /// </summary>
        static bool n_IsSingleBlock(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsSingleBlock;
        }

        public virtual unsafe bool IsSingleBlock
        {
            [global::Android.Runtime.Register("isSingleBlock", "()Z", "GetIsSingleBlockHandler")]
            get
            {
                const string __id = "isSingleBlock.()Z";
                try
                {
                    // Boolean virtual call with no arguments, matching ()Z.
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getTotalLength;

        /// <summary>
        /// Bridge for getTotalLength. A Java long is 64 bits, so it maps to a C# long.
        /// </summary>
        static long n_GetTotalLength(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TotalLength;
        }

        public virtual unsafe long TotalLength
        {
            // J in ()J is the JNI code for long, which is why the Int64 invoke helper is used
            // below.
            [global::Android.Runtime.Register("getTotalLength", "()J", "GetGetTotalLengthHandler")]
            get
            {
                const string __id = "getTotalLength.()J";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getTotalOffset;

        /// <summary>
        /// Bridge for getTotalOffset, with the same long handling as TotalLength.
        /// </summary>
        static long n_GetTotalOffset(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TotalOffset;
        }

        public virtual unsafe long TotalOffset
        {
            [global::Android.Runtime.Register("getTotalOffset", "()J", "GetGetTotalOffsetHandler")]
            get
            {
                const string __id = "getTotalOffset.()J";
                try
                {
                    // Uses the 64-bit invoke helper to match the J return type.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        static Delegate cb_getUrl;

        /// <summary>
        /// Bridge for getUrl. It returns a new Java string built from the managed value.
        /// </summary>
        static IntPtr n_GetUrl(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Url);
        }

        public virtual unsafe string Url
        {
            [global::Android.Runtime.Register("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
            get
            {
                const string __id = "getUrl.()Ljava/lang/String;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // Converts the returned Java string and frees its local reference.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate cb_addBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_;

        /// <summary>
        /// Bridge for addBlock. Both the receiver and the BlockInfo argument arrive as caller-owned
        /// references.
        /// </summary>
        static void n_AddBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_blockInfo)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument is wrapped without taking ownership, since the Java caller still holds
            // that reference.
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo blockInfo = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo>(native_blockInfo, JniHandleOwnership.DoNotTransfer);
            __this.AddBlock(blockInfo);
        }

        /// <summary>
        /// The signature names a BlockInfo object parameter and a void return.
        /// </summary>
        [global::Android.Runtime.Register("addBlock", "(Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V", "GetAddBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler")]
        public virtual unsafe void AddBlock(global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo blockInfo)
        {
            const string __id = "addBlock.(Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null blockInfo is passed to Java as a null reference. Otherwise the wrapper's
            // existing handle is used without creating a new reference.
            __args[0] = new JniArgumentValue((blockInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object)blockInfo).Handle);
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }

        static Delegate cb_copy;

        /// <summary>
        /// Bridge for copy. It returns a local reference to whatever BreakpointInfo the managed
        /// implementation produces.
        /// </summary>
        static IntPtr n_Copy(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Copy());
        }

        [global::Android.Runtime.Register("copy", "()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCopyHandler")]
        public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo Copy()
        {
            const string __id = "copy.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // The returned object is wrapped as a BreakpointInfo peer that owns the local
                // reference. It is a different Java object from this one unless Java returns the
                // same instance.
                return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        static Delegate cb_copyWithReplaceId_I;

        /// <summary>
        /// Bridge for copyWithReplaceId. The int argument is forwarded unchanged.
        /// </summary>
        static IntPtr n_CopyWithReplaceId_I(IntPtr jnienv, IntPtr native__this, int replaceId)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.CopyWithReplaceId(replaceId));
        }

        [global::Android.Runtime.Register("copyWithReplaceId", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCopyWithReplaceId_IHandler")]
        public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo CopyWithReplaceId(int replaceId)
        {
            const string __id = "copyWithReplaceId.(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The int is stored by value in the argument slot. Nothing needs freeing after the
            // call.
            __args[0] = new JniArgumentValue(       replaceId);
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        static Delegate cb_copyWithReplaceIdAndUrl_ILjava_lang_String_;

        /// <summary>
        /// Bridge for copyWithReplaceIdAndUrl. The URL arrives as a Java string reference and is
        /// converted before the managed method is called.
        /// </summary>
        static IntPtr n_CopyWithReplaceIdAndUrl_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, int replaceId, IntPtr native_newUrl)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string newUrl = JNIEnv.GetString(native_newUrl, JniHandleOwnership.DoNotTransfer);
            // The managed result is turned into a local reference for the Java caller. A null
            // result becomes a zero handle.
            return JNIEnv.ToLocalJniHandle(__this.CopyWithReplaceIdAndUrl(replaceId, newUrl));
        }

        [global::Android.Runtime.Register("copyWithReplaceIdAndUrl", "(ILjava/lang/String;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCopyWithReplaceIdAndUrl_ILjava_lang_String_Handler")]
        public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo CopyWithReplaceIdAndUrl(int replaceId, string newUrl)
        {
            const string __id = "copyWithReplaceIdAndUrl.(ILjava/lang/String;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;";
            // The URL string needs a local reference because Java takes a String object. It is
            // deleted in the finally block after the call.
            IntPtr native_newUrl = JNIEnv.NewString(newUrl);
            // Two slots in signature order: slot 0 is the int (I) and slot 1 is the String
            // reference.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(replaceId);
            __args[1] = new JniArgumentValue(native_newUrl);
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the string reference whether or not the Java call succeeded.
                JNIEnv.DeleteLocalRef(native_newUrl);
            }
        }

        static Delegate cb_getBlock_I;

        /// <summary>
        /// Bridge for getBlock. It forwards the index and returns the block as a local reference.
        /// </summary>
        static IntPtr n_GetBlock_I(IntPtr jnienv, IntPtr native__this, int blockIndex)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetBlock(blockIndex));
        }

        [global::Android.Runtime.Register("getBlock", "(I)Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;", "GetGetBlock_IHandler")]
        public virtual unsafe global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo GetBlock(int blockIndex)
        {
            const string __id = "getBlock.(I)Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(blockIndex);
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // Wraps the returned Java object as a BlockInfo and takes ownership of its local
                // reference.
                return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        static Delegate cb_isLastBlock_I;

        /// <summary>
        /// Bridge for isLastBlock. It forwards the int index and returns the bool result.
        /// </summary>
        static bool n_IsLastBlock_I(IntPtr jnienv, IntPtr native__this, int blockIndex)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsLastBlock(blockIndex);
        }

        [global::Android.Runtime.Register("isLastBlock", "(I)Z", "GetIsLastBlock_IHandler")]
        public virtual unsafe bool IsLastBlock(int blockIndex)
        {
            const string __id = "isLastBlock.(I)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(blockIndex);
            try
            {
                // (I)Z means one int argument and a boolean result, so the Boolean invoke helper
                // is used with the argument array.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        static Delegate cb_isSameFrom_Lcom_fennenor_okdownload_DownloadTask_;

        /// <summary>
        /// Bridge for isSameFrom. It resolves both the receiver and the DownloadTask argument to
        /// managed peers.
        /// </summary>
        static bool n_IsSameFrom_Lcom_fennenor_okdownload_DownloadTask_(IntPtr jnienv, IntPtr native__this, IntPtr native_task)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask>(native_task, JniHandleOwnership.DoNotTransfer);
            return __this.IsSameFrom(task);
        }

        [global::Android.Runtime.Register("isSameFrom", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "GetIsSameFrom_Lcom_fennenor_okdownload_DownloadTask_Handler")]
        public virtual unsafe bool IsSameFrom(global::Fennenor.OkDownloadLib.DownloadTask task)
        {
            const string __id = "isSameFrom.(Lcom/fennenor/okdownload/DownloadTask;)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null task becomes a Java null. Otherwise the task wrapper's existing handle is
            // passed.
            __args[0] = new JniArgumentValue((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object)task).Handle);
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
            }
        }

        static Delegate cb_resetBlockInfos;

        /// <summary>
        /// Bridge for resetBlockInfos, which takes no arguments and returns nothing.
        /// </summary>
        static void n_ResetBlockInfos(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ResetBlockInfos();
        }

        [global::Android.Runtime.Register("resetBlockInfos", "()V", "GetResetBlockInfosHandler")]
        public virtual unsafe void ResetBlockInfos()
        {
            const string __id = "resetBlockInfos.()V";
            try
            {
                // ()V has no arguments and no result, so the void helper is called with a null
                // argument pointer.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        static Delegate cb_resetInfo;

        /// <summary>
        /// Bridge for resetInfo, with the same no-argument, no-result shape as resetBlockInfos.
        /// </summary>
        static void n_ResetInfo(IntPtr jnienv, IntPtr native__this)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ResetInfo();
        }

        [global::Android.Runtime.Register("resetInfo", "()V", "GetResetInfoHandler")]
        public virtual unsafe void ResetInfo()
        {
            const string __id = "resetInfo.()V";
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }

        static Delegate cb_reuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;

        /// <summary>
        /// Bridge for reuseBlocks. The other BreakpointInfo is wrapped without taking ownership of
        /// its reference.
        /// </summary>
        static void n_ReuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_(IntPtr jnienv, IntPtr native__this, IntPtr native_info)
        {
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo>(native_info, JniHandleOwnership.DoNotTransfer);
            __this.ReuseBlocks(info);
        }

        [global::Android.Runtime.Register("reuseBlocks", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetReuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler")]
        public virtual unsafe void ReuseBlocks(global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info)
        {
            const string __id = "reuseBlocks.(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null info is passed as a Java null reference. Otherwise its existing handle is
            // used.
            __args[0] = new JniArgumentValue((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object)info).Handle);
            try
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Every call in this class goes through this table, which pairs the Java class path with
        /// this managed type and caches method IDs by their name-plus-signature keys. Because it is
        /// static readonly, it is created when the type is initialized, before any member can use
        /// it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/core/breakpoint/BreakpointInfo", typeof(BreakpointInfo));

        /// <summary>
        /// The runtime calls the handler named in a Register attribute when a managed subclass
        /// overrides that member. The delegate is created on first use and then reused from its cb_
        /// field.
        /// </summary>
        static Delegate GetGetBlockCountHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps the callback so JNI can call it. The Func type
            // lists the JNI env pointer, the object reference and then the return type.
            if (cb_getBlockCount == null)
                cb_getBlockCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetBlockCount);
            return cb_getBlockCount;
        }

        static Delegate GetIsChunkedHandler()
        {
            if (cb_isChunked == null)
                cb_isChunked = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsChunked);
            return cb_isChunked;
        }

        /// <summary>
        /// Action is used because setChunked returns nothing. The trailing bool is the argument
        /// passed in from Java.
        /// </summary>
        static Delegate GetSetChunked_ZHandler()
        {
            if (cb_setChunked_Z == null)
                cb_setChunked_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetChunked_Z);
            return cb_setChunked_Z;
        }

        /// <summary>
        /// String-returning callbacks are typed to return IntPtr, because they hand back a Java
        /// string reference.
        /// </summary>
        static Delegate GetGetEtagHandler()
        {
            if (cb_getEtag == null)
                cb_getEtag = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetEtag);
            return cb_getEtag;
        }

        /// <summary>
        /// Both the receiver and the string argument arrive as IntPtr references.
        /// </summary>
        static Delegate GetSetEtag_Ljava_lang_String_Handler()
        {
            if (cb_setEtag_Ljava_lang_String_ == null)
                cb_setEtag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetEtag_Ljava_lang_String_);
            return cb_setEtag_Ljava_lang_String_;
        }

        /// <summary>
        /// The File callback returns an IntPtr local reference, matching n_GetFile.
        /// </summary>
        static Delegate GetGetFileHandler()
        {
            if (cb_getFile == null)
                cb_getFile = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetFile);
            return cb_getFile;
        }

        static Delegate GetGetFilenameHandler()
        {
            if (cb_getFilename == null)
                cb_getFilename = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetFilename);
            return cb_getFilename;
        }

        /// <summary>
        /// The holder callback likewise returns an object reference as IntPtr.
        /// </summary>
        static Delegate GetGetFilenameHolderHandler()
        {
            if (cb_getFilenameHolder == null)
                cb_getFilenameHolder = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetFilenameHolder);
            return cb_getFilenameHolder;
        }

        static Delegate GetGetIdHandler()
        {
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetId);
            return cb_getId;
        }

        static Delegate GetIsSingleBlockHandler()
        {
            if (cb_isSingleBlock == null)
                cb_isSingleBlock = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsSingleBlock);
            return cb_isSingleBlock;
        }

        /// <summary>
        /// The long return type matches the J in getTotalLength's signature.
        /// </summary>
        static Delegate GetGetTotalLengthHandler()
        {
            if (cb_getTotalLength == null)
                cb_getTotalLength = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetTotalLength);
            return cb_getTotalLength;
        }

        static Delegate GetGetTotalOffsetHandler()
        {
            if (cb_getTotalOffset == null)
                cb_getTotalOffset = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetTotalOffset);
            return cb_getTotalOffset;
        }

        static Delegate GetGetUrlHandler()
        {
            if (cb_getUrl == null)
                cb_getUrl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetUrl);
            return cb_getUrl;
        }

        /// <summary>
        /// Takes the receiver plus one object reference and returns nothing, so Action&lt;IntPtr,
        /// IntPtr, IntPtr&gt; fits.
        /// </summary>
        static Delegate GetAddBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_Handler()
        {
            if (cb_addBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_ == null)
                cb_addBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AddBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_);
            return cb_addBlock_Lcom_fennenor_okdownload_core_breakpoint_BlockInfo_;
        }

        static Delegate GetCopyHandler()
        {
            if (cb_copy == null)
                cb_copy = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Copy);
            return cb_copy;
        }

        /// <summary>
        /// The extra int between the receiver and the return value is the replacement id.
        /// </summary>
        static Delegate GetCopyWithReplaceId_IHandler()
        {
            if (cb_copyWithReplaceId_I == null)
                cb_copyWithReplaceId_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_CopyWithReplaceId_I);
            return cb_copyWithReplaceId_I;
        }

        /// <summary>
        /// Five type arguments: env pointer, receiver, int id, string reference and the returned
        /// object reference.
        /// </summary>
        static Delegate GetCopyWithReplaceIdAndUrl_ILjava_lang_String_Handler()
        {
            if (cb_copyWithReplaceIdAndUrl_ILjava_lang_String_ == null)
                cb_copyWithReplaceIdAndUrl_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>)n_CopyWithReplaceIdAndUrl_ILjava_lang_String_);
            return cb_copyWithReplaceIdAndUrl_ILjava_lang_String_;
        }

        /// <summary>
        /// The int parameter is the block index, and the IntPtr result is the BlockInfo reference.
        /// </summary>
        static Delegate GetGetBlock_IHandler()
        {
            if (cb_getBlock_I == null)
                cb_getBlock_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_GetBlock_I);
            return cb_getBlock_I;
        }

        /// <summary>
        /// Returns bool for isLastBlock's Z result after the int index argument.
        /// </summary>
        static Delegate GetIsLastBlock_IHandler()
        {
            if (cb_isLastBlock_I == null)
                cb_isLastBlock_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, bool>)n_IsLastBlock_I);
            return cb_isLastBlock_I;
        }

        /// <summary>
        /// The third IntPtr is the DownloadTask reference, and the bool is the comparison result.
        /// </summary>
        static Delegate GetIsSameFrom_Lcom_fennenor_okdownload_DownloadTask_Handler()
        {
            if (cb_isSameFrom_Lcom_fennenor_okdownload_DownloadTask_ == null)
                cb_isSameFrom_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_IsSameFrom_Lcom_fennenor_okdownload_DownloadTask_);
            return cb_isSameFrom_Lcom_fennenor_okdownload_DownloadTask_;
        }

        /// <summary>
        /// No arguments and no result, so only the env pointer and receiver appear in the Action
        /// type.
        /// </summary>
        static Delegate GetResetBlockInfosHandler()
        {
            if (cb_resetBlockInfos == null)
                cb_resetBlockInfos = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ResetBlockInfos);
            return cb_resetBlockInfos;
        }

        static Delegate GetResetInfoHandler()
        {
            if (cb_resetInfo == null)
                cb_resetInfo = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ResetInfo);
            return cb_resetInfo;
        }

        /// <summary>
        /// Last handler. Like the others, it checks its cache field for null and creates the
        /// delegate only once, then returns the same delegate on every later call.
        /// </summary>
        static Delegate GetReuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler()
        {
            if (cb_reuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
                cb_reuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ReuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
            return cb_reuseBlocks_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
        }
    }
}
