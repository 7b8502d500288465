/*
 * Lets managed code call a Java object that implements the DownloadOutputStream interface, and
 * lets Java call back into a managed implementation of it. Each public method looks up its Java
 * method ID on the wrapped object's own class the first time it is called, caches the ID in an
 * instance field, and calls it through JNI. Each static n_ method is the reverse path: it resolves
 * the managed peer of the Java object and forwards the call. The GetXHandler methods build the
 * delegates for those callbacks once and keep them in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.File {
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/DownloadOutputStream", DoNotGenerateAcw=true)]
	internal class IDownloadOutputStreamInvoker : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream {

		/// <summary>
		/// Keyed to the interface's Java name. Validate relies on the class handle reached through
		/// it to type-check incoming handles.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/file/DownloadOutputStream", typeof (IDownloadOutputStreamInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete runtime class of the wrapped object rather than the interface
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor creates it and
		/// Dispose releases it, and every method ID below is resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle. The transfer argument says whether the
		/// caller's reference passes to the peer.
		/// </summary>
		public static global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement the Java interface, naming its
			// actual class in the exception.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.file.DownloadOutputStream"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete means a second Dispose call does not delete the
			// same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		 /// <summary>
		 /// Validate runs inside the base-constructor argument, so a wrong-typed handle throws
		 /// before the wrapper takes ownership of it.
		 /// </summary>
		 public IDownloadOutputStreamInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which stops being valid when the current
			// native frame returns. It is promoted to a global reference and the local one is
			// deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on the first request and returns the cached one after
		/// that.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the Java object without taking ownership of its reference and forwards the
			// call to the managed implementation.
			global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		public void Close ()
		{
			// The method ID starts as zero and is resolved only once. "()V" means no arguments and
			// a void return.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (Handle, id_close);
		}

		static Delegate cb_flushAndSync;
#pragma warning disable 0169
		static Delegate GetFlushAndSyncHandler ()
		{
			if (cb_flushAndSync == null)
				cb_flushAndSync = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FlushAndSync);
			return cb_flushAndSync;
		}

		static void n_FlushAndSync (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlushAndSync ();
		}
#pragma warning restore 0169

		IntPtr id_flushAndSync;
		public void FlushAndSync ()
		{
			if (id_flushAndSync == IntPtr.Zero)
				id_flushAndSync = JNIEnv.GetMethodID (class_ref, "flushAndSync", "()V");
			JNIEnv.CallVoidMethod (Handle, id_flushAndSync);
		}

		static Delegate cb_seek_J;
#pragma warning disable 0169
		static Delegate GetSeek_JHandler ()
		{
			if (cb_seek_J == null)
				cb_seek_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Seek_J);
			return cb_seek_J;
		}

		static void n_Seek_J (IntPtr jnienv, IntPtr native__this, long offset)
		{
			global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Seek (offset);
		}
#pragma warning restore 0169

		IntPtr id_seek_J;
		/// <summary>
		/// "(J)V" takes a single Java long, so one JValue is placed on the stack to carry the
		/// offset.
		/// </summary>
		public unsafe void Seek (long offset)
		{
			if (id_seek_J == IntPtr.Zero)
				id_seek_J = JNIEnv.GetMethodID (class_ref, "seek", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (offset);
			JNIEnv.CallVoidMethod  (Handle, id_seek_J, __args);
		}

		static Delegate cb_setLength_J;
#pragma warning disable 0169
		static Delegate GetSetLength_JHandler ()
		{
			if (cb_setLength_J == null)
				cb_setLength_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetLength_J);
			return cb_setLength_J;
		}

		static void n_SetLength_J (IntPtr jnienv, IntPtr native__this, long newLength)
		{
			global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLength (newLength);
		}
#pragma warning restore 0169

		IntPtr id_setLength_J;
		public unsafe void SetLength (long newLength)
		{
			if (id_setLength_J == IntPtr.Zero)
				id_setLength_J = JNIEnv.GetMethodID (class_ref, "setLength", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (newLength);
			JNIEnv.CallVoidMethod  (Handle, id_setLength_J, __args);
		}

		static Delegate cb_write_arrayBII;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBIIHandler ()
		{
			if (cb_write_arrayBII == null)
				cb_write_arrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_Write_arrayBII);
			return cb_write_arrayBII;
		}

		static void n_Write_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_b, int off, int len)
		{
			global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.IDownloadOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed array before the call. After the call it copies
			// the array back, so any change the managed implementation makes to the buffer is
			// visible to the Java caller.
			byte[] b = (byte[]) JNIEnv.GetArray (native_b, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Write (b, off, len);
			if (b != null)
				JNIEnv.CopyArray (b, native_b);
		}
#pragma warning restore 0169

		IntPtr id_write_arrayBII;
		public unsafe void Write (byte[] b, int off, int len)
		{
			if (id_write_arrayBII == IntPtr.Zero)
				id_write_arrayBII = JNIEnv.GetMethodID (class_ref, "write", "([BII)V");
			// NewArray creates a Java array holding a copy of b. That array, not b itself, is what
			// the Java method sees.
			IntPtr native_b = JNIEnv.NewArray (b);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_b);
			__args [1] = new JValue (off);
			__args [2] = new JValue (len);
			JNIEnv.CallVoidMethod  (Handle, id_write_arrayBII, __args);
			// Copies the Java array's contents back into b and frees the local reference. Without
			// the delete, repeated writes in one native frame would pile up local references.
			if (b != null) {
				JNIEnv.CopyArray (native_b, b);
				JNIEnv.DeleteLocalRef (native_b);
			}
		}

	}

}
