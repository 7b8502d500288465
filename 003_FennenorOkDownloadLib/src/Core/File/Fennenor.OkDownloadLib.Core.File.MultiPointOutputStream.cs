/*
 * Binds the Java MultiPointOutputStream class so managed code can create it and call its
 * block-oriented methods: cancel, asynchronous cancel, connect-failure notice, per-block done and
 * inspect, required-block list, and block writes. Each public method packs its arguments into a
 * stack-allocated JniArgumentValue array and invokes the Java method virtually, through the shared
 * _members table, using a "name.signature" key. Each n_ callback plus its cached delegate is the
 * route Java takes back into a managed subclass that overrides the method. The nested StreamsState
 * type only wraps existing Java instances.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.File
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/MultiPointOutputStream", DoNotGenerateAcw=true)]
	public class MultiPointOutputStream : global::Java.Lang.Object
	{
	

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			// The key joins the Java method name and its JNI signature. _members uses it to
			// resolve the method and cache the lookup.
			const string __id = "cancel.()V";
			try {
				// Virtual invocation dispatches on the Java object's actual class, so an override
				// there is the code that runs. No arguments are passed, hence null.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_cancel;
		/// <summary>
		/// The Register attribute above names this method. It hands out one cached delegate that
		/// routes Java calls to n_Cancel.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
			return cb_cancel;
		}

		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer without taking ownership of the handle. Calling the
			// virtual method means a managed override runs, if one exists.
			global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='cancelAsync' and count(parameter)=0]"
		[Register ("cancelAsync", "()V", "GetCancelAsyncHandler")]
		public virtual unsafe void CancelAsync ()
		{
			const string __id = "cancelAsync.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same caching scheme as cb_cancel, but for cancelAsync.
		/// </summary>
		static Delegate cb_cancelAsync;
		static Delegate GetCancelAsyncHandler ()
		{
			if (cb_cancelAsync == null)
				cb_cancelAsync = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelAsync);
			return cb_cancelAsync;
		}

		static void n_CancelAsync (IntPtr jnienv, IntPtr native__this)
		{
			global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelAsync ();
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='catchBlockConnectException' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("catchBlockConnectException", "(I)V", "GetCatchBlockConnectException_IHandler")]
		public virtual unsafe void CatchBlockConnectException (int blockIndex)
		{
			const string __id = "catchBlockConnectException.(I)V";
			try {
				// The single int argument maps to the "I" in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (blockIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_catchBlockConnectException_I;
		static Delegate GetCatchBlockConnectException_IHandler ()
		{
			if (cb_catchBlockConnectException_I == null)
				cb_catchBlockConnectException_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CatchBlockConnectException_I);
			return cb_catchBlockConnectException_I;
		}

		static void n_CatchBlockConnectException_I (IntPtr jnienv, IntPtr native__this, int blockIndex)
		{
			global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CatchBlockConnectException (blockIndex);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='done' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("done", "(I)V", "GetDone_IHandler")]
		public virtual unsafe void Done (int blockIndex)
		{
			// The block index is passed through unchanged. Any range checking is up to the Java
			// method.
			const string __id = "done.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (blockIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_done_I;
		static Delegate GetDone_IHandler ()
		{
			if (cb_done_I == null)
				cb_done_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Done_I);
			return cb_done_I;
		}

		/// <summary>
		/// Java entry point for done(int). It forwards the block index to the managed peer's Done.
		/// </summary>
		static void n_Done_I (IntPtr jnienv, IntPtr native__this, int blockIndex)
		{
			global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Done (blockIndex);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='inspectComplete' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("inspectComplete", "(I)V", "GetInspectComplete_IHandler")]
		public virtual unsafe void InspectComplete (int blockIndex)
		{
			// Same call pattern as Done, keyed to inspectComplete.
			const string __id = "inspectComplete.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (blockIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_inspectComplete_I;
		static Delegate GetInspectComplete_IHandler ()
		{
			if (cb_inspectComplete_I == null)
				cb_inspectComplete_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_InspectComplete_I);
			return cb_inspectComplete_I;
		}

		static void n_InspectComplete_I (IntPtr jnienv, IntPtr native__this, int blockIndex)
		{
			global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InspectComplete (blockIndex);
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='setRequireStreamBlocks' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Integer&gt;']]"
		[Register ("setRequireStreamBlocks", "(Ljava/util/List;)V", "GetSetRequireStreamBlocks_Ljava_util_List_Handler")]
		public virtual unsafe void SetRequireStreamBlocks (global::System.Collections.Generic.IList<global::Java.Lang.Integer> requireStreamBlocks)
		{
			// Converts the managed list into a Java list local reference before the call. The
			// finally block deletes it even when the Java call throws.
			IntPtr native_requireStreamBlocks = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (requireStreamBlocks);
			const string __id = "setRequireStreamBlocks.(Ljava/util/List;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_requireStreamBlocks);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_requireStreamBlocks);
			}
		}

		static Delegate cb_setRequireStreamBlocks_Ljava_util_List_;
		static Delegate GetSetRequireStreamBlocks_Ljava_util_List_Handler ()
		{
			if (cb_setRequireStreamBlocks_Ljava_util_List_ == null)
				cb_setRequireStreamBlocks_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRequireStreamBlocks_Ljava_util_List_);
			return cb_setRequireStreamBlocks_Ljava_util_List_;
		}

		static void n_SetRequireStreamBlocks_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requireStreamBlocks)
		{
			global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as a managed IList without owning its reference, so the
			// Java caller keeps its list.
			global::System.Collections.Generic.IList<global::Java.Lang.Integer> requireStreamBlocks = global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (native_requireStreamBlocks, JniHandleOwnership.DoNotTransfer);
			__this.SetRequireStreamBlocks (requireStreamBlocks);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/method[@name='write' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("write", "(I[BI)V", "GetWrite_IarrayBIHandler")]
		public virtual unsafe void Write (int blockIndex, byte[] bytes, int length)
		{
			// Copies bytes into a new Java array before the call. The signature's "(I[BI)V" order
			// is block index, array, then length.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			const string __id = "write.(I[BI)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (blockIndex);
				__args [1] = new JniArgumentValue (native_bytes);
				__args [2] = new JniArgumentValue (length);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the call throws. It copies any changes the Java side made back into
				// bytes, then frees the local array reference. Both steps are skipped when bytes
				// is null.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
			}
		}

		static Delegate cb_write_IarrayBI;
		static Delegate GetWrite_IarrayBIHandler ()
		{
			if (cb_write_IarrayBI == null)
				cb_write_IarrayBI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int>) n_Write_IarrayBI);
			return cb_write_IarrayBI;
		}

		static void n_Write_IarrayBI (IntPtr jnienv, IntPtr native__this, int blockIndex, IntPtr native_bytes, int length)
		{
			global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives the managed override a managed copy of the Java array. That copy is written
			// back afterwards, so edits to the buffer reach Java.
			byte[] bytes = (byte[]) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Write (blockIndex, bytes, length);
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/class[@name='MultiPointOutputStream']/constructor[@name='MultiPointOutputStream' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.DownloadStore']]"
		[Register (".ctor", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V", "")]
		public unsafe MultiPointOutputStream (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, global::Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStore store) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor starts with no handle. If one is already set when the body
			// runs, the Java object exists and a second one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/breakpoint/DownloadStore;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null task, info or store reaches Java as a null reference.
				__args [0] = new JniArgumentValue (task == null ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [1] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
				__args [2] = new JniArgumentValue (store == null ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
				// Passing the runtime type lets a managed subclass get its own Java counterpart
				// class. The handle is set from the new local reference, and ownership of that
				// reference is transferred, before FinishCreateInstance runs the Java constructor
				// with the same three arguments. That order means the peer is bound to its handle
				// before construction completes.
				SetHandle (
						_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args).Handle,
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
		
		/// <summary>
		/// Holds the Java class name and the managed type that every method lookup and virtual
		/// invocation in this class goes through.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/file/MultiPointOutputStream", typeof (MultiPointOutputStream));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the Java class, reached through _members, for code that needs the raw class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument decides whether this peer owns the
		/// reference it is given.
		/// </summary>
		protected MultiPointOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Nested Java class exposed with peer plumbing only. Its sole constructor wraps an
		/// existing handle, so managed code gets instances from Java and cannot create them itself.
		/// </summary>
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/MultiPointOutputStream$StreamsState", DoNotGenerateAcw=true)]
		public class StreamsState : global::Java.Lang.Object {

			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/file/MultiPointOutputStream$StreamsState", typeof (StreamsState));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected StreamsState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
