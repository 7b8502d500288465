/*
 * Bridges a Java interface with five void methods (close, flushAndSync, seek, setLength, write) to
 * managed code in both directions. Managed callers use the instance methods. Each one looks up its
 * JNI method ID on first use, against a global reference to the wrapped object's class, and calls
 * it on the Java object. Java callers reach the static underscore methods through delegates that
 * the Get…Handler methods build lazily; those methods find the managed object behind the handle
 * and forward the call. Validate runs before the base constructor accepts a handle, and Dispose
 * releases the class reference that the constructor created.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.File {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']"
	[Register ("com/fennenor/okdownload/core/file/DownloadOutputStream", DoNotGenerateAcw=true)]
	internal partial class IDownloadOutputStreamInvoker : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream {

		/// <summary>
		/// Peer-member cache keyed by the Java interface name; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/file/DownloadOutputStream", typeof (IDownloadOutputStreamInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='close' and count(parameter)=0]"
		static void _Close (nint jnienv, nint native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI caller, so nothing here
			// frees it; the managed object found for native__this receives the call.
			global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='flushAndSync' and count(parameter)=0]"
		static void _FlushAndSync (nint jnienv, nint native__this)
		{
			global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.FlushAndSync ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='seek' and count(parameter)=1 and parameter[1][@type='long']]"
		static void _Seek (nint jnienv, nint native__this, long p0)
		{
			global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Seek (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='setLength' and count(parameter)=1 and parameter[1][@type='long']]"
		static void _SetLength (nint jnienv, nint native__this, long p0)
		{
			global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetLength (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='write' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		static void _Write (nint jnienv, nint native__this, nint native_p0, int p1, int p2)
		{
			global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a managed array before the call, so the managed
			// implementation works on a copy and never on Java memory directly.
			byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Write (p0, p1, p2);
			// Copies the managed buffer back into the Java array so any change the implementation
			// made reaches the Java caller; a null array has nothing to copy back.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// Caching the delegate means one instance is reused for every registration, and the static
		/// field keeps it reachable for as long as native code may call it.
		/// </summary>
		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) _Close);
			return cb_close;
		}

		static Delegate? cb_flushAndSync;
#pragma warning disable 0169
		static Delegate GetFlushAndSyncHandler ()
		{
			if (cb_flushAndSync == null)
				cb_flushAndSync = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) _FlushAndSync);
			return cb_flushAndSync;
		}

		static Delegate? cb_seek_J;
#pragma warning disable 0169
		static Delegate GetSeek_JHandler ()
		{
			if (cb_seek_J == null)
				cb_seek_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) _Seek);
			return cb_seek_J;
		}

		static Delegate? cb_setLength_J;
#pragma warning disable 0169
		static Delegate GetSetLength_JHandler ()
		{
			if (cb_setLength_J == null)
				cb_setLength_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) _SetLength);
			return cb_setLength_J;
		}

		static Delegate? cb_write_arrayBII;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBIIHandler ()
		{
			if (cb_write_arrayBII == null)
				cb_write_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) _Write);
			return cb_write_arrayBII;
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface; each
		/// id_ field below stays zero until its method is first called and then holds the resolved
		/// method ID.
		/// </summary>
		IntPtr class_ref;
		IntPtr id_close;
		IntPtr id_flushAndSync;
		IntPtr id_seek_J;
		IntPtr id_setLength_J;
		IntPtr id_write_arrayBII;
		/// <summary>
		/// Returns the interface type rather than Java.Lang.Object, so callers get an
		/// IDownloadOutputStream without casting.
		/// </summary>
		public static new global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle whose object does not implement
		/// the interface throws InvalidCastException before any peer is bound to it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.file.DownloadOutputStream"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete means a second Dispose call skips DeleteGlobalRef
			// and does not free the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDownloadOutputStreamInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is only valid in the current JNI frame;
			// it is promoted to a global reference kept for the wrapper's lifetime, and the local
			// reference is then freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public void Close ()
		{
			// Lazy lookup without a lock: if two threads make the first call together, both
			// resolve and store the same ID for the same class, name and signature.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (Handle, id_close);
		}

		public void FlushAndSync ()
		{
			if (id_flushAndSync == IntPtr.Zero)
				id_flushAndSync = JNIEnv.GetMethodID (class_ref, "flushAndSync", "()V");
			JNIEnv.CallVoidMethod (Handle, id_flushAndSync);
		}

		public unsafe void Seek (long p0)
		{
			if (id_seek_J == IntPtr.Zero)
				id_seek_J = JNIEnv.GetMethodID (class_ref, "seek", "(J)V");
			// One stack slot is enough for the single long argument that the "(J)V" signature
			// expects.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_seek_J, __args);
		}

		public unsafe void SetLength (long p0)
		{
			if (id_setLength_J == IntPtr.Zero)
				id_setLength_J = JNIEnv.GetMethodID (class_ref, "setLength", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setLength_J, __args);
		}

		public unsafe void Write (byte[]? p0, int p1, int p2)
		{
			if (id_write_arrayBII == IntPtr.Zero)
				id_write_arrayBII = JNIEnv.GetMethodID (class_ref, "write", "([BII)V");
			// The managed bytes are copied into a new Java array, which is passed with the two
			// ints in the "([BII)V" order.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_write_arrayBII, __args);
			// After the call, the Java array's contents are copied back into p0 and its local
			// reference is freed, but only when p0 is not null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
