/*
 * Wraps a Java class that exposes a filename through Get and a flag through
 * IsFilenameProvidedByConstruct. It can be built with or without a filename. The two virtual
 * members call Java through _members. The static n_ methods route Java calls back to managed
 * overrides, using delegates cached in the cb_ fields. The object lifetime follows the same handle
 * rules as its enclosing DownloadStrategy class.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Fennenor.OkDownloadLib.Core.Download {
	public partial class DownloadStrategy {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.FilenameHolder']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder", DoNotGenerateAcw=true)]
		public class FilenameHolder : global::Java.Lang.Object {

			/// <summary>
			/// The JNI binding for the nested Java class, whose name uses "$" to separate it from
			/// its outer class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder", typeof (FilenameHolder));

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
			/// Wraps a Java object that already exists. Transfer says who owns the reference passed
			/// in.
			/// </summary>
			protected FilenameHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_isFilenameProvidedByConstruct;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on the IsFilenameProvidedByConstruct getter.
			/// Renaming it without updating that string breaks callbacks.
			/// </summary>
			static Delegate GetIsFilenameProvidedByConstructHandler ()
			{
				if (cb_isFilenameProvidedByConstruct == null)
					cb_isFilenameProvidedByConstruct = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFilenameProvidedByConstruct);
				return cb_isFilenameProvidedByConstruct;
			}

			/// <summary>
			/// Reads the property on the managed peer, so an override of the getter answers Java's
			/// call.
			/// </summary>
			static bool n_IsFilenameProvidedByConstruct (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.FilenameHolder __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.FilenameHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.IsFilenameProvidedByConstruct;
				return __ret;
			}
#pragma warning restore 0169

			static Delegate cb_get;
#pragma warning disable 0169
			/// <summary>
			/// Looked up through the handler string on Get. The delegate returns IntPtr because
			/// Java expects a String reference.
			/// </summary>
			static Delegate GetGetHandler ()
			{
				if (cb_get == null)
					cb_get = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Get);
				return cb_get;
			}

			/// <summary>
			/// Converts the managed result into a new Java string that the caller owns. Null
			/// becomes a zero handle.
			/// </summary>
			static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
			{
				global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.FilenameHolder __this = global::Java.Lang.Object.GetObject<global::Fennenor.OkDownloadLib.Core.Download.DownloadStrategy.FilenameHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string __ret = __this.Get ();
				return Android.Runtime.JNIEnv.NewString (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.FilenameHolder']/constructor[@name='DownloadStrategy.FilenameHolder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe FilenameHolder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The handle is already set when Java created the object and the runtime is
				// building its managed peer.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.FilenameHolder']/constructor[@name='DownloadStrategy.FilenameHolder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe FilenameHolder (string filename) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The same guard as the parameterless constructor. No Java string is created when
				// the peer already exists.
				if (Handle != IntPtr.Zero)
					return;

				// Created before the try block so the finally can always release it. A null
				// filename gives a zero handle, which Java sees as null.
				IntPtr native_filename = JNIEnv.NewString (filename);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_filename);
					// The "(Ljava/lang/String;)V" key selects the one-string Java constructor over
					// the parameterless one.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
				} finally {
					// Released after construction, since the Java object holds its own reference
					// to the string if it keeps it.
					JNIEnv.DeleteLocalRef (native_filename);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.FilenameHolder']/method[@name='isFilenameProvidedByConstruct' and count(parameter)=0]"
			public virtual unsafe bool IsFilenameProvidedByConstruct {
				// The attribute sits on the getter because the Java method
				// isFilenameProvidedByConstruct is bound as a C# property.
				[Register ("isFilenameProvidedByConstruct", "()Z", "GetIsFilenameProvidedByConstructHandler")]
				get {
					const string __id = "isFilenameProvidedByConstruct.()Z";
			
					try {
						// A null argument pointer is passed since the getter takes no parameters.
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadStrategy.FilenameHolder']/method[@name='get' and count(parameter)=0]"
			[Register ("get", "()Ljava/lang/String;", "GetGetHandler")]
			public virtual unsafe string Get ()
			{
				const string __id = "get.()Ljava/lang/String;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the returned Java string and frees its local reference. A null result
					// gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
