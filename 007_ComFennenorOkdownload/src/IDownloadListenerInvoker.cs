/*
 * Lets .NET code call a Java download listener and lets Java reach listener methods implemented in
 * .NET. Outbound, each public listener method looks up a JNI method ID on the wrapped object's
 * runtime class the first time it runs, then caches it. It packs the arguments into a
 * stack-allocated JValue array and makes a void call into Java. Map arguments become temporary
 * local references that are released after the call. Inbound, each static n_ method turns raw JNI
 * handles back into managed wrappers and forwards to the IDownloadListener that the receiving
 * handle resolves to. The constructor must finish first, since every method lookup depends on the
 * class reference it stores.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Fennenor.Okdownload
{
	/// <summary>
	/// Managed invoker that wraps a Java object implementing
	/// com.fennenor.okdownload.DownloadListener. Every interface method here forwards to the Java
	/// object over JNI, and the static n_ methods route Java calls back into .NET. DoNotGenerateAcw
	/// keeps any Java callable wrapper from being generated for this type, since the Java side
	/// already exists.
	/// </summary>
	[Register("com/fennenor/okdownload/DownloadListener", DoNotGenerateAcw = true)]
	internal class IDownloadListenerInvoker : Java.Lang.Object, IDownloadListener, IJavaObject, System.IDisposable, IJavaPeerable
	{
		/// <summary>
		/// Shared by every instance, this ties the Java interface name to this managed type. Its
		/// peer type supplies the interface class used by Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadListener", typeof (IDownloadListenerInvoker));
		/// <summary>
		/// This is a handle to the interface class, not to the concrete class of any wrapped
		/// object. That is why it suits the instance-of check but not method lookups.
		/// </summary>
		static IntPtr java_class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }
		/// <summary>
		/// This is a JNI global reference to the concrete Java class of the wrapped object, set in
		/// the constructor and released in Dispose. It stays IntPtr.Zero after disposal.
		/// </summary>
		IntPtr class_ref;
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Hands the base class the per-instance concrete class, so it works against the object's
		/// real class rather than the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type comes from the shared peer members, which name this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a raw handle as an IDownloadListener. The transfer value decides whether the
		/// wrapper takes over the caller's reference or leaves it with the caller.
		/// </summary>
		public static IDownloadListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IDownloadListener> (handle, transfer);
		}
		
		/// <summary>
		/// Runs as the base-constructor argument, so a handle of the wrong type is rejected before
		/// any wrapper state is built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Fails when the object does not implement the interface. The message names the
			// object's actual Java class next to the expected interface name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.DownloadListener"));
			return handle;
		}

		/// <summary>
		/// Undoes the constructor's global reference before the base class releases the object
		/// handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check plus the reset below make a second Dispose call skip the delete, so
			// the same global reference is never freed twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Later method-ID lookups would see a zero class reference after this point, so calls
			// on a disposed invoker have no class to resolve against.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// The handle is validated before the base constructor stores it, and the transfer mode
		/// decides who owns it from then on.
		/// </summary>
		public IDownloadListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Asks JNI for the class of this specific object rather than the interface. Method IDs
			// resolved from it therefore match the object's own implementation.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// A local reference is only valid inside the current JNI frame. It is promoted to a
			// global reference so it can be reused by later calls from any thread.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Once the global copy exists, the local reference is freed so that repeated
			// construction does not fill the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Holds the single inbound delegate for connectEnd. It is static because the n_ target is
		/// static and needs no instance.
		/// </summary>
		static Delegate cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
		/// <summary>
		/// This is a per-instance cache of the connectEnd method ID. It is resolved against this
		/// instance's class_ref, and zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
		/// <summary>
		/// Creates the delegate on the first call and returns the cached one afterwards. The cast
		/// type lists the n_ parameters in order: two pointers for the JNI environment and
		/// receiver, then object, int, int and object, returning void. A cast type that did not
		/// match the n_ signature would not compile.
		/// </summary>
		static Delegate GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler ()
		{
			// A null field means no delegate has been built yet. Later calls skip the creation and
			// return the same instance.
			if (cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ == null)
				cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIL_V) n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_);
			return cb_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_;
		}

		/// <summary>
		/// This is the entry point Java reaches for connectEnd. The receiver and object arguments
		/// arrive as raw handles, while the two ints arrive already as values.
		/// </summary>
		static void n_ConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, IntPtr native_p3)
		{
			// DoNotTransfer leaves the caller's reference where it is. The wrapper only borrows
			// the handle for the length of this callback.
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Presents the incoming java.util.Map as a managed dictionary of string to string
			// lists, again without taking ownership of the handle.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p3 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			// Dispatches to whichever managed IDownloadListener the receiver resolved to, passing
			// the ints through unchanged.
			__this.ConnectEnd (p0, p1, p2, p3);
		}
		
		/// <summary>
		/// Outbound call to Java connectEnd. The two int arguments are copied into JValue slots as
		/// they are, and the dictionary is marshalled to a fresh Java Map reference.
		/// </summary>
		public unsafe void ConnectEnd (Com.Fennenor.Okdownload.DownloadTask p0, int p1, int p2, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p3)
		{
			if (id_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ == IntPtr.Zero)
				id_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V");
			// Converts the managed dictionary into a Java Map local reference. That reference is
			// owned here and has to be deleted after the call.
			IntPtr native_p3 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p3);
			// Stack space for the four arguments lasts only until this method returns, which is
			// enough because the JNI call reads it synchronously.
			JValue* __args = stackalloc JValue [4];
			// A null task is sent to Java as a null reference, not as a dereferenced handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			// The Java method runs on the wrapped object, found by the cached method ID, and reads
			// its arguments from the stack array.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_connectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_, __args);
			// The Map reference is released only after the call has returned, because Java still
			// needs it while the call is running.
			JNIEnv.DeleteLocalRef (native_p3);
		}
		
		/// <summary>
		/// This is the inbound delegate cache for connectStart. Its cast type in the handler below
		/// lists pointer, pointer, object, int, object, returning void.
		/// </summary>
		static Delegate cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		IntPtr id_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		static Delegate GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Same inbound pattern as connectEnd, but with one int between the task and the Map.
		/// </summary>
		static void n_ConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ConnectStart (p0, p1, p2);
		}
		
		/// <summary>
		/// The descriptor "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V" has three
		/// parameters, which match args slots 0 to 2 below.
		/// </summary>
		public unsafe void ConnectStart (Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2)
		{
			if (id_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == IntPtr.Zero)
				id_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V");
			// This temporary Java Map reference belongs to this call and is deleted after
			// CallVoidMethod.
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_connectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_, __args);
			// The reference is freed after the call, in the same order as ConnectEnd.
			JNIEnv.DeleteLocalRef (native_p2);
		}
		
		/// <summary>
		/// This is the inbound delegate cache for connectTrialEnd. It shares its cast type with
		/// connectStart because both take task, int and Map.
		/// </summary>
		static Delegate cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		IntPtr id_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		static Delegate GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler ()
		{
			if (cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == null)
				cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_);
			return cb_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_;
		}

		/// <summary>
		/// Unwraps the task and Map handles without taking ownership, then forwards them along with
		/// the int to the managed listener.
		/// </summary>
		static void n_ConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialEnd (p0, p1, p2);
		}
		
		/// <summary>
		/// This follows the ConnectStart layout: the task goes in slot 0, the int in slot 1 and the
		/// marshalled Map in slot 2.
		/// </summary>
		public unsafe void ConnectTrialEnd (Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2)
		{
			if (id_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ == IntPtr.Zero)
				id_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V");
			IntPtr native_p2 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_connectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p2);
		}
		
		/// <summary>
		/// This is the inbound delegate cache for connectTrialStart, the only connect method
		/// without an int argument. Its cast type lists two pointers and two objects.
		/// </summary>
		static Delegate cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		IntPtr id_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		static Delegate GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler ()
		{
			if (cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ == null)
				cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_);
			return cb_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_;
		}

		/// <summary>
		/// Takes two object handles and no primitives. Both are wrapped without ownership transfer
		/// before forwarding.
		/// </summary>
		static void n_ConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p1 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ConnectTrialStart (p0, p1);
		}
		
		/// <summary>
		/// The descriptor lists only DownloadTask and Map, so two JValue slots are enough.
		/// </summary>
		public unsafe void ConnectTrialStart (Com.Fennenor.Okdownload.DownloadTask p0, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p1)
		{
			if (id_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ == IntPtr.Zero)
				id_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V");
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (p1);
			// Two slots hold the task handle and the Map reference created just above.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_connectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		
		/// <summary>
		/// This is the inbound delegate cache for downloadFromBeginning. All three of its arguments
		/// are object references, so no values are passed straight through.
		/// </summary>
		static Delegate cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		IntPtr id_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		static Delegate GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler ()
		{
			if (cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == null)
				cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_);
			return cb_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_;
		}

		/// <summary>
		/// Wraps three borrowed handles as managed task, breakpoint-info and resume-cause objects
		/// before forwarding them.
		/// </summary>
		static void n_DownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			// A null native_p2 still goes through GetObject. Whatever that returns is passed on to
			// the listener as is.
			Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p2 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBeginning (p0, p1, p2);
		}
		
		/// <summary>
		/// No map is marshalled here, so no local reference is created and nothing has to be
		/// deleted after the call.
		/// </summary>
		public unsafe void DownloadFromBeginning (Com.Fennenor.Okdownload.DownloadTask p0, Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause p2)
		{
			if (id_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ == IntPtr.Zero)
				id_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_ = JNIEnv.GetMethodID (class_ref, "downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V");
			// Each of the three object arguments is sent as its handle, or as a null reference
			// when it is null.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_downloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_, __args);
		}

		/// <summary>
		/// This is the inbound delegate cache for downloadFromBreakpoint. The handler uses the same
		/// two-object cast type as connectTrialStart.
		/// </summary>
		static Delegate cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		IntPtr id_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		static Delegate GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler ()
		{
			if (cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == null)
				cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_);
			return cb_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_;
		}

		/// <summary>
		/// Forwards a borrowed task and a breakpoint-info handle to the managed listener.
		/// </summary>
		static void n_DownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DownloadFromBreakpoint (p0, p1);
		}
		
		/// <summary>
		/// The descriptor names DownloadTask then BreakpointInfo, and the two slots below must
		/// follow that order.
		/// </summary>
		public unsafe void DownloadFromBreakpoint (Com.Fennenor.Okdownload.DownloadTask p0, Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1)
		{
			if (id_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ == IntPtr.Zero)
				id_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ = JNIEnv.GetMethodID (class_ref, "downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_downloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_, __args);
		}
		
		static Delegate cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		IntPtr id_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		static Delegate GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Only the task needs unwrapping. The int and long arrive as plain values and are
		/// forwarded unchanged.
		/// </summary>
		static void n_FetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchEnd (p0, p1, p2);
		}
		
		/// <summary>
		/// "(Lcom/fennenor/okdownload/DownloadTask;IJ)V" means task, int, long, returning void. The
		/// long fills slot 2 as a 64-bit JValue.
		/// </summary>
		public unsafe void FetchEnd (Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			if (id_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ == IntPtr.Zero)
				id_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ = JNIEnv.GetMethodID (class_ref, "fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			// p2 is a long, so this JValue holds a Java long. Storing it as an int would not match
			// the J in the descriptor.
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_fetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJ, __args);
		}
		
		/// <summary>
		/// This is the inbound delegate cache for fetchProgress. It has the same shape as fetchEnd:
		/// task, int, long.
		/// </summary>
		static Delegate cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
		IntPtr id_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
		static Delegate GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Same unwrapping as the fetchEnd entry point, but it forwards to FetchProgress.
		/// </summary>
		static void n_FetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchProgress (p0, p1, p2);
		}
		
		/// <summary>
		/// The method ID is cached separately from fetchEnd's even though the descriptors match.
		/// JNI method IDs are tied to the method name as well as the signature.
		/// </summary>
		public unsafe void FetchProgress (Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			if (id_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ == IntPtr.Zero)
				id_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ = JNIEnv.GetMethodID (class_ref, "fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_fetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJ, __args);
		}
		
		/// <summary>
		/// This is the inbound delegate cache for fetchStart, the third method with the task, int,
		/// long shape.
		/// </summary>
		static Delegate cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		IntPtr id_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		static Delegate GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler ()
		{
			if (cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ == null)
				cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ);
			return cb_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ;
		}

		/// <summary>
		/// Wraps the borrowed task handle and forwards the primitives to FetchStart.
		/// </summary>
		static void n_FetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FetchStart (p0, p1, p2);
		}
		
		/// <summary>
		/// Outbound fetchStart, built the same way as fetchEnd, with no local references to release
		/// afterwards.
		/// </summary>
		public unsafe void FetchStart (Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2)
		{
			if (id_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ == IntPtr.Zero)
				id_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ = JNIEnv.GetMethodID (class_ref, "fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_fetchStart_Lcom_fennenor_okdownload_DownloadTask_IJ, __args);
		}
		
		/// <summary>
		/// This is the inbound delegate cache for taskEnd, whose three object arguments are a task,
		/// an end cause and an exception.
		/// </summary>
		static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
		{
			if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
				cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
			return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Wraps the task, the cause and the Java exception handle as managed objects without
		/// taking ownership, then forwards all three.
		/// </summary>
		static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The exception is wrapped as a Java.Lang.Exception, which is the type the managed
			// TaskEnd expects for its third argument.
			Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.TaskEnd (p0, p1, p2);
		}
		
		/// <summary>
		/// The descriptor's third parameter is java/lang/Exception, and slot 2 carries the handle
		/// of the exception passed in.
		/// </summary>
		public unsafe void TaskEnd (Com.Fennenor.Okdownload.DownloadTask p0, Com.Fennenor.Okdownload.Core.Cause.EndCause p1, Java.Lang.Exception p2)
		{
			if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == IntPtr.Zero)
				id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The exception's handle is read through Java.Lang.Throwable rather than
			// Java.Lang.Object, unlike the two arguments before it.
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_, __args);
		}
		
		/// <summary>
		/// This is the inbound delegate cache for taskStart, the simplest shape: two pointers and
		/// one object, returning void.
		/// </summary>
		static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		IntPtr id_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
		{
			if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
				cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
			return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
		}

		/// <summary>
		/// Unwraps the single task handle and forwards it.
		/// </summary>
		static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IDownloadListener __this = global::Java.Lang.Object.GetObject<IDownloadListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TaskStart (p0);
		}
		
		/// <summary>
		/// The descriptor "(Lcom/fennenor/okdownload/DownloadTask;)V" takes one argument, so a
		/// single JValue slot is allocated.
		/// </summary>
		public unsafe void TaskStart (Com.Fennenor.Okdownload.DownloadTask p0)
		{
			if (id_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == IntPtr.Zero)
				id_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNIEnv.GetMethodID (class_ref, "taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V");
			// A one-slot array still has to be passed, because CallVoidMethod takes its arguments
			// as a pointer to JValues.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_taskStart_Lcom_fennenor_okdownload_DownloadTask_, __args);
		}
	}
}
