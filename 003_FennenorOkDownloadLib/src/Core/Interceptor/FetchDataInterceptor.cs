/*
 * Wraps a Java fetch interceptor built from a block index, an input stream, a
 * MultiPointOutputStream and a DownloadTask, so managed code can create one and call its
 * interceptFetch. The constructor turns the .NET Stream into a temporary Java InputStream
 * reference, passes all four arguments to the Java constructor and then deletes that reference.
 * InterceptFetch forwards to the Java method through the shared _members table. The static n_
 * callback, whose delegate is built once by the handler method, carries Java calls back into a
 * managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Fennenor.OkDownloadLib.Core.Interceptor {
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/FetchDataInterceptor", DoNotGenerateAcw=true)]
	public class FetchDataInterceptor : global::Java.Lang.Object, global::Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetch {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares these with the instance's type to choose between a virtual and a
		/// non-virtual Java call, so a managed subclass's base call reaches the Java method.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; no Java constructor runs.
		/// </summary>
		protected FetchDataInterceptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='FetchDataInterceptor']/constructor[@name='FetchDataInterceptor' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.io.InputStream'] and parameter[3][@type='com.fennenor.okdownload.core.file.MultiPointOutputStream'] and parameter[4][@type='com.fennenor.okdownload.DownloadTask']]"
		[Register (".ctor", "(ILjava/io/InputStream;Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;Lcom/fennenor/okdownload/DownloadTask;)V", "")]
		public unsafe FetchDataInterceptor (int blockIndex, global::System.IO.Stream inputStream, global::Fennenor.OkDownloadLib.Core.File.MultiPointOutputStream outputStream, global::Fennenor.OkDownloadLib.DownloadTask task) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning here, when the Java object already exists, also skips creating the stream
			// adapter, so no local reference is left to free.
			if (Handle != IntPtr.Zero)
				return;

			// InputStreamAdapter exposes the .NET Stream to Java as a local reference; the finally
			// block deletes it whether or not construction succeeds.
			IntPtr native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);	const string __id = "(ILjava/io/InputStream;Lcom/fennenor/okdownload/core/file/MultiPointOutputStream;Lcom/fennenor/okdownload/DownloadTask;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Argument order must follow the signature: I (the int block index), InputStream,
				// MultiPointOutputStream, DownloadTask. A null output stream or task becomes a
				// Java null.
				__args [0] = new JniArgumentValue (blockIndex);
				__args [1] = new JniArgumentValue (native_inputStream);
				__args [2] = new JniArgumentValue ((outputStream == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outputStream).Handle);
				__args [3] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				// Allocating for this.GetType() gives a managed subclass its own Java class; the
				// handle is owned before FinishCreateInstance runs the four-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deleting this local reference ends only this method's use of it and leaves other
				// references to the same object untouched.
				JNIEnv.DeleteLocalRef (native_inputStream);
			}
		}

		static Delegate cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
#pragma warning disable 0169
		static Delegate GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler ()
		{
			if (cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ == null)
				cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_);
			return cb_interceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_;
		}

		/// <summary>
		/// Resolves both peers without taking their references and calls the virtual
		/// InterceptFetch, so a managed override runs; the long result needs no conversion.
		/// </summary>
		static long n_InterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chain)
		{
			global::Fennenor.OkDownloadLib.Core.Interceptor.FetchDataInterceptor __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Interceptor.FetchDataInterceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Fennenor.OkDownloadLib.Core.Download.DownloadChain chain = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadChain> (native_chain, JniHandleOwnership.DoNotTransfer);
			return __this.InterceptFetch (chain);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/class[@name='FetchDataInterceptor']/method[@name='interceptFetch' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J", "GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler")]
		public virtual unsafe long InterceptFetch (global::Fennenor.OkDownloadLib.Core.Download.DownloadChain chain)
		{
			const string __id = "interceptFetch.(Lcom/fennenor/okdownload/core/download/DownloadChain;)J";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null chain is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((chain == null) ? IntPtr.Zero : ((global::Java.Lang.Object) chain).Handle);
			try {
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Ties the Java class name to this type; all method lookups and the threshold values above
		/// are drawn from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/interceptor/FetchDataInterceptor", typeof (FetchDataInterceptor));
	}
}
