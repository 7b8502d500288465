/*
 * Lets C# code call a Java object that implements the DownloadContextListener interface, and lets
 * Java call a C# implementation of it. The constructor checks that the handle is an instance of
 * the interface, then keeps a global reference to the object's actual runtime class. QueueEnd and
 * TaskEnd look up their Java method IDs on that class the first time they run, and call through
 * JNI with arguments marshalled on the stack. In the other direction, the static n_ methods
 * receive raw handles from Java, wrap them as managed objects and forward to the managed listener.
 * Dispose releases the class reference.
 */
using Android.Runtime;
using Com.Fennenor.Okdownload.Core.Cause;
using Java.Lang;
using System;

namespace Com.Fennenor.Okdownload
{
	[global::Android.Runtime.Register("com/fennenor/okdownload/DownloadContextListener", DoNotGenerateAcw=true)]
	internal class IDownloadContextListenerInvoker : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.IDownloadContextListener {

		/// <summary>
		/// Binds the Java interface name to this type; java_class_ref, which Validate checks
		/// against, is resolved from these members.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadContextListener", typeof (IDownloadContextListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the class of the wrapped instance, not the interface class, so member lookups
		/// resolve against the concrete Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference created in the constructor and released in Dispose; both method-ID
		/// lookups depend on it, so it must not be zero when QueueEnd or TaskEnd runs.
		/// </summary>
		IntPtr class_ref;

		public static new IDownloadContextListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDownloadContextListener>(handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.DownloadContextListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion makes a second Dispose skip the delete instead of
			// freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDownloadContextListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that dies with the current JNI frame, so it
			// is promoted to a global one and the local is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created on first request and then reused; holding it in a static field keeps the
		/// delegate referenced for as long as Java may call it.
		/// </summary>
		static Delegate? cb_queueEnd_Lcom_fennenor_okdownload_DownloadContext_;
#pragma warning disable 0169
		static Delegate GetQueueEnd_Lcom_fennenor_okdownload_DownloadContext_Handler ()
		{
			if (cb_queueEnd_Lcom_fennenor_okdownload_DownloadContext_ == null)
				cb_queueEnd_Lcom_fennenor_okdownload_DownloadContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_QueueEnd_Lcom_fennenor_okdownload_DownloadContext_);
			return cb_queueEnd_Lcom_fennenor_okdownload_DownloadContext_;
		}

		/// <summary>
		/// Java-to-managed entry point; handles are borrowed from the caller, hence DoNotTransfer,
		/// and the call is forwarded to whatever managed object implements the interface.
		/// </summary>
		static void n_QueueEnd_Lcom_fennenor_okdownload_DownloadContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IDownloadContextListener __this = global::Java.Lang.Object.GetObject<IDownloadContextListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadContext p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.QueueEnd (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache, zero until the first QueueEnd call resolves it against class_ref.
		/// </summary>
		IntPtr id_queueEnd_Lcom_fennenor_okdownload_DownloadContext_;
		public unsafe void QueueEnd (global::Com.Fennenor.Okdownload.DownloadContext? p0)
		{
			if (id_queueEnd_Lcom_fennenor_okdownload_DownloadContext_ == IntPtr.Zero)
				id_queueEnd_Lcom_fennenor_okdownload_DownloadContext_ = JNIEnv.GetMethodID (class_ref, "queueEnd", "(Lcom/fennenor/okdownload/DownloadContext;)V");
			JValue* __args = stackalloc JValue [1];
			// A null context is passed as a zero handle, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_queueEnd_Lcom_fennenor_okdownload_DownloadContext_, __args);
		}

		/// <summary>
		/// Cached callback delegate for taskEnd, built on first request like the queueEnd one.
		/// </summary>
		static Delegate? cb_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I;
#pragma warning disable 0169
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_IHandler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLI_V) n_TaskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I;
		}

		/// <summary>
		/// The four object handles are wrapped without taking ownership, and the int is passed
		/// through unchanged.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			IDownloadContextListener __this = global::Java.Lang.Object.GetObject<IDownloadContextListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadContext p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.DownloadTask p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Exception p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			__this.TaskEnd (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first TaskEnd call looks up the five-argument taskEnd signature.
		/// </summary>
		IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I;
		public unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadContext? p0, global::Com.Fennenor.Okdownload.DownloadTask? p1, global::Com.Fennenor.Okdownload.Core.Cause.EndCause? p2, global::Java.Lang.Exception? p3, int p4)
		{
			if (id_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I == IntPtr.Zero)
				id_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadContext;Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;I)V");
			// Slots follow the signature order: context, task, cause, exception, then the int;
			// reordering them would pass mismatched values to Java.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// The exception's handle is read through Throwable, its Java base type; null again
			// becomes a zero handle.
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p3).Handle);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_I, __args);
		}

	}
}
