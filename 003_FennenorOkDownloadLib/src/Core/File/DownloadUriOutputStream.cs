/*
 * Lets .NET code on Android call, and be called from, three Java types through JNI: an output
 * stream that writes to a content Uri, with its nested factory; a lock helper keyed by file path;
 * and a wrapper for any Java object that implements the stream-factory interface. Managed calls
 * pack their arguments into stack-allocated JNI argument slots, find the Java method by name and
 * signature, and call it on the Java object behind Handle. Calls in the other direction arrive at
 * static n_ methods. Their delegates are built lazily by the handler getters that the Register
 * attributes name, and each one recovers the managed peer before forwarding. A managed null
 * argument is passed to Java as null, and each Java local reference created here is either deleted
 * or handed to a wrapper that takes ownership of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.File
{
    [global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/DownloadOutputStream$Factory", DoNotGenerateAcw=true)]
    internal partial class IDownloadOutputStreamFactoryInvoker : global::Java.Lang.Object, IDownloadOutputStreamFactory {
        /// <summary>
        /// Global reference to the runtime class of the wrapped Java object. The constructor
        /// creates it and Dispose deletes it. The invoker's method IDs are looked up against this
        /// class, not against the interface class.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Handle of the interface class itself, read from _members. Within this type only Validate
        /// uses it, to check whether a raw handle implements the factory interface.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the per-instance class_ref, so it is IntPtr.Zero once Dispose has run.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a raw JNI handle as the factory interface. The transfer value says whether the
        /// wrapper takes over the reference (TransferLocalRef) or leaves it with the caller
        /// (DoNotTransfer).
        /// </summary>
        public static IDownloadOutputStreamFactory? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDownloadOutputStreamFactory>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the constructor initializer, before the base constructor. A handle whose
        /// Java object does not implement the factory interface therefore throws
        /// InvalidCastException before any wrapper state exists, and the message names the object's
        /// actual Java class.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.file.DownloadOutputStream.Factory"));
            }
            // The handle is returned unchanged so it can be passed straight into base(...).
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The global class reference is deleted before the base dispose runs. Zeroing it
            // afterwards means a second Dispose skips the delete instead of freeing the same
            // reference twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// The transfer value decides whether the base object owns the validated handle.
        /// </summary>
        public IDownloadOutputStreamFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The object's class arrives as a local reference, which is only valid in the current
            // JNI frame. It is promoted to a global reference that lives as long as this wrapper,
            // and the local reference is then dropped so that repeated construction does not fill
            // the local-reference table.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of the Uri overload of create. It is kept in a
        /// static field, so after the first build every request gets the same delegate.
        /// </summary>
        static Delegate? cb_create_Landroid_content_Context_Landroid_net_Uri_I;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate through JNINativeWrapper on the first call and returns the cached
        /// one after that. The Func cast fixes the native shape: JNI env, receiver, Context, Uri
        /// and the int buffer size in, and an object handle out.
        /// </summary>
        static Delegate GetCreate_Landroid_content_Context_Landroid_net_Uri_IHandler ()
        {
            if (cb_create_Landroid_content_Context_Landroid_net_Uri_I == null)
                cb_create_Landroid_content_Context_Landroid_net_Uri_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_Create_Landroid_content_Context_Landroid_net_Uri_I);
            return cb_create_Landroid_content_Context_Landroid_net_Uri_I;
        }

        /// <summary>
        /// Handles a Java call of create(Context, Uri, int) on a managed implementation. The
        /// receiver and the arguments are looked up as managed peers with DoNotTransfer because
        /// Java still owns those references. The result goes back as a new local reference that
        /// Java then owns.
        /// </summary>
        static IntPtr n_Create_Landroid_content_Context_Landroid_net_Uri_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_uri, int flushBufferSize)
        {
            global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Android.Net.Uri? uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Create (context, uri, flushBufferSize));
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cached per instance. IntPtr.Zero means it has not been looked up yet, so only
        /// the first Create call pays for GetMethodID.
        /// </summary>
        IntPtr id_create_Landroid_content_Context_Landroid_net_Uri_I;
        public unsafe global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream Create (global::Android.Content.Context? context, global::Android.Net.Uri? uri, int flushBufferSize)
        {
            if (id_create_Landroid_content_Context_Landroid_net_Uri_I == IntPtr.Zero)
                id_create_Landroid_content_Context_Landroid_net_Uri_I = JNIEnv.GetMethodID (class_ref, "create", "(Landroid/content/Context;Landroid/net/Uri;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;");
            // Three JValue slots on the stack that disappear when the method returns. A null
            // context or uri is passed as IntPtr.Zero, which Java receives as null.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
            __args [2] = new JValue (flushBufferSize);
            // CallObjectMethod returns a local reference. TransferLocalRef passes it to the
            // returned wrapper, which then owns and releases it, so nothing is deleted here.
            return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (JNIEnv.CallObjectMethod (Handle, id_create_Landroid_content_Context_Landroid_net_Uri_I, __args), JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// Cached delegate for Java calls of the File overload of create, built once on first
        /// request.
        /// </summary>
        static Delegate? cb_create_Landroid_content_Context_Ljava_io_File_I;
#pragma warning disable 0169
        static Delegate GetCreate_Landroid_content_Context_Ljava_io_File_IHandler ()
        {
            if (cb_create_Landroid_content_Context_Ljava_io_File_I == null)
                cb_create_Landroid_content_Context_Ljava_io_File_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_Create_Landroid_content_Context_Ljava_io_File_I);
            return cb_create_Landroid_content_Context_Ljava_io_File_I;
        }

        /// <summary>
        /// Works like the Uri callback except that the second argument becomes a java.io.File
        /// wrapper. The two overloads share the Java name create and differ only in their JNI
        /// signatures.
        /// </summary>
        static IntPtr n_Create_Landroid_content_Context_Ljava_io_File_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_file, int flushBufferSize)
        {
            global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Java.IO.File? file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Create (context, file, flushBufferSize));
        }
#pragma warning restore 0169

        /// <summary>
        /// Separate per-instance cache from the Uri overload, because each signature has its own
        /// method ID.
        /// </summary>
        IntPtr id_create_Landroid_content_Context_Ljava_io_File_I;
        public unsafe global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream Create (global::Android.Content.Context? context, global::Java.IO.File? file, int flushBufferSize)
        {
            if (id_create_Landroid_content_Context_Ljava_io_File_I == IntPtr.Zero)
                id_create_Landroid_content_Context_Ljava_io_File_I = JNIEnv.GetMethodID (class_ref, "create", "(Landroid/content/Context;Ljava/io/File;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;");
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JValue (file == null ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
            __args [2] = new JValue (flushBufferSize);
            // The returned local reference is handed to the wrapper, as in the Uri overload.
            return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (JNIEnv.CallObjectMethod (Handle, id_create_Landroid_content_Context_Ljava_io_File_I, __args), JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// Cached delegate for Java calls of supportSeek on a managed implementation. Its native
        /// shape returns a JNI boolean directly.
        /// </summary>
        static Delegate? cb_supportSeek;
#pragma warning disable 0169
        static Delegate GetSupportSeekHandler ()
        {
            if (cb_supportSeek == null)
                cb_supportSeek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SupportSeek);
            return cb_supportSeek;
        }

        /// <summary>
        /// There are no arguments to convert. Only the receiver is resolved, and the bool goes
        /// straight back to Java.
        /// </summary>
        static bool n_SupportSeek (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.SupportSeek ();
        }
#pragma warning restore 0169

        IntPtr id_supportSeek;
        public unsafe bool SupportSeek ()
        {
            // The method ID is looked up once per instance with the no-argument, boolean-returning
            // signature ()Z.
            if (id_supportSeek == IntPtr.Zero)
                id_supportSeek = JNIEnv.GetMethodID (class_ref, "supportSeek", "()Z");
            // The Java boolean comes back as a value, so there is no reference to release.
            return JNIEnv.CallBooleanMethod (Handle, id_supportSeek);
        }

        /// <summary>
        /// Peer metadata for the interface class. It supplies the handle that java_class_ref and
        /// Validate use, and ThresholdType reads its managed type.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/file/DownloadOutputStream$Factory", typeof (IDownloadOutputStreamFactoryInvoker));
    }

    [global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/DownloadUriOutputStream", DoNotGenerateAcw=true)]
    public partial class DownloadUriOutputStream : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream {
        /// <summary>
        /// Handle of the Java class bound by this type, taken from _members. It is one value for
        /// the type, not one per object.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [Register (".ctor", "(Landroid/content/Context;Landroid/net/Uri;I)V", "")]
        public unsafe DownloadUriOutputStream (global::Android.Content.Context? context, global::Android.Net.Uri? uri, int bufferSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If Handle is already non-zero, a Java object for this peer exists, for example when
            // construction began on the Java side. In that case creating a second one is skipped.
            if (Handle != global::System.IntPtr.Zero)
                return;

            var __args = stackalloc JniArgumentValue [3];
            // A null context or uri is passed as IntPtr.Zero, which Java receives as null.
            __args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new global::Java.Interop.JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
            __args [2] = new global::Java.Interop.JniArgumentValue (bufferSize);
            // StartCreateInstance is given GetType (), so a managed subclass gets its own Java
            // class rather than this one. SetHandle takes over the returned local reference before
            // FinishCreateInstance runs the Java constructor with the same three arguments, so the
            // new Java object is already tied to this peer.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/net/Uri;I)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/net/Uri;I)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for Java calls of close. The Register attribute on Close names
        /// GetCloseHandler, and that is how the runtime finds this delegate when a managed subclass
        /// overrides Close.
        /// </summary>
        static Delegate? cb_close;
#pragma warning disable 0169
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
            return cb_close;
        }

        /// <summary>
        /// The receiver is resolved without taking over its reference, and then the virtual Close
        /// runs. A managed override therefore handles a call made from Java.
        /// </summary>
        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Close ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream']/method[@name='close' and count(parameter)=0]"
        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            // Resolves close by its name.signature key through _members; null means no arguments.
            // When this is a managed subclass, the Java implementation is called non-virtually, so
            // base.Close() inside an override does not loop back into that override.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for Java calls of flushAndSync, found through the handler name in the
        /// Register attribute.
        /// </summary>
        static Delegate? cb_flushAndSync;
#pragma warning disable 0169
        static Delegate GetFlushAndSyncHandler ()
        {
            if (cb_flushAndSync == null)
                cb_flushAndSync = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FlushAndSync);
            return cb_flushAndSync;
        }

        /// <summary>
        /// Forwards a Java call of flushAndSync to the virtual managed method on the resolved peer.
        /// </summary>
        static void n_FlushAndSync (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.FlushAndSync ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream']/method[@name='flushAndSync' and count(parameter)=0]"
        [Register ("flushAndSync", "()V", "GetFlushAndSyncHandler")]
        public virtual unsafe void FlushAndSync ()
        {
            // Calls the Java flushAndSync with no arguments, with the same virtual dispatch as
            // Close.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("flushAndSync.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for Java calls of seek. The long parameter matches the J in the
        /// signature (J)V.
        /// </summary>
        static Delegate? cb_seek_J;
#pragma warning disable 0169
        static Delegate GetSeek_JHandler ()
        {
            if (cb_seek_J == null)
                cb_seek_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Seek_J);
            return cb_seek_J;
        }

        /// <summary>
        /// A Java long and a C# long are both 64-bit, so offsets pass through without narrowing.
        /// </summary>
        static void n_Seek_J (IntPtr jnienv, IntPtr native__this, long offset)
        {
            global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Seek (offset);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream']/method[@name='seek' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("seek", "(J)V", "GetSeek_JHandler")]
        public virtual unsafe void Seek (long offset)
        {
            // One stack slot carrying the 64-bit offset. The key seek.(J)V selects seek(long).
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (offset);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("seek.(J)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for Java calls of setLength(long).
        /// </summary>
        static Delegate? cb_setLength_J;
#pragma warning disable 0169
        static Delegate GetSetLength_JHandler ()
        {
            if (cb_setLength_J == null)
                cb_setLength_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetLength_J);
            return cb_setLength_J;
        }

        /// <summary>
        /// Forwards the 64-bit length from Java to the virtual SetLength unchanged.
        /// </summary>
        static void n_SetLength_J (IntPtr jnienv, IntPtr native__this, long newLength)
        {
            global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetLength (newLength);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream']/method[@name='setLength' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("setLength", "(J)V", "GetSetLength_JHandler")]
        public virtual unsafe void SetLength (long newLength)
        {
            // One stack slot for the new length. The Java method receives exactly the value
            // passed, with no check on this side.
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (newLength);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setLength.(J)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for Java calls of write(byte[], int, int). The array arrives as a raw
        /// handle, and the offset and length arrive as ints.
        /// </summary>
        static Delegate? cb_write_arrayBII;
#pragma warning disable 0169
        static Delegate GetWrite_arrayBIIHandler ()
        {
            if (cb_write_arrayBII == null)
                cb_write_arrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_Write_arrayBII);
            return cb_write_arrayBII;
        }

        static void n_Write_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_b, int off, int len)
        {
            global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetArray copies the Java byte array into a new managed array. After Write returns,
            // the copy is written back to the Java array, so any change the managed code made to
            // the buffer shows up on the Java side. A null Java array stays null and nothing is
            // copied back.
            byte[]? b = (byte[]?) JNIEnv.GetArray (native_b, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.Write (b!, off, len);
            if (b != null)
                JNIEnv.CopyArray (b, native_b);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream']/method[@name='write' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("write", "([BII)V", "GetWrite_arrayBIIHandler")]
        public virtual unsafe void Write (byte[] b, int off, int len)
        {
            // NewArray copies b into a new Java byte[] local reference. Java works on that copy,
            // not on the managed memory.
            IntPtr native_b = JNIEnv.NewArray (b);
            try {
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_b);
                // off and len are passed unchanged. For example, off 4 and len 10 ask the Java
                // method to use elements 4 through 13 of the copied array; this side does no range
                // check.
                __args [1] = new JniArgumentValue (off);
                __args [2] = new JniArgumentValue (len);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("write.([BII)V", this, __args);
            } finally {
                // The finally block runs even if the Java call throws. It copies the Java array
                // back into b and then deletes the array's local reference. Both steps are skipped
                // when b is null.
                if (b != null) {
                    JNIEnv.CopyArray (native_b, b);
                    JNIEnv.DeleteLocalRef (native_b);
                }
            }
        }

        /// <summary>
        /// Peer metadata for this class. Each method above finds its Java method through it by a
        /// name.signature key such as close.()V, and class_ref and ThresholdClass read its class
        /// handle.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/file/DownloadUriOutputStream", typeof (DownloadUriOutputStream));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object handle, for example when GetObject builds a managed peer.
        /// The transfer value decides who owns the reference.
        /// </summary>
        protected DownloadUriOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream']/implements[@name='com.fennenor.okdownload.core.file.DownloadOutputStream']"
        // Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream$Factory']"
        [Register ("com/fennenor/okdownload/core/file/DownloadUriOutputStream$Factory", DoNotGenerateAcw=true)]
        public partial class Factory : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactory {
            /// <summary>
            /// Handle of the Java nested factory class, read from this type's own _members, which
            /// are separate from the outer class's.
            /// </summary>
            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream$Factory']/constructor[@name='DownloadUriOutputStream.Factory' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe Factory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // As in the outer constructor, an already-set Handle means the Java object exists
                // and must not be created again.
                if (Handle != global::System.IntPtr.Zero)
                    return;

                // The constructor takes no arguments, so null is passed as the argument array to
                // both creation steps.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }

            /// <summary>
            /// Cached delegate for Java calls of create(Context, Uri, int) on a managed Factory
            /// subclass.
            /// </summary>
            static Delegate? cb_create_Landroid_content_Context_Landroid_net_Uri_I;
#pragma warning disable 0169
            static Delegate GetCreate_Landroid_content_Context_Landroid_net_Uri_IHandler ()
            {
                if (cb_create_Landroid_content_Context_Landroid_net_Uri_I == null)
                    cb_create_Landroid_content_Context_Landroid_net_Uri_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_Create_Landroid_content_Context_Landroid_net_Uri_I);
                return cb_create_Landroid_content_Context_Landroid_net_Uri_I;
            }

            /// <summary>
            /// The receiver and arguments are resolved without taking their references, and the
            /// virtual Create runs. The stream it returns is handed back to Java as a new local
            /// reference.
            /// </summary>
            static IntPtr n_Create_Landroid_content_Context_Landroid_net_Uri_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_uri, int flushBufferSize)
            {
                global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream.Factory __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream.Factory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
                global::Android.Net.Uri? uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Create (context, uri, flushBufferSize));
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream$Factory']/method[@name='create' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='int']]"
            [Register ("create", "(Landroid/content/Context;Landroid/net/Uri;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;", "GetCreate_Landroid_content_Context_Landroid_net_Uri_IHandler")]
            public virtual unsafe global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream Create (global::Android.Content.Context? context, global::Android.Net.Uri? uri, int flushBufferSize)
            {
                // Key made of the Java method name and its full JNI signature. _members uses it to
                // look up the method ID, and this signature picks the Uri overload.
                const string __id = "create.(Landroid/content/Context;Landroid/net/Uri;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;";
            
                // A null context or uri becomes IntPtr.Zero, which Java receives as null. The int
                // buffer size is passed unchanged.
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
                __args [2] = new JniArgumentValue (flushBufferSize);
                // InvokeVirtualObjectMethod returns a JniObjectReference holding a local
                // reference. GetObject with TransferLocalRef then takes that reference over, so it
                // is not deleted here.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cached delegate for Java calls of the File overload of create on a managed Factory
            /// subclass.
            /// </summary>
            static Delegate? cb_create_Landroid_content_Context_Ljava_io_File_I;
#pragma warning disable 0169
            static Delegate GetCreate_Landroid_content_Context_Ljava_io_File_IHandler ()
            {
                if (cb_create_Landroid_content_Context_Ljava_io_File_I == null)
                    cb_create_Landroid_content_Context_Ljava_io_File_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_Create_Landroid_content_Context_Ljava_io_File_I);
                return cb_create_Landroid_content_Context_Ljava_io_File_I;
            }

            /// <summary>
            /// Same path as the Uri callback, except that the second argument becomes a
            /// java.io.File wrapper.
            /// </summary>
            static IntPtr n_Create_Landroid_content_Context_Ljava_io_File_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_file, int flushBufferSize)
            {
                global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream.Factory __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream.Factory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
                global::Java.IO.File? file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.Create (context, file, flushBufferSize));
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream$Factory']/method[@name='create' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.io.File'] and parameter[3][@type='int']]"
            [Register ("create", "(Landroid/content/Context;Ljava/io/File;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;", "GetCreate_Landroid_content_Context_Ljava_io_File_IHandler")]
            public virtual unsafe global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream Create (global::Android.Content.Context? context, global::Java.IO.File? file, int flushBufferSize)
            {
                // The Ljava/io/File; part of the signature is what separates this overload from
                // the Uri one under the shared name create.
                const string __id = "create.(Landroid/content/Context;Ljava/io/File;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;";
            
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
                __args [2] = new JniArgumentValue (flushBufferSize);
                // As in the Uri overload, the returned local reference is passed to the wrapper
                // rather than deleted.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cached delegate for Java calls of supportSeek on a managed Factory subclass.
            /// </summary>
            static Delegate? cb_supportSeek;
#pragma warning disable 0169
            static Delegate GetSupportSeekHandler ()
            {
                if (cb_supportSeek == null)
                    cb_supportSeek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_SupportSeek);
                return cb_supportSeek;
            }

            /// <summary>
            /// Only the receiver is resolved, and its bool result is returned to Java directly.
            /// </summary>
            static bool n_SupportSeek (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream.Factory __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream.Factory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.SupportSeek ();
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='DownloadUriOutputStream$Factory']/method[@name='supportSeek' and count(parameter)=0]"
            [Register ("supportSeek", "()Z", "GetSupportSeekHandler")]
            public virtual unsafe bool SupportSeek ()
            {
                const string __id = "supportSeek.()Z";
            
                // The boolean comes back as a plain value, so there is no reference to manage.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }

            /// <summary>
            /// Peer metadata for the nested factory class, kept apart from the outer stream class's
            /// _members.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/file/DownloadUriOutputStream$Factory", typeof (Factory));

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java factory handle. The transfer value decides whether the
            /// reference is taken over.
            /// </summary>
            protected Factory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        }
    }

    [global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/FileLock", DoNotGenerateAcw=true)]
    public partial class FileLock : global::Java.Lang.Object {
        /// <summary>
        /// Handle of the Java lock class, read from _members.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Cached delegate for Java calls of decreaseLock(String) on a managed subclass.
        /// </summary>
        static Delegate? cb_decreaseLock_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetDecreaseLock_Ljava_lang_String_Handler ()
        {
            if (cb_decreaseLock_Ljava_lang_String_ == null)
                cb_decreaseLock_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DecreaseLock_Ljava_lang_String_);
            return cb_decreaseLock_Ljava_lang_String_;
        }

        /// <summary>
        /// GetString copies the Java string into a managed string. The Java reference stays owned
        /// by the caller because DoNotTransfer is used.
        /// </summary>
        static void n_DecreaseLock_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
        {
            global::Com.Fennenor.Okdownload.Core.File.FileLock __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.FileLock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
            __this.DecreaseLock (path!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='FileLock']/method[@name='decreaseLock' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("decreaseLock", "(Ljava/lang/String;)V", "GetDecreaseLock_Ljava_lang_String_Handler")]
        public virtual unsafe void DecreaseLock (string path)
        {
            // NewString creates a Java string local reference from path. The finally block deletes
            // it whether or not the Java call throws, so repeated calls do not pile up local
            // references.
            IntPtr native_path = JNIEnv.NewString (path);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_path);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("decreaseLock.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_path);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls of increaseLock(String) on a managed subclass.
        /// </summary>
        static Delegate? cb_increaseLock_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetIncreaseLock_Ljava_lang_String_Handler ()
        {
            if (cb_increaseLock_Ljava_lang_String_ == null)
                cb_increaseLock_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_IncreaseLock_Ljava_lang_String_);
            return cb_increaseLock_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java path into a managed string and forwards it to the virtual IncreaseLock.
        /// </summary>
        static void n_IncreaseLock_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
        {
            global::Com.Fennenor.Okdownload.Core.File.FileLock __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.FileLock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
            __this.IncreaseLock (path!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='FileLock']/method[@name='increaseLock' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("increaseLock", "(Ljava/lang/String;)V", "GetIncreaseLock_Ljava_lang_String_Handler")]
        public virtual unsafe void IncreaseLock (string path)
        {
            // The path is converted to a temporary Java string and released in finally, the same
            // as in DecreaseLock.
            IntPtr native_path = JNIEnv.NewString (path);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_path);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("increaseLock.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_path);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls of waitForRelease(String) on a managed subclass.
        /// </summary>
        static Delegate? cb_waitForRelease_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetWaitForRelease_Ljava_lang_String_Handler ()
        {
            if (cb_waitForRelease_Ljava_lang_String_ == null)
                cb_waitForRelease_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WaitForRelease_Ljava_lang_String_);
            return cb_waitForRelease_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java file path into a managed string before calling the virtual
        /// WaitForRelease on the resolved peer.
        /// </summary>
        static void n_WaitForRelease_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath)
        {
            global::Com.Fennenor.Okdownload.Core.File.FileLock __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.FileLock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
            __this.WaitForRelease (filePath!);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='FileLock']/method[@name='waitForRelease' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("waitForRelease", "(Ljava/lang/String;)V", "GetWaitForRelease_Ljava_lang_String_Handler")]
        public virtual unsafe void WaitForRelease (string filePath)
        {
            // The file path becomes a temporary Java string for the duration of the call. Its
            // local reference is deleted in finally, even if waitForRelease throws.
            IntPtr native_filePath = JNIEnv.NewString (filePath);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_filePath);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("waitForRelease.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_filePath);
            }
        }

        /// <summary>
        /// Peer metadata for the lock class. All three lock methods find their Java methods through
        /// it by a name.signature key.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/file/FileLock", typeof (FileLock));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java lock object handle. The transfer value decides whether this
        /// wrapper takes over the reference.
        /// </summary>
        protected FileLock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
