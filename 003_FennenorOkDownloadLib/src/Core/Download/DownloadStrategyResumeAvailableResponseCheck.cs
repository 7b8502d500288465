/*
 * Wraps a nested Java class built from a connection, a block index and breakpoint info, and
 * exposes one Inspect method. Its constructor is protected, so .NET code gets instances either
 * from InvokeResumeAvailableResponseCheck or by subclassing. Calls from .NET to Inspect go through
 * _members. Calls from Java reach managed overrides through n_Inspect and its cached delegate.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Download {
	public partial class DownloadStrategy {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.ResumeAvailableResponseCheck']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck", DoNotGenerateAcw=true)]
		public class ResumeAvailableResponseCheck : global::Java.Lang.Object {

			/// <summary>
			/// Reads _members, which is declared at the end of the class. As a static field
			/// initializer, it runs before any static member is first used, so its position in the
			/// file does not matter.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Used by the runtime to wrap a Java instance, for example the one returned from
			/// InvokeResumeAvailableResponseCheck.
			/// </summary>
			protected ResumeAvailableResponseCheck (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_inspect;
#pragma warning disable 0169
			/// <summary>
			/// Resolved through the handler string on Inspect. Its Action delegate has no result
			/// because inspect returns void.
			/// </summary>
			static Delegate GetInspectHandler ()
			{
				if (cb_inspect == null)
					cb_inspect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Inspect);
				return cb_inspect;
			}

			/// <summary>
			/// Resolves the receiver and runs Inspect on it, so a managed override handles Java's
			/// call.
			/// </summary>
			static void n_Inspect (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.ResumeAvailableResponseCheck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Inspect ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.ResumeAvailableResponseCheck']/constructor[@name='DownloadStrategy.ResumeAvailableResponseCheck' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.connection.DownloadConnection.Connected'] and parameter[2][@type='int'] and parameter[3][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
			[Register (".ctor", "(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "")]
			protected unsafe ResumeAvailableResponseCheck (global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected connected, int blockIndex, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The handle is already set when Java built the object first and the runtime is
				// creating its managed peer.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// Null connection or info arguments reach the Java constructor as null
					// handles. The block index is passed as a plain int.
					__args [0] = new JniArgumentValue (connected == null ? IntPtr.Zero : ((global::Java.Lang.Object) connected).Handle);
					__args [1] = new JniArgumentValue (blockIndex);
					__args [2] = new JniArgumentValue (info == null ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
					// Passing the runtime type lets a managed subclass get an instance of its own
					// Java peer class.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;ILcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", this, __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.ResumeAvailableResponseCheck']/method[@name='inspect' and count(parameter)=0]"
			[Register ("inspect", "()V", "GetInspectHandler")]
			public virtual unsafe void Inspect ()
			{
				// The signature "()V" means no arguments and no result.
				const string __id = "inspect.()V";
			
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Binds the nested Java class, using "$" between the outer and the inner name, to this
			/// managed type.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck", typeof (ResumeAvailableResponseCheck));
		}
	}
}
