/*
 * Exposes a Java listener-assist class and two of its nested types to C# by sending each call
 * across JNI. Listener4SpeedAssistExtend and its nested Listener4SpeedModel forward every managed
 * method to the Java method with the same name and signature, using the shared static _members
 * table. They also register n_ handlers, so that when Java calls one of these methods on a C#
 * subclass, the C# override runs. IListener4SpeedCallbackInvoker works in the other direction: it
 * wraps a Java object that implements the callback interface, so C# can call it, and it caches
 * that object's class and method IDs. Object arguments travel as borrowed handles, and each
 * returned object handle is adopted by a peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener.Assist {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend", DoNotGenerateAcw=true)]
	public class Listener4SpeedAssistExtend : global::Java.Lang.Object, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.IAssistExtend, global::Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler.IModelCreator {
		/// <summary>
		/// Peer-member table keyed by the Java class name. Every instance-method lookup below goes
		/// through it by a "name.signature" id string, and its JniPeerType holds the Java class
		/// reference. It is static, so every instance shares it, and it is created once, when the
		/// type is first initialised.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend", typeof (Listener4SpeedAssistExtend));

		/// <summary>
		/// Raw JNI handle of this Java class. It is declared new so that it hides the inherited
		/// class_ref, and code that names this type gets this class rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the per-type table makes the base Java.Lang.Object machinery resolve members
		/// against this Java class instead of the parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class the runtime treats as the boundary of this binding. It comes from the
		/// same peer type as class_ref, so both always name the same class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. A C# subclass's runtime type differs from
		/// this, and the invocation helpers compare the two.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, given its JNI reference. transfer says whether
		/// this peer adopts that reference and must free it later, or only borrows it. The runtime
		/// uses this path when a Java object reaches C# with no managed peer yet.
		/// </summary>
		protected Listener4SpeedAssistExtend (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend']/constructor[@name='Listener4SpeedAssistExtend' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Listener4SpeedAssistExtend () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor that takes no arguments and returns void. It
			// is used to find that constructor.
			const string __id = "()V";

			// A non-zero Handle means the Java object already exists, for example when Java itself
			// constructed the object and the runtime created this peer for it. Returning here
			// keeps a second Java instance from being made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Allocates the Java object. The runtime type is passed so that a C# subclass gets an
			// instance of its own Java counterpart, not a plain instance of this class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds this peer to the new object. TransferLocalRef makes the peer take over the
			// local reference: it is promoted to a global one and the local is freed, so the
			// handle stays valid after this frame returns.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction. It must come after SetHandle, because for a C# subclass the
			// Java constructor runs here, and any call it makes back into C# must find this peer
			// already bound.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of create. It is built on first request and then
		/// reused, and being held in a static field keeps it reachable while native code may still
		/// call it.
		/// </summary>
		static Delegate cb_create_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Create names this method as its handler. The runtime calls it
		/// when it registers native methods for a C# subclass, and the delegate it returns is what
		/// Java invokes for create.
		/// </summary>
		static Delegate GetCreate_IHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_Create_I so that a managed exception thrown
			// inside it goes to the runtime's unhandled-exception handling instead of unwinding
			// through JNI frames.
			if (cb_create_I == null)
				cb_create_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Create_I);
			return cb_create_I;
		}

		/// <summary>
		/// Entry point Java calls: jnienv is the calling thread's JNI environment, native__this is
		/// the Java receiver, and p0 arrives as a plain int.
		/// </summary>
		static IntPtr n_Create_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Finds the managed peer for the Java receiver. DoNotTransfer is used because the
			// reference belongs to the JNI caller and is valid only for the duration of this call.
			Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Create, so a C# override is what runs. Its result is turned into a
			// fresh local reference that Java then owns, and a null result becomes Java null.
			return JNIEnv.ToLocalJniHandle (__this.Create (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed side of create(int). It forwards p0 to Java and wraps the returned object as a
		/// Listener4SpeedModel. Because the method is virtual and registered with a handler,
		/// overriding it in a C# subclass also replaces create for callers on the Java side.
		/// </summary>
		[Register ("create", "(I)Lcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;", "GetCreate_IHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel Create (int p0)
		{
			// The id is the Java name followed by the JNI signature: (I) is the one int parameter
			// and the part after it is the return class. It has to match the Java method exactly,
			// or the lookup fails at call time.
			const string __id = "create.(I)Lcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;";
			// The argument block lives on the stack only for this call. Slot order must follow the
			// parameter order in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// When this object's type is exactly this class, the Java method is called virtually.
			// For a C# subclass it is called non-virtually on this class, so an override that
			// calls base.Create reaches Java's implementation instead of recursing into itself.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Adopts the returned local reference. If the Java object already has a peer, that
			// peer is returned; otherwise a new Listener4SpeedModel peer wraps it. A null Java
			// result gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for dispatchBlockEnd. It is filled and used the same way as cb_create_I.
		/// </summary>
		static Delegate cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate's parameter list mirrors the JNI signature: environment, receiver, the
		/// DownloadTask handle, the int, and the Listener4Model handle, with a bool result.
		/// </summary>
		static Delegate GetDispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_DispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// Runs when Java calls dispatchBlockEnd on an object whose managed peer is a C# subclass
		/// that registered this handler.
		/// </summary>
		static bool n_DispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each object argument is resolved to its managed peer while still borrowing the
			// caller's reference. A zero handle yields null, which is passed on unchanged.
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch sends the call to the most-derived C# override, and its bool goes
			// straight back to the Java caller.
			bool __ret = __this.DispatchBlockEnd (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed side of dispatchBlockEnd. It forwards the task, the int p1 and the model to Java
		/// and returns Java's boolean. Null object arguments are sent to Java as null; they are not
		/// rejected here.
		/// </summary>
		[Register ("dispatchBlockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public virtual unsafe bool DispatchBlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p2)
		{
			const string __id = "dispatchBlockEnd.(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null peer becomes a zero handle, which JNI reads as Java null. Otherwise the
			// peer's current Handle is passed as a borrowed reference, and ownership stays with
			// the peer.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// The call is virtual or non-virtual by the same rule described for Create, so a C#
			// override that calls base does not call itself again.
			bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Keeps p0 and p2 reachable until the Java call returns. Without this, the collector
			// could finalize a peer after its Handle was read and free the reference Java is still
			// using. The int p1 needs no such guard.
			GC.KeepAlive (p0);
			GC.KeepAlive (p2);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for dispatchFetchProgress. It is built lazily by the handler below.
		/// </summary>
		static Delegate cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		/// <summary>
		/// IJ in the member name matches the int and long in the JNI signature, so the delegate
		/// takes an int and then a long between the two object handles.
		/// </summary>
		static Delegate GetDispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, long, IntPtr, bool>) n_DispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// Java-to-C# entry for dispatchFetchProgress. p1 and p2 arrive by value and need no
		/// conversion.
		/// </summary>
		static bool n_DispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2, IntPtr native_p3)
		{
			Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The model handle is borrowed and wrapped as a Listener4Model peer, or null if Java
			// passed null.
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The C# override's bool is returned to Java as is.
			bool __ret = __this.DispatchFetchProgress (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed side of dispatchFetchProgress. The int p1 and the long p2 go by value, and the
		/// task and model go as borrowed handles.
		/// </summary>
		[Register ("dispatchFetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public virtual unsafe bool DispatchFetchProgress (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
		{
			// J in this signature marks a 64-bit Java long, which is why p2 is a C# long.
			const string __id = "dispatchFetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// p2 fills the long slot. Slot positions must stay in signature order: task, int,
			// long, model.
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// Only the two object arguments need to stay reachable during the call.
			GC.KeepAlive (p0);
			GC.KeepAlive (p3);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for dispatchInfoReady. The member name spells out the JNI signature so
		/// that overloads cannot collide.
		/// </summary>
		static Delegate cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		/// <summary>
		/// Z in the signature is a Java boolean, marshalled as a C# bool in the delegate between
		/// the BreakpointInfo handle and the model handle.
		/// </summary>
		static Delegate GetDispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr, bool>) n_DispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// Java-to-C# entry for dispatchInfoReady. It converts three object handles and passes p2
		/// straight through.
		/// </summary>
		static bool n_DispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The BreakpointInfo argument is wrapped while still borrowing the caller's reference.
			global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the most-derived DispatchInfoReady and returns its result to Java.
			bool __ret = __this.DispatchInfoReady (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed side of dispatchInfoReady. It sends three object arguments and the bool p2 to
		/// Java and returns Java's boolean.
		/// </summary>
		[Register ("dispatchInfoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public virtual unsafe bool DispatchInfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
		{
			// The id must list the parameters in order: DownloadTask, BreakpointInfo, boolean (Z),
			// Listener4Model, followed by the Z return.
			const string __id = "dispatchInfoReady.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The bool goes by value in the third slot, between the two object handles.
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// p0, p1 and p3 are kept alive until Java returns. The bool p2 needs no guard.
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			GC.KeepAlive (p3);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for dispatchTaskEnd. All four parameters are object references.
		/// </summary>
		static Delegate cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		/// <summary>
		/// Every argument is an object handle, so each delegate slot after the receiver is an
		/// IntPtr, followed by the bool result.
		/// </summary>
		static Delegate GetDispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// Java-to-C# entry for dispatchTaskEnd. It converts all four handles before calling the
		/// override.
		/// </summary>
		static bool n_DispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The exception argument becomes a Java.Lang.Exception peer, or null when Java passes
			// null.
			global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The override's bool is returned to Java unchanged.
			bool __ret = __this.DispatchTaskEnd (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed side of dispatchTaskEnd. It forwards the task, the EndCause, the exception and
		/// the model to Java and returns Java's boolean.
		/// </summary>
		[Register ("dispatchTaskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public virtual unsafe bool DispatchTaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model p3)
		{
			const string __id = "dispatchTaskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The cast is to Java.Lang.Throwable, not Java.Lang.Object, because in this binding
			// Java.Lang.Exception derives from Throwable, which is where its Handle comes from.
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			GC.KeepAlive (p0);
			GC.KeepAlive (p1);
			// All four object arguments stay reachable until the Java call has finished.
			GC.KeepAlive (p2);
			GC.KeepAlive (p3);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setCallback. It is an Action because the Java method returns void.
		/// </summary>
		static Delegate cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes the environment, the receiver and the callback handle, and returns
		/// nothing.
		/// </summary>
		static Delegate GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_Handler ()
		{
			if (cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_ == null)
				cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_);
			return cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_;
		}

		/// <summary>
		/// Runs when Java calls setCallback on a C# subclass that overrides SetCallback.
		/// </summary>
		static void n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback handle resolves to the managed object that already represents that Java
			// object, if there is one. Otherwise it is wrapped in an
			// IListener4SpeedCallbackInvoker, the type named in the interface's Register
			// attribute.
			global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed side of setCallback. It hands the callback's Java handle to the Java object.
		/// Passing null sends Java null.
		/// </summary>
		[Register ("setCallback", "(Lcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback;)V", "GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_Handler")]
		public virtual unsafe void SetCallback (global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback p0)
		{
			const string __id = "setCallback.(Lcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A C# class that implements IListener4SpeedCallback has a Java peer, so it has a
			// handle. That handle is how Java later reaches the C# methods through the n_ handlers
			// registered for the interface.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Uses the same virtual or non-virtual rule as the other methods, so a C# override
			// calling base reaches Java's setCallback.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the callback peer alive until Java has received its reference.
			GC.KeepAlive (p0);
		}

		/// <summary>
		/// Wraps a Java object that implements the callback interface but has no C# peer. The
		/// interface's Register attribute names this type, so GetObject builds one on demand, and
		/// its methods call the Java object's own implementation through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback", DoNotGenerateAcw=true)]
		internal class IListener4SpeedCallbackInvoker : global::Java.Lang.Object, IListener4SpeedCallback {
			/// <summary>
			/// A separate member table, keyed by the interface's Java name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback", typeof (IListener4SpeedCallbackInvoker));

			/// <summary>
			/// Reference to the interface class itself. Only Validate uses it, for the instanceof
			/// check; the per-object class_ref below is a different reference.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Exposes the interface's table to the base peer machinery.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Here the threshold is the wrapped object's concrete class, not the interface, so it
			/// comes from the instance field.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed type registered with the interface's table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the runtime class of the wrapped object. It is set in the
			/// constructor, freed in Dispose, and every method ID in this invoker is looked up
			/// against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed view of a Java handle as IListener4SpeedCallback. transfer
			/// decides whether the handle is adopted or borrowed, and an existing peer is reused if
			/// there is one.
			/// </summary>
			public static IListener4SpeedCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener4SpeedCallback> (handle, transfer);
			}

			/// <summary>
			/// Called inside the base(...) argument list, so it runs before the base constructor. A
			/// handle of the wrong type therefore throws before any peer is bound to it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The error message names the object's actual Java class and the interface it
				// failed to match.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.Listener4SpeedAssistExtend.Listener4SpeedCallback"));
				// A valid handle is returned unchanged, for the base constructor to use.
				return handle;
			}

			/// <summary>
			/// Releases the class reference this invoker owns, then lets the base class release the
			/// wrapped object's handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// Deleting only while non-zero, and then zeroing the field, means repeated Dispose
				// calls free the global reference once.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// The base releases or drops the object handle according to the ownership it took
				// in the constructor.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Adopts or borrows the handle as transfer says, once Validate has accepted it.
			/// </summary>
			public IListener4SpeedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference to the object's concrete class. A local
				// reference is valid only in the current native frame, and the invoker is used on
				// later calls.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promotes the class reference to a global one that lives until Dispose.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// Once the global copy exists, the local reference is not needed. Freeing it keeps
				// entries from piling up in the JNI local reference table.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The interface's Register attributes point to these static handlers. They serve the
			/// opposite direction to the instance methods, letting Java call into a C# class that
			/// implements IListener4SpeedCallback.
			/// </summary>
			static Delegate cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the blockEnd delegate on first use: environment, receiver, task handle, int,
			/// BlockInfo handle, SpeedCalculator handle, with no result.
			/// </summary>
			static Delegate GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_Handler ()
			{
				if (cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ == null)
					cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_);
				return cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
			}

			/// <summary>
			/// Resolves the Java receiver to the managed implementer, converts each object handle
			/// to its peer, and calls BlockEnd. There is nothing to return to Java.
			/// </summary>
			static void n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
			{
				// The receiver is looked up as the interface type, so any managed implementer
				// works, not only this invoker.
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo> (native_p2, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.SpeedCalculator p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (native_p3, JniHandleOwnership.DoNotTransfer);
				__this.BlockEnd (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the blockEnd method ID, zero until the first call. It is not
			/// static because class_ref differs from one wrapped object to another, and the ID is
			/// obtained from that class.
			/// </summary>
			IntPtr id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
			/// <summary>
			/// Calls the wrapped Java object's blockEnd with the four arguments. Null objects are
			/// sent as Java null.
			/// </summary>
			public unsafe void BlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2, global::Com.Fennenor.Okdownload.SpeedCalculator p3)
			{
				// Looked up on first use. GetMethodID searches the concrete class and its
				// superclasses, so an implementation inherited from a superclass is found too.
				if (id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ == IntPtr.Zero)
					id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ = JNIEnv.GetMethodID (class_ref, "blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;Lcom/fennenor/okdownload/SpeedCalculator;)V");
				// Uses a JValue array with JNIEnv instead of _members, because the target class is
				// this particular object's class rather than one fixed class.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// A virtual JNI call on the wrapped handle, so the Java object's own override of
				// blockEnd runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_, __args);
			}

			/// <summary>
			/// Delegate cache for the Java-to-C# infoReady path.
			/// </summary>
			static Delegate cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
#pragma warning disable 0169
			/// <summary>
			/// The delegate carries the bool between the BreakpointInfo handle and the model
			/// handle, matching the Z in the signature.
			/// </summary>
			static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_Handler ()
			{
				if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ == null)
					cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_);
				return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
			}

			/// <summary>
			/// Java-to-C# entry for infoReady on a C# implementer of the callback interface.
			/// </summary>
			static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
				// Unlike the dispatch methods, the model here is wrapped as Listener4SpeedModel,
				// the type in this signature.
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel> (native_p3, JniHandleOwnership.DoNotTransfer);
				__this.InfoReady (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the infoReady method ID, filled on first call.
			/// </summary>
			IntPtr id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
			/// <summary>
			/// Calls the wrapped Java object's infoReady. The bool p2 is sent by value.
			/// </summary>
			public unsafe void InfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel p3)
			{
				// The lookup uses the exact JNI signature, so it finds only the four-argument
				// infoReady that takes a Listener4SpeedModel.
				if (id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ == IntPtr.Zero)
					id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ = JNIEnv.GetMethodID (class_ref, "infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;)V");
				// Four slots in signature order: task, BreakpointInfo, bool, model.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// Void virtual call on the wrapped object. Java's result is discarded because the
				// method returns nothing.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_, __args);
			}

			/// <summary>
			/// Delegate cache for the Java-to-C# progress path.
			/// </summary>
			static Delegate cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
			/// <summary>
			/// J in the name is the long p1 between the task handle and the SpeedCalculator handle.
			/// </summary>
			static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_Handler ()
			{
				if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ == null)
					cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_);
				return cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
			}

			/// <summary>
			/// Java-to-C# entry for progress. The long arrives by value.
			/// </summary>
			static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.SpeedCalculator p2 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (native_p2, JniHandleOwnership.DoNotTransfer);
				// Hands the converted arguments to the managed implementer's Progress.
				__this.Progress (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the progress method ID.
			/// </summary>
			IntPtr id_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
			/// <summary>
			/// Calls the wrapped Java object's progress with the task, the long p1 and the
			/// SpeedCalculator.
			/// </summary>
			public unsafe void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1, global::Com.Fennenor.Okdownload.SpeedCalculator p2)
			{
				// Looked up against this object's class on the first call only.
				if (id_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ == IntPtr.Zero)
					id_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ = JNIEnv.GetMethodID (class_ref, "progress", "(Lcom/fennenor/okdownload/DownloadTask;JLcom/fennenor/okdownload/SpeedCalculator;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// p1 fills a 64-bit slot, matching the J in the signature.
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Virtual call, so the Java object's implementation of progress runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_, __args);
			}

			/// <summary>
			/// Delegate cache for the Java-to-C# progressBlock path.
			/// </summary>
			static Delegate cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
			/// <summary>
			/// IJ in the name is the int and then the long, in that order, between the two object
			/// handles.
			/// </summary>
			static Delegate GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_Handler ()
			{
				if (cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ == null)
					cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long, IntPtr>) n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_);
				return cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
			}

			/// <summary>
			/// Java-to-C# entry for progressBlock. p1 and p2 come through by value.
			/// </summary>
			static void n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, long p2, IntPtr native_p3)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.SpeedCalculator p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (native_p3, JniHandleOwnership.DoNotTransfer);
				// Calls the managed implementer's ProgressBlock with the peers and the two
				// numbers.
				__this.ProgressBlock (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the progressBlock method ID.
			/// </summary>
			IntPtr id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
			/// <summary>
			/// Calls the wrapped Java object's progressBlock. The int and the long keep their
			/// signature positions.
			/// </summary>
			public unsafe void ProgressBlock (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2, global::Com.Fennenor.Okdownload.SpeedCalculator p3)
			{
				// A different signature from progress (an extra int), so it needs its own lookup
				// and its own cached ID.
				if (id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ == IntPtr.Zero)
					id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ = JNIEnv.GetMethodID (class_ref, "progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/SpeedCalculator;)V");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// Virtual void call on the wrapped object's handle.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_, __args);
			}

			/// <summary>
			/// Delegate cache for the Java-to-C# taskEnd path.
			/// </summary>
			static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
			/// <summary>
			/// Every argument is an object handle, so the delegate is six IntPtrs and returns
			/// nothing.
			/// </summary>
			static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_Handler ()
			{
				if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ == null)
					cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_);
				return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;
			}

			/// <summary>
			/// Java-to-C# entry for taskEnd. It converts the task, the EndCause, the exception and
			/// the SpeedCalculator.
			/// </summary>
			static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask p0 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_p1, JniHandleOwnership.DoNotTransfer);
				// A null exception handle becomes a null Java.Lang.Exception.
				global::Java.Lang.Exception p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p2, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.SpeedCalculator p3 = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (native_p3, JniHandleOwnership.DoNotTransfer);
				// Calls the managed implementer's TaskEnd.
				__this.TaskEnd (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the taskEnd method ID.
			/// </summary>
			IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;
			/// <summary>
			/// Calls the wrapped Java object's taskEnd with the four object arguments.
			/// </summary>
			public unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.SpeedCalculator p3)
			{
				// Looked up once per invoker, against the concrete class.
				if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ == IntPtr.Zero)
					id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/SpeedCalculator;)V");
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Cast to Throwable, because Java.Lang.Exception gets its Handle through
				// Java.Lang.Throwable, not Java.Lang.Object.
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p2).Handle);
				__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// Virtual void call, so the wrapped object's own taskEnd runs.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_, __args);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedModel']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel", DoNotGenerateAcw=true)]
		public class Listener4SpeedModel : global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist.Listener4Model {
			/// <summary>
			/// Member table for the nested model class, keyed by its Java name, which uses $ to
			/// mark the nesting.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel", typeof (Listener4SpeedModel));

			/// <summary>
			/// Hides Listener4Model's class_ref, so lookups through this type resolve against the
			/// nested Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base machinery at this nested class's table instead of the parent
			/// model's.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class and type for the model, built from this class's table.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java model object. Used when Java hands back a model that has no
			/// peer yet.
			/// </summary>
			protected Listener4SpeedModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedModel']/constructor[@name='Listener4SpeedAssistExtend.Listener4SpeedModel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register (".ctor", "(I)V", "")]
			public unsafe Listener4SpeedModel (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Signature of the Java constructor that takes one int and returns void.
				const string __id = "(I)V";

				// Skips creation if a Java object is already bound, as in the outer class's
				// constructor.
				if (Handle != IntPtr.Zero)
					return;

				// p0 is passed to both Start and Finish, because for a C# subclass the Java
				// constructor is invoked in FinishCreateInstance and needs the argument there.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Adopts the new object's local reference, before Finish runs, so callbacks from
				// the Java constructor find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Delegate cache for the Java-to-C# getTaskSpeed path.
			/// </summary>
			static Delegate cb_getTaskSpeed;
#pragma warning disable 0169
			/// <summary>
			/// Registered through the Register attribute on the TaskSpeed getter, which names this
			/// handler.
			/// </summary>
			static Delegate GetGetTaskSpeedHandler ()
			{
				if (cb_getTaskSpeed == null)
					cb_getTaskSpeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTaskSpeed);
				return cb_getTaskSpeed;
			}

			/// <summary>
			/// Runs when Java calls getTaskSpeed on a C# subclass of the model. It reads the
			/// TaskSpeed property, so a C# property override answers Java.
			/// </summary>
			static IntPtr n_GetTaskSpeed (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a fresh local reference to the SpeedCalculator for Java to own, or a
				// zero handle when the property is null.
				return JNIEnv.ToLocalJniHandle (__this.TaskSpeed);
			}
#pragma warning restore 0169

			/// <summary>
			/// Property over getTaskSpeed. Each read crosses JNI and returns the SpeedCalculator
			/// that Java's method produces, wrapped in a peer.
			/// </summary>
			public virtual unsafe global::Com.Fennenor.Okdownload.SpeedCalculator TaskSpeed {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedModel']/method[@name='getTaskSpeed' and count(parameter)=0]"
				[Register ("getTaskSpeed", "()Lcom/fennenor/okdownload/SpeedCalculator;", "GetGetTaskSpeedHandler")]
				get {
					// No parameters; the signature's return part is the SpeedCalculator class.
					const string __id = "getTaskSpeed.()Lcom/fennenor/okdownload/SpeedCalculator;";
					// Passes null for the argument block because the method takes no arguments. It
					// is virtual or non-virtual by the same rule as the other calls.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Adopts the returned local reference. An existing peer is reused, and a null
					// result gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate cache for the Java-to-C# getBlockSpeed path.
			/// </summary>
			static Delegate cb_getBlockSpeed_I;
#pragma warning disable 0169
			/// <summary>
			/// The delegate takes the environment, the receiver and the int, and returns an object
			/// handle.
			/// </summary>
			static Delegate GetGetBlockSpeed_IHandler ()
			{
				if (cb_getBlockSpeed_I == null)
					cb_getBlockSpeed_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetBlockSpeed_I);
				return cb_getBlockSpeed_I;
			}

			/// <summary>
			/// Runs when Java calls getBlockSpeed on a C# subclass. p0 is passed to the override
			/// unchanged.
			/// </summary>
			static IntPtr n_GetBlockSpeed_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's SpeedCalculator goes back to Java as a new local reference, or as
				// Java null.
				return JNIEnv.ToLocalJniHandle (__this.GetBlockSpeed (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedModel']/method[@name='getBlockSpeed' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getBlockSpeed", "(I)Lcom/fennenor/okdownload/SpeedCalculator;", "GetGetBlockSpeed_IHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.SpeedCalculator GetBlockSpeed (int p0)
			{
				// One int parameter; the return part of the signature is the SpeedCalculator
				// class.
				const string __id = "getBlockSpeed.(I)Lcom/fennenor/okdownload/SpeedCalculator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int p0 is passed by value. Its valid range is whatever the Java method
				// accepts; it is not checked here.
				__args [0] = new JniArgumentValue (p0);
				// Calls Java's getBlockSpeed. For a C# subclass the call is non-virtual, so
				// base.GetBlockSpeed does not recurse.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps and adopts the returned reference. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.SpeedCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']"
		[Register ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback", "", "Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker")]
		public interface IListener4SpeedCallback : IJavaObject, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='blockEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BlockInfo'] and parameter[4][@type='com.fennenor.okdownload.SpeedCalculator']]"
			[Register ("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, Com.Fennenor.Okdownload")]
			void BlockEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo p2, global::Com.Fennenor.Okdownload.SpeedCalculator p3);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='infoReady' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='boolean'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener4SpeedAssistExtend.Listener4SpeedModel']]"
			[Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, Com.Fennenor.Okdownload")]
			void InfoReady (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo p1, bool p2, global::Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel p3);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='progress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long'] and parameter[3][@type='com.fennenor.okdownload.SpeedCalculator']]"
			[Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, Com.Fennenor.Okdownload")]
			void Progress (global::Com.Fennenor.Okdownload.DownloadTask p0, long p1, global::Com.Fennenor.Okdownload.SpeedCalculator p2);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='progressBlock' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long'] and parameter[4][@type='com.fennenor.okdownload.SpeedCalculator']]"
			[Register ("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, Com.Fennenor.Okdownload")]
			void ProgressBlock (global::Com.Fennenor.Okdownload.DownloadTask p0, int p1, long p2, global::Com.Fennenor.Okdownload.SpeedCalculator p3);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='taskEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception'] and parameter[4][@type='com.fennenor.okdownload.SpeedCalculator']]"
			[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_Handler:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, Com.Fennenor.Okdownload")]
			void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask p0, global::Com.Fennenor.Okdownload.Core.Cause.EndCause p1, global::Java.Lang.Exception p2, global::Com.Fennenor.Okdownload.SpeedCalculator p3);

		}
	}
}
