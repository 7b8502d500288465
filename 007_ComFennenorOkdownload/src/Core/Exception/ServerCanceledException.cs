/*
 * Wraps a Java IOException subclass that carries an int response code. Managed code can create it
 * from an int and a long and handle it as a Java.IO.IOException. ResponseCode forwards to Java
 * getResponseCode(), and the n_ bridge lets Java reach an override in a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Exception
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='ServerCanceledException']"
	[global::Android.Runtime.Register("com/fennenor/okdownload/core/exception/ServerCanceledException", DoNotGenerateAcw=true)]
	public class ServerCanceledException : global::Java.IO.IOException
	{

		/// <summary>
		/// JNI handle of the ServerCanceledException Java class. It hides the class_ref inherited
		/// from IOException.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes member lookups resolve against this exception class rather than IOException.
		/// </summary>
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
		/// Wraps an exception object that already exists on the Java side, for example one caught
		/// from a Java call.
		/// </summary>
		protected ServerCanceledException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getResponseCode;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getResponseCode callback once and caches it in the static field.
		/// </summary>
		static Delegate GetGetResponseCodeHandler ()
		{
			if (cb_getResponseCode == null)
				cb_getResponseCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetResponseCode);
			return cb_getResponseCode;
		}

		/// <summary>
		/// Lets Java read ResponseCode from an overriding managed subclass. The int is returned
		/// without conversion.
		/// </summary>
		static int n_GetResponseCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.Core.Exception.ServerCanceledException __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Exception.ServerCanceledException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResponseCode;
		}
#pragma warning restore 0169

		/// <java-name>
		/// getResponseCode
		/// </java-name>
		public virtual unsafe int ResponseCode {
			[global::Android.Runtime.Register ("getResponseCode", "()I", "GetGetResponseCodeHandler")]
			get {
				const string __id = "getResponseCode.()I";
				// Reads the int code from the Java exception on every access.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Being a static field initializer, this runs before any constructor, even though it is
		/// declared above the constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/exception/ServerCanceledException", typeof (ServerCanceledException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.exception']/class[@name='ServerCanceledException']/constructor[@name='ServerCanceledException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
		[Register (".ctor", "(IJ)V", "")]
		public unsafe ServerCanceledException (int p0, long p1) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns when a Java exception object is already bound, so no second one is created.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// Signature of the Java constructor: an int (I) and a long (J), returning void.
			const string __id = "(IJ)V";
			var __args = stackalloc JniArgumentValue [2];
			// Both arguments are primitives copied by value into the slots, so no GC.KeepAlive is
			// needed after the call, unlike the object-taking constructors.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Allocates the Java exception for GetType(), then binds its reference before the Java
			// constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

	}
}
