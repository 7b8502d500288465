// Binding of ListenerModelHandler$ModelCreator (its 003 copy sits in 003's ListenerModelHandler, which stays out), written in the generated style.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener.Assist {

	public partial class ListenerModelHandler {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/class[@name='ListenerModelHandler']/interface[@name='ModelCreator']"
		/// <summary>
		/// Java's ModelCreator&lt;T&gt;. The implementers here (Listener1Assist, Listener4SpeedAssistExtend and
		/// IModelCreatorInvoker) bind create(int) with their own return types, so the interface carries no member.
		/// </summary>
		[Register ("com/fennenor/okdownload/core/listener/assist/ListenerModelHandler$ModelCreator", "", "Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler/IModelCreatorInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.fennenor.okdownload.core.listener.assist.ListenerModelHandler.ListenerModel"})]
		public partial interface IModelCreator : IJavaObject, IJavaPeerable {
		}
	}
}
