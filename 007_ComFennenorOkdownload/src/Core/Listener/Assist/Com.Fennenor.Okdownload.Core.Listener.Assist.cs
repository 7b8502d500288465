/*
 * Binds one Java interface that holds a boolean flag through a property and a separate conditional
 * setter.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Listener.Assist {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='ListenerAssist']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/ListenerAssist", "", "Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssistInvoker")]
	public interface IListenerAssist : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='ListenerAssist']/method[@name='isAlwaysRecoverAssistModel' and count(parameter)=0]"
		bool AlwaysRecoverAssistModel {
			// The Java getter isAlwaysRecoverAssistModel and setter setAlwaysRecoverAssistModel
			// are merged into this one read-write C# property.
			[Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler:Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssistInvoker, Com.Fennenor.Okdownload")] get;
			// SetAlwaysRecoverAssistModelIfNotSet stays a separate method because it does not
			// match this get/set pair, so it cannot become part of the property.
			[Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler:Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssistInvoker, Com.Fennenor.Okdownload")] set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='ListenerAssist']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler:Com.Fennenor.Okdownload.Core.Listener.Assist.IListenerAssistInvoker, Com.Fennenor.Okdownload")] void SetAlwaysRecoverAssistModelIfNotSet (bool p0);
	
	}
}
