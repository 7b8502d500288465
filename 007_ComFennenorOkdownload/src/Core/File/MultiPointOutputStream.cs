/*
 * Managed wrapper for a Java class whose instances are built from a task, a breakpoint info and a
 * store. Each virtual method converts its arguments to JNI values and calls the Java method with
 * the matching "name.signature" string through _members. Each method also has a static n_ callback
 * and a lazily built delegate, so calls made from Java reach managed overrides. JNI references
 * created for arguments are released in finally blocks. Byte arrays are copied back after the call
 * in both directions, so the caller sees any changes the callee made to the buffer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.File {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/MultiPointOutputStream", DoNotGenerateAcw=true)]
	public partial class MultiPointOutputStream : global::Java.Lang.Object {

		/// <summary>
		/// Peer-member cache keyed by the Java class name; the constructor and every instance call
		/// look up members through it by their "name.signature" strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/file/MultiPointOutputStream", typeof (MultiPointOutputStream));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members point at this class, not at the runtime subclass, which is how
		/// the base class knows which Java type this binding describes.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object; transfer tells the base class whether this wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected MultiPointOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/constructor[@name='MultiPointOutputStream' and count(parameter)=3]"
		[Register (".ctor", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V", "")]
		public unsafe MultiPointOutputStream (global::Com.Fennenor.Okdownload.DownloadTask? p0, global::Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo? p1, global::Com.Fennenor.Okdownload.Core.Breakpoint.IDownloadStore? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Must match the constructor signature in the Register attribute above, or no
			// constructor is found.
			const string __id = "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V";

			// If a Java object is already attached to this instance, the constructor returns
			// without creating another one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null argument becomes a null Java reference; p2 is cast to Java.Lang.Object only
			// to read its Handle through the interface.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// The Java object is created for this instance's runtime type, and SetHandle takes
			// over the returned local reference before FinishCreateInstance runs. The handle is
			// therefore bound to this object by the time construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the arguments reachable until the Java constructor has returned, so their
			// handles stay valid during the call.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public unsafe virtual void Cancel ()
		{
			// A null argument pointer is passed because "()V" takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cancel.()V", this, null);
		}

		/// <summary>
		/// Cached so the same delegate is reused and stays reachable while Java can call n_Cancel.
		/// </summary>
		static Delegate? cb_cancel;
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel is null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cancel);
			return cb_cancel;
		}

		static void n_Cancel (nint jnienv, nint __this)
		{
			// The managed object for the handle is found and the call dispatched through the
			// virtual method, so a managed subclass override receives calls that start in Java.
			global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream? __this_inst = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!;
			__this_inst.Cancel ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='cancelAsync' and count(parameter)=0]"
		[Register ("cancelAsync", "()V", "GetCancelAsyncHandler")]
		public unsafe virtual void CancelAsync ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("cancelAsync.()V", this, null);
		}

		static Delegate? cb_cancelAsync;
		static Delegate GetCancelAsyncHandler ()
		{
			if (cb_cancelAsync is null)
				cb_cancelAsync = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelAsync);
			return cb_cancelAsync;
		}

		static void n_CancelAsync (nint jnienv, nint __this)
		{
			global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream? __this_inst = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!;
			__this_inst.CancelAsync ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='catchBlockConnectException' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("catchBlockConnectException", "(I)V", "GetCatchBlockConnectException_IHandler")]
		public unsafe virtual void CatchBlockConnectException (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int goes over as a single jint, matching the "(I)V" signature; the same pattern
			// is used by Done and InspectComplete.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("catchBlockConnectException.(I)V", this, __args);
		}

		static Delegate? cb_catchBlockConnectException_I;
		static Delegate GetCatchBlockConnectException_IHandler ()
		{
			// Built on the first request only; _JniMarshal_PPI_V matches
			// n_CatchBlockConnectException_I, which takes env, this and one int and returns void.
			if (cb_catchBlockConnectException_I is null)
				cb_catchBlockConnectException_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_CatchBlockConnectException_I);
			return cb_catchBlockConnectException_I;
		}

		static void n_CatchBlockConnectException_I (nint jnienv, nint __this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream? __this_inst = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!;
			__this_inst.CatchBlockConnectException (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='done' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("done", "(I)V", "GetDone_IHandler")]
		public unsafe virtual void Done (int p0)
		{
			// Same single-int marshalling as CatchBlockConnectException, sent to "done.(I)V".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("done.(I)V", this, __args);
		}

		static Delegate? cb_done_I;
		static Delegate GetDone_IHandler ()
		{
			if (cb_done_I is null)
				cb_done_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Done_I);
			return cb_done_I;
		}

		static void n_Done_I (nint jnienv, nint __this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream? __this_inst = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!;
			__this_inst.Done (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='inspectComplete' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("inspectComplete", "(I)V", "GetInspectComplete_IHandler")]
		public unsafe virtual void InspectComplete (int p0)
		{
			// Same single-int marshalling, sent to "inspectComplete.(I)V".
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("inspectComplete.(I)V", this, __args);
		}

		static Delegate? cb_inspectComplete_I;
		static Delegate GetInspectComplete_IHandler ()
		{
			if (cb_inspectComplete_I is null)
				cb_inspectComplete_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_InspectComplete_I);
			return cb_inspectComplete_I;
		}

		static void n_InspectComplete_I (nint jnienv, nint __this, int p0)
		{
			global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream? __this_inst = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!;
			__this_inst.InspectComplete (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='setRequireStreamBlocks' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("setRequireStreamBlocks", "(Ljava/util/List;)V", "GetSetRequireStreamBlocks_Ljava_util_List_Handler")]
		public unsafe virtual void SetRequireStreamBlocks (global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0)
		{
			// Builds a local Java List reference from the managed list of Integer objects.
			var native_p0 = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRequireStreamBlocks.(Ljava/util/List;)V", this, __args);
			} finally {
				// Runs in finally, so the local List reference is freed and p0 is kept alive even
				// when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_setRequireStreamBlocks_Ljava_util_List_;
		static Delegate GetSetRequireStreamBlocks_Ljava_util_List_Handler ()
		{
			if (cb_setRequireStreamBlocks_Ljava_util_List_ is null)
				cb_setRequireStreamBlocks_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRequireStreamBlocks_Ljava_util_List_);
			return cb_setRequireStreamBlocks_Ljava_util_List_;
		}

		static void n_SetRequireStreamBlocks_Ljava_util_List_ (nint jnienv, nint __this, nint native_p0)
		{
			global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream? __this_inst = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming Java List is wrapped as an IList without taking ownership, so the JNI
			// caller still owns native_p0.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer>? p0 = JavaList<global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this_inst.SetRequireStreamBlocks (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='write' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("write", "(I[BI)V", "GetWrite_IarrayBIHandler")]
		public unsafe virtual void Write (int p0, byte[]? p1, int p2)
		{
			// p1 is copied into a new Java array. For Write(2, buf, 512), the values go out as
			// int, array, int in the "(I[BI)V" order.
			var native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(I[BI)V", this, __args);
			} finally {
				// Inside finally, so the copy back into p1 and the release of the local reference
				// also happen when the Java call throws; both are skipped when p1 is null.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
					global::System.GC.KeepAlive (p1);
				}
			}
		}

		static Delegate? cb_write_IarrayBI;
		static Delegate GetWrite_IarrayBIHandler ()
		{
			if (cb_write_IarrayBI is null)
				cb_write_IarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILI_V) n_Write_IarrayBI);
			return cb_write_IarrayBI;
		}

		static void n_Write_IarrayBI (nint jnienv, nint __this, int p0, nint native_p1, int p2)
		{
			global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream? __this_inst = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream> (jnienv, __this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a managed array, and the two ints are passed through
			// in their original order.
			var p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this_inst.Write (p0, p1, p2);
			// Copies the managed buffer back into the Java array so that the Java caller sees any
			// change made by a managed override; a null array is skipped.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

	}
}
