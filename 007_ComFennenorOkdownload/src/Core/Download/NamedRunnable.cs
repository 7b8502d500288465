// Binding of NamedRunnable, the base of DownloadCall (in neither 003 nor 007), written in the generated style.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Download {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='NamedRunnable']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/NamedRunnable", DoNotGenerateAcw=true)]
	public abstract class NamedRunnable : global::Java.Lang.Object, global::Java.Lang.IRunnable {

		/// <summary>
		/// Holds the cached JNI ids for this Java class. Every call below looks its method up here
		/// by a name-plus-signature id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/NamedRunnable", typeof (NamedRunnable));

		/// <summary>
		/// JNI handle of the Java class, for other code in the library that needs the class
		/// reference itself.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// Wraps a Java object that already exists. transfer says whether the wrapper takes over
		/// the reference it is given.
		/// </summary>
		protected NamedRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='NamedRunnable']/constructor[@name='NamedRunnable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NamedRunnable (string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this instance, so the
			// constructor does nothing rather than create a second one.
			if (Handle != IntPtr.Zero)
				return;

			// name becomes a JNI local string reference. The finally block deletes it whether or
			// not creation throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Creation is done in two steps. SetHandle hands the new object's local reference
				// to this wrapper between them, and TransferLocalRef lets the wrapper own that
				// reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='NamedRunnable']/method[@name='run' and count(parameter)=0]"
		/// <summary>
		/// final in Java: names the running thread, calls execute, then finished (interrupted on an
		/// InterruptedException).
		/// </summary>
		[Register ("run", "()V", "")]
		public unsafe void Run ()
		{
			const string __id = "run.()V";
			try {
				// The call is nonvirtual, which suits a Java method that no subclass can override.
				// Managed overrides are reached only through the callbacks below.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Built on first request and then cached. The Register attribute on Execute names
		/// GetExecuteHandler, so Java's execute is routed into n_Execute.
		/// </summary>
		static Delegate cb_execute;
#pragma warning disable 0169
		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Execute);
			return cb_execute;
		}

		/// <summary>
		/// Java enters here. The managed wrapper for the Java this is looked up without taking
		/// ownership of the reference, and then the managed override runs.
		/// </summary>
		static void n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.NamedRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Execute ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='NamedRunnable']/method[@name='execute' and count(parameter)=0]"
		[Register ("execute", "()V", "GetExecuteHandler")]
		public abstract void Execute ();

		/// <summary>
		/// Uses the same lazy caching as cb_execute, here for finished.
		/// </summary>
		static Delegate cb_finished;
#pragma warning disable 0169
		static Delegate GetFinishedHandler ()
		{
			if (cb_finished == null)
				cb_finished = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Finished);
			return cb_finished;
		}

		/// <summary>
		/// Finds the managed wrapper in the same way as n_Execute and runs the Finished override.
		/// </summary>
		static void n_Finished (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.NamedRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Finished ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='NamedRunnable']/method[@name='finished' and count(parameter)=0]"
		[Register ("finished", "()V", "GetFinishedHandler")]
		protected abstract void Finished ();

		/// <summary>
		/// Cached delegate for interrupted. Its marshal type takes one extra object reference for
		/// the exception.
		/// </summary>
		static Delegate cb_interrupted_Ljava_lang_InterruptedException_;
#pragma warning disable 0169
		static Delegate GetInterrupted_Ljava_lang_InterruptedException_Handler ()
		{
			if (cb_interrupted_Ljava_lang_InterruptedException_ == null)
				cb_interrupted_Ljava_lang_InterruptedException_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Interrupted_Ljava_lang_InterruptedException_);
			return cb_interrupted_Ljava_lang_InterruptedException_;
		}

		static void n_Interrupted_Ljava_lang_InterruptedException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Download.NamedRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The exception is wrapped without taking ownership, because the reference belongs to
			// the Java caller. A zero handle arrives as null.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.InterruptedException> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Interrupted (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='NamedRunnable']/method[@name='interrupted' and count(parameter)=1 and parameter[1][@type='java.lang.InterruptedException']]"
		[Register ("interrupted", "(Ljava/lang/InterruptedException;)V", "GetInterrupted_Ljava_lang_InterruptedException_Handler")]
		protected abstract void Interrupted (global::Java.Lang.InterruptedException p0);
	}
}
