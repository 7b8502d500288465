/*
 * Binds a Java IOException that carries two long values, the required and the free space, readable
 * through RequireSpace and FreeSpace. Managed code calls into Java through _members for
 * construction and for both getters. Java calls back into managed code through the n_ methods,
 * whose delegates are built lazily and cached in the cb_ fields, so a managed subclass that
 * overrides either property is what Java sees.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Exception
{
	/// <summary>
	/// <para>This exception will be thrown when preAllocating failed.</para>
	/// </summary>
	/// <remarks>
	///   <para>This exception will be thrown when preAllocating failed.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/exception/PreAllocateException", DoNotGenerateAcw=true)]
	public class PreAllocateException : global::Java.IO.IOException {
		/// <summary>
		/// Cached callback delegates; each is null until its Get...Handler method is first asked
		/// for, then reused for every later request.
		/// </summary>
		static Delegate cb_getFreeSpace;
		static Delegate cb_getRequireSpace;
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/PreAllocateException", typeof (PreAllocateException));

		internal static new IntPtr class_ref {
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

		protected PreAllocateException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='PreAllocateException']/constructor[@name='PreAllocateException' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register (".ctor", "(JJ)V", "")]
		public unsafe PreAllocateException (long requireSpace, long freeSpace) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Arguments follow the order of the (JJ)V signature. For requireSpace 2048 and
			// freeSpace 512, slot 0 holds 2048 and slot 1 holds 512; swapping the slots would give
			// the Java constructor the values in reverse.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (requireSpace);
			__args [1] = new JniArgumentValue (freeSpace);
			var __r = _members.InstanceMethods.StartCreateInstance ("(JJ)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JJ)V", this, __args);
		}

		/// <summary>
		/// Named in the Register attribute of FreeSpace, so the runtime can fetch this callback
		/// when a managed type overrides the getter. JNINativeWrapper wraps n_GetFreeSpace so that
		/// managed exceptions are handled before control crosses back into Java.
		/// </summary>
		static Delegate GetGetFreeSpaceHandler ()
		{
			if (cb_getFreeSpace == null)
				cb_getFreeSpace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFreeSpace);
			return cb_getFreeSpace;
		}

		static long n_GetFreeSpace (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller. The virtual
			// FreeSpace then runs, so an override answers the call from Java.
			global::Fennenor.OkDownloadLib.Core.Exception.PreAllocateException __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Exception.PreAllocateException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FreeSpace;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='PreAllocateException']/method[@name='getFreeSpace' and count(parameter)=0]"
		public virtual unsafe long FreeSpace {
			[Register ("getFreeSpace", "()J", "GetGetFreeSpaceHandler")]
			get {
				// Calls the Java getFreeSpace method virtually, so a Java subclass override is
				// honoured; the id joins the method name and signature, where J means a long
				// return.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getFreeSpace.()J", this, null);
			}
		}

		static Delegate GetGetRequireSpaceHandler ()
		{
			if (cb_getRequireSpace == null)
				cb_getRequireSpace = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRequireSpace);
			return cb_getRequireSpace;
		}

		static long n_GetRequireSpace (IntPtr jnienv, IntPtr native__this)
		{
			// Works like n_GetFreeSpace but for the required-space value, returning the result of
			// the virtual RequireSpace property to Java.
			global::Fennenor.OkDownloadLib.Core.Exception.PreAllocateException __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Exception.PreAllocateException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequireSpace;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='PreAllocateException']/method[@name='getRequireSpace' and count(parameter)=0]"
		public virtual unsafe long RequireSpace {
			[Register ("getRequireSpace", "()J", "GetGetRequireSpaceHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getRequireSpace.()J", this, null);
			}
		}

	}
}
