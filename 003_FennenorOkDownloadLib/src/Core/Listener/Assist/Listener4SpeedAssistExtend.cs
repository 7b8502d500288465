/*
 * Makes a Java download-listener helper class, Listener4SpeedAssistExtend, usable from C# through
 * JNI, together with its nested speed model class and a speed-callback interface. C# calls into
 * Java go through each type's static _members table, which finds a Java method by a
 * name-plus-signature key and invokes it on the object's Handle. Java calls into C# arrive at the
 * static n_ methods, whose delegates are built on demand by the Get...Handler methods named in
 * each Register attribute. Object arguments are passed as a Java null reference when null, and
 * object results from Java are adopted with TransferLocalRef. IListener4SpeedCallbackInvoker lets
 * any Java object implementing the callback interface be used as IListener4SpeedCallback, and the
 * outer class also satisfies IModelCreator by forwarding to its typed Create.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Listener.Assist {
	/// <java-name>
	/// com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend
	/// </java-name>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend", DoNotGenerateAcw=true)]
	public class Listener4SpeedAssistExtend : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.IAssistExtend, global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IModelCreator {

		/// <java-name>
		/// com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel
		/// </java-name>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel", DoNotGenerateAcw=true)]
		public class Listener4SpeedModel : global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model {

			/// <summary>
			/// Wraps a Java Listener4SpeedModel that already exists, for example when GetObject
			/// meets one coming from Java; transfer says whether this wrapper takes over the given
			/// reference and releases it later, or leaves it to the caller.
			/// </summary>
			protected Listener4SpeedModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedModel']/constructor[@name='Listener4SpeedAssistExtend.Listener4SpeedModel' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register (".ctor", "(I)V", "")]
			public unsafe Listener4SpeedModel (int id)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// When Java itself is constructing an instance of a managed subclass, the handle
				// is already attached by the time this body runs, and returning here stops a
				// second Java object from being created for the same managed object.
				if (Handle != IntPtr.Zero)
					return;

				// One JNI argument slot for the int id, allocated on the stack; both creation
				// steps below read it before the constructor returns, so its short lifetime is
				// enough.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (id);
				// Creation is split into two steps. GetType() is passed rather than the binding
				// type, so a managed subclass gets a Java object of its own Java type instead of a
				// bare Listener4SpeedModel.
				var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
				// The handle has to be bound to this managed object before FinishCreateInstance
				// runs, so the peer is already registered if the Java constructor calls back into
				// overridden members. TransferLocalRef makes this wrapper own the local reference
				// it received.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction using the same signature and the same argument block; if
				// it is left out, a subclass instance can end up with its Java constructor never
				// run.
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			}

			/// <summary>
			/// Holds the delegate that Java's getTaskSpeed reaches on a managed subclass. Being
			/// static keeps the delegate reachable, so the garbage collector cannot reclaim it
			/// while native code may still call through it.
			/// </summary>
			static Delegate cb_getTaskSpeed;
#pragma warning disable 0169
			/// <summary>
			/// The runtime finds this method through the name in TaskSpeed's Register attribute
			/// when it wires native methods for a managed subclass. The delegate is created on the
			/// first request and the same instance is returned afterwards.
			/// </summary>
			static Delegate GetGetTaskSpeedHandler ()
			{
				if (cb_getTaskSpeed == null)
					cb_getTaskSpeed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTaskSpeed);
				return cb_getTaskSpeed;
			}

			/// <summary>
			/// Java-to-C# entry for getTaskSpeed: jnienv is the JNI environment pointer and
			/// native__this is the Java object the call was made on.
			/// </summary>
			static IntPtr n_GetTaskSpeed (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer, because native__this belongs to the calling Java frame and must
				// not be released here; GetObject finds or creates the managed object for it.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The virtual TaskSpeed getter runs any managed override, and ToLocalJniHandle
				// turns the managed result into a new local reference that Java receives as the
				// return value.
				return JNIEnv.ToLocalJniHandle (__this.TaskSpeed);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedModel']/method[@name='getTaskSpeed' and count(parameter)=0]"
			public virtual unsafe global::Fennenor.OkDownloadLib.SpeedCalculator TaskSpeed {
				// The third argument, GetGetTaskSpeedHandler, is what links Java's getTaskSpeed
				// back to n_GetTaskSpeed above.
				[Register ("getTaskSpeed", "()Lcom/fennenor/okdownload/SpeedCalculator;", "GetGetTaskSpeedHandler")]
				get {
					// Lookup key for _members: the Java method name, a dot, then its JNI
					// signature, here no parameters and a SpeedCalculator result.
					const string __id = "getTaskSpeed.()Lcom/fennenor/okdownload/SpeedCalculator;";

					// null means the call takes no arguments. For this exact type the call is
					// virtual. For a managed subclass it runs this class's Java method
					// non-virtually, so an override that calls base.TaskSpeed reaches Java instead
					// of calling itself again.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The local reference returned by Java now belongs to the wrapper that
					// GetObject returns or reuses, so the caller must not delete it.
					return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.SpeedCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cached delegate for getBlockSpeed(int) calls that arrive from Java; it is static for
			/// the same reachability reason as cb_getTaskSpeed.
			/// </summary>
			static Delegate cb_getBlockSpeed_I;
#pragma warning disable 0169
			/// <summary>
			/// The Func type lists the JNI environment, the receiver, the int block index and the
			/// returned reference, in the order JNI passes them.
			/// </summary>
			static Delegate GetGetBlockSpeed_IHandler ()
			{
				if (cb_getBlockSpeed_I == null)
					cb_getBlockSpeed_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetBlockSpeed_I);
				return cb_getBlockSpeed_I;
			}

			/// <summary>
			/// blockIndex arrives as a plain Java int and is passed on unchanged, so index 2 from
			/// Java is index 2 in the managed override.
			/// </summary>
			static IntPtr n_GetBlockSpeed_I (IntPtr jnienv, IntPtr native__this, int blockIndex)
			{
				// Finds the managed receiver without taking ownership of the JNI reference.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed result goes back to Java as a new local reference, just as in
				// n_GetTaskSpeed.
				return JNIEnv.ToLocalJniHandle (__this.GetBlockSpeed (blockIndex));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedModel']/method[@name='getBlockSpeed' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("getBlockSpeed", "(I)Lcom/fennenor/okdownload/SpeedCalculator;", "GetGetBlockSpeed_IHandler")]
			public virtual unsafe global::Fennenor.OkDownloadLib.SpeedCalculator GetBlockSpeed (int blockIndex)
			{
				// The signature takes one int (I) and returns a SpeedCalculator object, so the
				// call uses the object-returning invoke helper.
				const string __id = "getBlockSpeed.(I)Lcom/fennenor/okdownload/SpeedCalculator;";

				var __args = stackalloc JniArgumentValue [1];
				// GetBlockSpeed(3) puts 3 into the only slot as a JNI int.
				__args [0] = new JniArgumentValue (blockIndex);
				// Uses the same dispatch rule as TaskSpeed: virtual for this exact type,
				// non-virtual into Java for a managed subclass.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper adopts the returned local reference, so repeated calls do not pile
				// up references in the JNI local table.
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.SpeedCalculator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Handle of the Java class Listener4SpeedModel, resolved through _members; new hides
			/// the class_ref of the base model type.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hands the base-class helpers this type's member table, so calls on a
			/// Listener4SpeedModel are resolved against its own Java class rather than the base
			/// class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java.Lang.Object compares an instance's runtime type with ThresholdType, and when
			/// they differ it treats ThresholdClass as the class whose method is called
			/// non-virtually.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type registered in _members, namely Listener4SpeedModel itself.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Member table for the nested Java class, whose JNI name joins outer and inner class
			/// with $. Because it is static and readonly, it is built once and shared by every
			/// instance and every static handler of this type.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel", typeof (global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel));
		}


		/// <java-name>
		/// com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback
		/// </java-name>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback", "", "Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker")]
		public interface IListener4SpeedCallback : global::Android.Runtime.IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='blockEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BlockInfo'] and parameter[4][@type='com.fennenor.okdownload.SpeedCalculator']]"
			[global::Android.Runtime.Register ("blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, OkDownload")]
			void BlockEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo info, global::Fennenor.OkDownloadLib.SpeedCalculator blockSpeed);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='infoReady' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='boolean'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener4SpeedAssistExtend.Listener4SpeedModel']]"
			[global::Android.Runtime.Register ("infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;)V", "GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, OkDownload")]
			void InfoReady (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel model);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='progress' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='long'] and parameter[3][@type='com.fennenor.okdownload.SpeedCalculator']]"
			[global::Android.Runtime.Register ("progress", "(Lcom/fennenor/okdownload/DownloadTask;JLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, OkDownload")]
			void Progress (global::Fennenor.OkDownloadLib.DownloadTask task, long currentOffset, global::Fennenor.OkDownloadLib.SpeedCalculator taskSpeed);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='progressBlock' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long'] and parameter[4][@type='com.fennenor.okdownload.SpeedCalculator']]"
			[global::Android.Runtime.Register ("progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/SpeedCalculator;)V", "GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, OkDownload")]
			void ProgressBlock (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long currentBlockOffset, global::Fennenor.OkDownloadLib.SpeedCalculator blockSpeed);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend.Listener4SpeedCallback']/method[@name='taskEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception'] and parameter[4][@type='com.fennenor.okdownload.SpeedCalculator']]"
			[global::Android.Runtime.Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/SpeedCalculator;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_Handler:Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend/IListener4SpeedCallbackInvoker, OkDownload")]
			void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Fennenor.OkDownloadLib.SpeedCalculator taskSpeed);
		}

		/// <summary>
		/// Registers the invoker under the callback interface's Java name. DoNotGenerateAcw means
		/// no Java class is produced for it, since it only wraps Java objects that already
		/// implement the interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback", DoNotGenerateAcw=true)]
		internal class IListener4SpeedCallbackInvoker : global::Java.Lang.Object, IListener4SpeedCallback {

			/// <summary>
			/// Handle of the Java interface class; only Validate uses it, to check that a handle
			/// really implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives the base-class helpers the interface's member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the other types in this file, the threshold class here is per instance: the
			/// concrete Java class of the wrapped object, captured in the constructor.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed peer type recorded in _members, which is IListener4SpeedCallbackInvoker.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's own class. The constructor creates it and
			/// Dispose releases it and sets it to zero. Every method ID below is looked up against
			/// this class rather than the interface.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Turns a JNI handle into IListener4SpeedCallback, reusing an existing managed object
			/// for the handle when there is one; transfer decides whether the handle is adopted.
			/// </summary>
			public static global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so the check happens before the handle
			/// is wrapped. A handle whose object does not implement the Java interface causes an
			/// InvalidCastException that names the object's actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.fennenor.okdownload.core.listener.assist.Listener4SpeedAssistExtend.Listener4SpeedCallback"));
				// A handle that passes the check is returned unchanged for the base constructor.
				return handle;
			}

			/// <summary>
			/// Releases the per-instance class reference before the base disposal handles the
			/// object itself; setting the field back to zero makes a second Dispose skip the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first, then the base constructor takes the handle according to
			/// transfer, and only after that is Handle available for the class lookup.
			/// </summary>
			public IListener4SpeedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference to the concrete class of the wrapped
				// object.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// A global reference is needed because a local one stops being valid when this JNI
				// frame ends, while the method-ID lookups happen later, on the first call of each
				// method.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// Once the global reference exists the local one is no longer needed; deleting it
				// keeps the JNI local reference table from filling up.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate through which Java's blockEnd reaches a managed implementation of
			/// IListener4SpeedCallback.
			/// </summary>
			static Delegate cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
			/// <summary>
			/// The interface's Register attribute names this method together with the invoker type.
			/// The Action type matches blockEnd's env, receiver, task, int index, block info and
			/// speed parameters, with no result.
			/// </summary>
			static Delegate GetBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_Handler ()
			{
				if (cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ == null)
					cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_);
				return cb_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
			}

			/// <summary>
			/// Java-to-C# path for blockEnd: each object reference is wrapped without taking
			/// ownership, the int index is passed as it is, and the call goes to whatever managed
			/// object implements the interface for native__this.
			/// </summary>
			static void n_BlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_info, IntPtr native_blockSpeed)
			{
				// The receiver is resolved through the interface type, so any managed
				// implementation of IListener4SpeedCallback is found, not only this invoker.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null reference from Java comes through as a null managed argument, because
				// GetObject returns null for a zero handle.
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo> (native_info, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.SpeedCalculator blockSpeed = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.SpeedCalculator> (native_blockSpeed, JniHandleOwnership.DoNotTransfer);
				// Forwards to the managed implementation with the arguments in the same order Java
				// passed them.
				__this.BlockEnd (task, blockIndex, info, blockSpeed);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for blockEnd. It is cached per invoker instance, not statically, because
			/// it is looked up on that instance's own class_ref; zero means it has not been looked
			/// up yet.
			/// </summary>
			IntPtr id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_;
			/// <summary>
			/// C#-to-Java path: calls blockEnd on the wrapped Java object.
			/// </summary>
			public unsafe void BlockEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfo info, global::Fennenor.OkDownloadLib.SpeedCalculator blockSpeed)
			{
				// The first call looks the ID up and stores it, and later calls reuse it, so the
				// name and signature string must stay in step with the argument slots below.
				if (id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ == IntPtr.Zero)
					id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_ = JNIEnv.GetMethodID (class_ref, "blockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/breakpoint/BlockInfo;Lcom/fennenor/okdownload/SpeedCalculator;)V");
				// Four JValue slots, one for each blockEnd parameter, in signature order.
				JValue* __args = stackalloc JValue [4];
				// A null task is passed as a Java null (IntPtr.Zero); otherwise its existing
				// handle is passed, and no new reference is created for the call.
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JValue (blockIndex);
				__args [2] = new JValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				__args [3] = new JValue (blockSpeed == null ? IntPtr.Zero : ((global::Java.Lang.Object) blockSpeed).Handle);
				// Calls the method on Handle, the wrapped Java object; a void signature means
				// nothing comes back to adopt or release.
				JNIEnv.CallVoidMethod (Handle, id_blockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_breakpoint_BlockInfo_Lcom_fennenor_okdownload_SpeedCalculator_, __args);
			}

			/// <summary>
			/// Cached delegate for infoReady calls from Java to a managed callback implementation.
			/// </summary>
			static Delegate cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
#pragma warning disable 0169
			/// <summary>
			/// The Action type includes a bool in fourth position, matching the Z (boolean) in
			/// infoReady's signature.
			/// </summary>
			static Delegate GetInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_Handler ()
			{
				if (cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ == null)
					cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_);
				return cb_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
			}

			/// <summary>
			/// The boolean fromBreakpoint arrives already converted to bool, while task, info and
			/// model arrive as raw references that still need wrapping.
			/// </summary>
			static void n_InfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, bool fromBreakpoint, IntPtr native_model)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
				// The model is wrapped as the speed-specific Listener4SpeedModel, because
				// infoReady's signature declares that nested type and not the base model.
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel> (native_model, JniHandleOwnership.DoNotTransfer);
				// Forwards to the managed implementation with the task, info, flag and model in
				// signature order.
				__this.InfoReady (task, info, fromBreakpoint, model);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for infoReady, looked up against class_ref when the
			/// first call is made.
			/// </summary>
			IntPtr id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_;
			/// <summary>
			/// C#-to-Java path for infoReady on the wrapped object.
			/// </summary>
			public unsafe void InfoReady (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel model)
			{
				if (id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ == IntPtr.Zero)
					id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_ = JNIEnv.GetMethodID (class_ref, "infoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;)V");
				// Four slots: task, breakpoint info, the boolean flag and the model.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				// The flag is stored as a JNI boolean; true passed here is what the Java method
				// receives for its Z parameter.
				__args [2] = new JValue (fromBreakpoint);
				// A null model is sent as a Java null reference rather than causing an error on
				// the C# side.
				__args [3] = new JValue (model == null ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
				// The ID and the four slots must keep the parameter order of the signature string
				// used to look the ID up.
				JNIEnv.CallVoidMethod (Handle, id_infoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedModel_, __args);
			}

			/// <summary>
			/// Cached delegate for progress calls from Java, kept static so it remains reachable.
			/// </summary>
			static Delegate cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
			/// <summary>
			/// The Action type carries a long for the J (64-bit) offset, between the task reference
			/// and the speed reference.
			/// </summary>
			static Delegate GetProgress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_Handler ()
			{
				if (cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ == null)
					cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_);
				return cb_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
			}

			/// <summary>
			/// currentOffset arrives as a 64-bit value, so an offset such as 5368709120, beyond the
			/// int range, passes through without truncation.
			/// </summary>
			static void n_Progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, long currentOffset, IntPtr native_taskSpeed)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// The task speed object is wrapped without ownership, like the task before it.
				global::Fennenor.OkDownloadLib.SpeedCalculator taskSpeed = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.SpeedCalculator> (native_taskSpeed, JniHandleOwnership.DoNotTransfer);
				// Forwards to the managed Progress with the offset unchanged.
				__this.Progress (task, currentOffset, taskSpeed);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for progress.
			/// </summary>
			IntPtr id_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_;
			/// <summary>
			/// C#-to-Java path for progress on the wrapped object.
			/// </summary>
			public unsafe void Progress (global::Fennenor.OkDownloadLib.DownloadTask task, long currentOffset, global::Fennenor.OkDownloadLib.SpeedCalculator taskSpeed)
			{
				if (id_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ == IntPtr.Zero)
					id_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_ = JNIEnv.GetMethodID (class_ref, "progress", "(Lcom/fennenor/okdownload/DownloadTask;JLcom/fennenor/okdownload/SpeedCalculator;)V");
				// Three slots, because progress has three parameters: task, offset and speed.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// The long offset fills the J slot; for example 1048576 is passed as that same
				// 64-bit value.
				__args [1] = new JValue (currentOffset);
				__args [2] = new JValue (taskSpeed == null ? IntPtr.Zero : ((global::Java.Lang.Object) taskSpeed).Handle);
				// The call returns nothing, so there is no result reference to adopt.
				JNIEnv.CallVoidMethod (Handle, id_progress_Lcom_fennenor_okdownload_DownloadTask_JLcom_fennenor_okdownload_SpeedCalculator_, __args);
			}

			/// <summary>
			/// Cached delegate for progressBlock calls from Java.
			/// </summary>
			static Delegate cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
			/// <summary>
			/// Parameter order in the Action type is env, receiver, task, int block index, long
			/// block offset, then the speed reference, following the IJ order in the signature.
			/// </summary>
			static Delegate GetProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_Handler ()
			{
				if (cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ == null)
					cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long, IntPtr>) n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_);
				return cb_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
			}

			/// <summary>
			/// Both primitive parameters arrive already converted; only the task and speed
			/// references need wrapping.
			/// </summary>
			static void n_ProgressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long currentBlockOffset, IntPtr native_blockSpeed)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.SpeedCalculator blockSpeed = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.SpeedCalculator> (native_blockSpeed, JniHandleOwnership.DoNotTransfer);
				// Forwards to the managed ProgressBlock, keeping the index and offset as Java sent
				// them.
				__this.ProgressBlock (task, blockIndex, currentBlockOffset, blockSpeed);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for progressBlock.
			/// </summary>
			IntPtr id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_;
			/// <summary>
			/// C#-to-Java path for progressBlock on the wrapped object.
			/// </summary>
			public unsafe void ProgressBlock (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long currentBlockOffset, global::Fennenor.OkDownloadLib.SpeedCalculator blockSpeed)
			{
				if (id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ == IntPtr.Zero)
					id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_ = JNIEnv.GetMethodID (class_ref, "progressBlock", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/SpeedCalculator;)V");
				// Four slots, for task, index, offset and speed.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// For block 1 at offset 65536, slot 1 holds the int 1 and slot 2 the long 65536;
				// swapping them would not match the IJ order of the signature.
				__args [1] = new JValue (blockIndex);
				__args [2] = new JValue (currentBlockOffset);
				__args [3] = new JValue (blockSpeed == null ? IntPtr.Zero : ((global::Java.Lang.Object) blockSpeed).Handle);
				// Calls the method on the wrapped object with the cached ID.
				JNIEnv.CallVoidMethod (Handle, id_progressBlock_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_SpeedCalculator_, __args);
			}

			/// <summary>
			/// Cached delegate for taskEnd calls from Java.
			/// </summary>
			static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;
#pragma warning disable 0169
			/// <summary>
			/// All four parameters of taskEnd are references, so the Action type is only IntPtr
			/// values after env and receiver.
			/// </summary>
			static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_Handler ()
			{
				if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ == null)
					cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_);
				return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;
			}

			/// <summary>
			/// native_realCause may be a Java null reference, and it is then wrapped as a null
			/// Exception.
			/// </summary>
			static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, IntPtr native_taskSpeed)
			{
				global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				// The end cause is wrapped as an EndCause object, the type declared in the
				// signature.
				global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
				// realCause is wrapped as Java.Lang.Exception, the type in the signature, whatever
				// Java exception subclass it really is.
				global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
				global::Fennenor.OkDownloadLib.SpeedCalculator taskSpeed = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.SpeedCalculator> (native_taskSpeed, JniHandleOwnership.DoNotTransfer);
				// Forwards the task, cause, exception and speed to the managed TaskEnd.
				__this.TaskEnd (task, cause, realCause, taskSpeed);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for taskEnd.
			/// </summary>
			IntPtr id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_;
			/// <summary>
			/// C#-to-Java path for taskEnd on the wrapped object.
			/// </summary>
			public unsafe void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Fennenor.OkDownloadLib.SpeedCalculator taskSpeed)
			{
				if (id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ == IntPtr.Zero)
					id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_ = JNIEnv.GetMethodID (class_ref, "taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/SpeedCalculator;)V");
				// Four reference slots, in the order of the taskEnd signature.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
				// The exception's handle is read through Throwable, the base of
				// Java.Lang.Exception; a null exception is passed as a Java null.
				__args [2] = new JValue (realCause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
				__args [3] = new JValue (taskSpeed == null ? IntPtr.Zero : ((global::Java.Lang.Object) taskSpeed).Handle);
				// Invokes the Java method on the wrapped object with the cached ID.
				JNIEnv.CallVoidMethod (Handle, id_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_SpeedCalculator_, __args);
			}

			/// <summary>
			/// A plain JniPeerMembers keyed by the interface's Java name, with the invoker as its
			/// managed type; java_class_ref and ThresholdType both read from it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback", typeof (IListener4SpeedCallbackInvoker));
		}

		/// <summary>
		/// Member table for the outer Java class, built once and shared by all instances and by the
		/// static n_ handlers.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend", typeof (global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend));

		/// <summary>
		/// Handle of the outer Java class; new hides the class_ref that Java.Lang.Object declares.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base-class helpers at the outer class's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The Java class used when a call has to run this class's implementation non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The managed type compared with an instance's runtime type to choose between virtual and
		/// non-virtual calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when an existing Java Listener4SpeedAssistExtend is wrapped, with transfer deciding
		/// ownership of javaReference.
		/// </summary>
		protected Listener4SpeedAssistExtend (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend']/constructor[@name='Listener4SpeedAssistExtend' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Listener4SpeedAssistExtend ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the model constructor, an instance already attached during Java-side
			// construction must not get a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// There are no constructor arguments, so null stands for the argument block, and
			// GetType() makes managed subclasses get their own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new reference to this object before construction is completed, taking
			// ownership of the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes Java construction with the same ()V signature.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls of create(int) on a managed subclass.
		/// </summary>
		static Delegate cb_create_I;
#pragma warning disable 0169
		/// <summary>
		/// The Func type ends in IntPtr because create returns an object reference to Java.
		/// </summary>
		static Delegate GetCreate_IHandler ()
		{
			if (cb_create_I == null)
				cb_create_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Create_I);
			return cb_create_I;
		}

		/// <summary>
		/// Java-to-C# entry for create: the managed Create, possibly an override, builds the model,
		/// and the result goes back to Java.
		/// </summary>
		static IntPtr n_Create_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned model becomes a new local reference for Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.Create (id));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend']/method[@name='create' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("create", "(I)Lcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;", "GetCreate_IHandler")]
		public virtual unsafe global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel Create (int id)
		{
			// The signature takes an int and returns the nested Listener4SpeedModel type.
			const string __id = "create.(I)Lcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel;";

			var __args = stackalloc JniArgumentValue [1];
			// For example Create(4) sends 4 as the single JNI int.
			__args [0] = new JniArgumentValue (id);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The Java result is wrapped as Listener4SpeedModel, and the wrapper takes over the
			// returned local reference.
			return global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.Listener4SpeedModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for dispatchBlockEnd calls from Java.
		/// </summary>
		static Delegate cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		/// <summary>
		/// The final bool in the Func type is the return value Java receives, matching the Z at the
		/// end of the signature.
		/// </summary>
		static Delegate GetDispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_DispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_dispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// The model parameter is wrapped as the base Listener4Model, because that is the type
		/// dispatchBlockEnd declares.
		/// </summary>
		static bool n_DispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, IntPtr native_model)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer);
			// The managed bool result is returned straight to Java, with no reference to create.
			return __this.DispatchBlockEnd (task, blockIndex, model);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend']/method[@name='dispatchBlockEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model']]"
		[Register ("dispatchBlockEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchBlockEnd_Lcom_fennenor_okdownload_DownloadTask_ILcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public virtual unsafe bool DispatchBlockEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model)
		{
			// Lookup key: task, int and base model parameters, with a Z (boolean) result.
			const string __id = "dispatchBlockEnd.(Lcom/fennenor/okdownload/DownloadTask;ILcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z";

			var __args = stackalloc JniArgumentValue [3];
			// A null task becomes a Java null reference; otherwise its handle is lent for the
			// call.
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			// The block index fills slot 1 as a JNI int.
			__args [1] = new JniArgumentValue (blockIndex);
			__args [2] = new JniArgumentValue ((model == null) ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
			// The boolean-returning helper is used, so the result is a plain bool and needs no
			// reference handling.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for dispatchFetchProgress calls from Java.
		/// </summary>
		static Delegate cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		/// <summary>
		/// The Func type includes a long for increaseBytes and ends with the bool result.
		/// </summary>
		static Delegate GetDispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, long, IntPtr, bool>) n_DispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_dispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// increaseBytes arrives as a 64-bit value, and the task and model references are wrapped
		/// without ownership.
		/// </summary>
		static bool n_DispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, int blockIndex, long increaseBytes, IntPtr native_model)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer);
			// The managed bool result goes back to Java directly.
			return __this.DispatchFetchProgress (task, blockIndex, increaseBytes, model);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend']/method[@name='dispatchFetchProgress' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='int'] and parameter[3][@type='long'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model']]"
		[Register ("dispatchFetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public virtual unsafe bool DispatchFetchProgress (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long increaseBytes, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model)
		{
			// Lookup key with IJ for the block index and byte count, and a Z result.
			const string __id = "dispatchFetchProgress.(Lcom/fennenor/okdownload/DownloadTask;IJLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z";

			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue (blockIndex);
			// For 8192 new bytes on block 0, slot 1 holds 0 and slot 2 holds the long 8192.
			__args [2] = new JniArgumentValue (increaseBytes);
			__args [3] = new JniArgumentValue ((model == null) ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
			// The boolean result comes back directly, with nothing to adopt or release.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for dispatchInfoReady calls from Java.
		/// </summary>
		static Delegate cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		/// <summary>
		/// The Func type has a bool parameter for fromBreakpoint and a bool result.
		/// </summary>
		static Delegate GetDispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr, bool>) n_DispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_dispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// The flag arrives as bool, and the three references are wrapped without taking ownership
		/// of them.
		/// </summary>
		static bool n_DispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_info, bool fromBreakpoint, IntPtr native_model)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed DispatchInfoReady and returns its bool to Java.
			return __this.DispatchInfoReady (task, info, fromBreakpoint, model);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend']/method[@name='dispatchInfoReady' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='boolean'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model']]"
		[Register ("dispatchInfoReady", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchInfoReady_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_ZLcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public virtual unsafe bool DispatchInfoReady (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, bool fromBreakpoint, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model)
		{
			// Lookup key with two references, a Z flag and the base model, returning Z.
			const string __id = "dispatchInfoReady.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;ZLcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z";

			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			// The flag is passed as a JNI boolean in slot 2, between info and model.
			__args [2] = new JniArgumentValue (fromBreakpoint);
			__args [3] = new JniArgumentValue ((model == null) ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
			// The boolean helper returns the Java result as bool.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for dispatchTaskEnd calls from Java.
		/// </summary>
		static Delegate cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
#pragma warning disable 0169
		/// <summary>
		/// Every parameter is a reference, so the Func type has only IntPtr inputs after env and
		/// receiver, plus the bool result.
		/// </summary>
		static Delegate GetDispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler ()
		{
			if (cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ == null)
				cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_);
			return cb_dispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_;
		}

		/// <summary>
		/// realCause can be a Java null and is then wrapped as a null Exception; the other
		/// references are wrapped the same way.
		/// </summary>
		static bool n_DispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause, IntPtr native_model)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.DownloadTask task = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model> (native_model, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned to Java as a boolean.
			return __this.DispatchTaskEnd (task, cause, realCause, model);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend']/method[@name='dispatchTaskEnd' and count(parameter)=4 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception'] and parameter[4][@type='com.fennenor.okdownload.core.listener.assist.Listener4Assist.Listener4Model']]"
		[Register ("dispatchTaskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z", "GetDispatchTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Lcom_fennenor_okdownload_core_listener_assist_Listener4Assist_Listener4Model_Handler")]
		public virtual unsafe bool DispatchTaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4Assist.Listener4Model model)
		{
			// Lookup key with EndCause, Exception and the base model after the task, returning Z.
			const string __id = "dispatchTaskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;Lcom/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model;)Z";

			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
			__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
			// The exception's handle is read through Throwable, and a null exception is sent as a
			// Java null.
			__args [2] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
			__args [3] = new JniArgumentValue ((model == null) ? IntPtr.Zero : ((global::Java.Lang.Object) model).Handle);
			// Invokes the Java method and returns its boolean result as it is.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for setCallback calls from Java.
		/// </summary>
		static Delegate cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_;
#pragma warning disable 0169
		/// <summary>
		/// The Action type has a single reference parameter after env and receiver, and no result.
		/// </summary>
		static Delegate GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_Handler ()
		{
			if (cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_ == null)
				cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_);
			return cb_setCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_;
		}

		/// <summary>
		/// Java-to-C# entry for setCallback on a managed subclass.
		/// </summary>
		static void n_SetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java object with no managed counterpart is wrapped through
			// IListener4SpeedCallbackInvoker, the type named in the interface's Register
			// attribute.
			global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback _callback = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// Forwards the wrapped callback, or null, to the managed SetCallback.
			__this.SetCallback (_callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='Listener4SpeedAssistExtend']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.listener.assist.Listener4SpeedAssistExtend.Listener4SpeedCallback']]"
		[Register ("setCallback", "(Lcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback;)V", "GetSetCallback_Lcom_fennenor_okdownload_core_listener_assist_Listener4SpeedAssistExtend_Listener4SpeedCallback_Handler")]
		public virtual unsafe void SetCallback (global::Fennenor.OkDownloadLib.Core.Listener.Assist.Listener4SpeedAssistExtend.IListener4SpeedCallback callback)
		{
			// Lookup key with one parameter of the nested callback interface type and a void
			// result.
			const string __id = "setCallback.(Lcom/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedCallback;)V";

			var __args = stackalloc JniArgumentValue [1];
			// The cast requires the callback to be a Java.Lang.Object, so an IJavaObject
			// implementation of any other type throws InvalidCastException here; null is passed as
			// a Java null.
			__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// The void helper is used, so nothing is returned or adopted.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Satisfies IModelCreator, whose Create returns Java.Lang.Object, by calling the typed
		/// virtual Create, so a managed override is used on this path as well.
		/// </summary>
		global::Java.Lang.Object global::Fennenor.OkDownloadLib.Core.Listener.Assist.ListenerModelHandler.IModelCreator.Create (int id)
		{
			// JavaCast gives the typed model back as Java.Lang.Object, the return type
			// IModelCreator requires.
			return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Create (id));
		}
	}
}
