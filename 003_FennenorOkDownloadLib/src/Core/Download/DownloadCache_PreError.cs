/*
 * Wraps the Java nested class `DownloadCache$PreError` as a managed subclass nested inside the
 * partial `DownloadCache` of this namespace. It has no callable members of its own and inherits
 * the parent's members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Download {
	public partial class DownloadCache : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core.download']/class[@name='DownloadCache.PreError']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/core/download/DownloadCache$PreError", DoNotGenerateAcw=true)]
		public partial class PreError : global::Com.Fennenor.Okdownload.Core.Download.DownloadCache {
			/// <summary>
			/// `new` hides the parent's class handle so this type resolves to the nested Java
			/// class, not its outer class.
			/// </summary>
			internal static new IntPtr class_ref {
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
			/// Only wraps an existing Java object, since no public constructor is shown.
			/// </summary>
			protected PreError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Keyed by the `$`-separated JNI name of the nested Java class. The parent's virtual
			/// members see this table through `JniPeerMembers`.
			/// </summary>
			internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/download/DownloadCache$PreError", typeof (DownloadCache.PreError));
		}
	}
}
