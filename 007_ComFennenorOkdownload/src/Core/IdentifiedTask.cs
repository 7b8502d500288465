// Binding of com.fennenor.okdownload.core.IdentifiedTask (in neither 003 nor 007), written in the generated style.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload.core']/class[@name='IdentifiedTask']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/IdentifiedTask", DoNotGenerateAcw=true)]
	public abstract class IdentifiedTask : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI ids for the Java IdentifiedTask class. DownloadTask declares its own private
		/// table and does not share this one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/core/IdentifiedTask", typeof (IdentifiedTask));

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
		/// The only constructor wraps an existing Java reference, and the class is abstract, so
		/// instances of it exist only as wrappers of objects created on the Java side.
		/// </summary>
		protected IdentifiedTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
