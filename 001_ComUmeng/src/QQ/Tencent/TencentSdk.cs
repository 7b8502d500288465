// Binding of the QQ SDK types AuthAgent, BaseApi, Info and the handlers use (IUiListener, QQToken, Tencent), written in the generated style.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.QQ.Tencent {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.qq.tencent']/interface[@name='IUiListener']"
	/// <summary>
	/// The QQ SDK's UI result listener, as AuthAgent and Info pass it on; its callbacks are not called from here.
	/// </summary>
	[Register ("com/umeng/qq/tencent/IUiListener", "", "Com.Umeng.QQ.Tencent.IUiListenerInvoker")]
	public partial interface IUiListener : IJavaObject, IJavaPeerable {
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='QQToken']"
	[global::Android.Runtime.Register ("com/umeng/qq/tencent/QQToken", DoNotGenerateAcw=true)]
	public class QQToken : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/qq/tencent/QQToken", typeof (QQToken));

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

		protected QQToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.qq.tencent']/class[@name='Tencent']"
	[global::Android.Runtime.Register ("com/umeng/qq/tencent/Tencent", DoNotGenerateAcw=true)]
	public class Tencent : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/umeng/qq/tencent/Tencent", typeof (Tencent));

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

		protected Tencent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
