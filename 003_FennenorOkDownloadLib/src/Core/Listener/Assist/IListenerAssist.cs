/*
 * Exposes to C# a Java interface whose members all deal in one boolean. The
 * AlwaysRecoverAssistModel property reads and writes it through two Java methods, and
 * SetAlwaysRecoverAssistModelIfNotSet passes a boolean to a third Java method, whose signature
 * (Z)V shows that it returns nothing. The interface-level Register names IListenerAssistInvoker as
 * the type that carries calls to Java objects.
 */
namespace Fennenor.OkDownloadLib.Core.Listener.Assist
{
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='ListenerAssist']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/listener/assist/ListenerAssist", "", "Fennenor.OkDownloadLib.Core.Listener.Assist.IListenerAssistInvoker")]
	
	public partial interface IListenerAssist : global::Android.Runtime.IJavaObject {
		
		/// <summary>
		/// Java's isAlwaysRecoverAssistModel ()Z and setAlwaysRecoverAssistModel (Z)V are merged
		/// into one read-write property. Each accessor carries its own Register, so get and set
		/// reach different Java methods through different handlers.
		/// </summary>
		bool AlwaysRecoverAssistModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='ListenerAssist']/method[@name='isAlwaysRecoverAssistModel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isAlwaysRecoverAssistModel", "()Z", "GetIsAlwaysRecoverAssistModelHandler:Fennenor.OkDownloadLib.Core.Listener.Assist.IListenerAssistInvoker, OkDownload")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='ListenerAssist']/method[@name='setAlwaysRecoverAssistModel' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setAlwaysRecoverAssistModel", "(Z)V", "GetSetAlwaysRecoverAssistModel_ZHandler:Fennenor.OkDownloadLib.Core.Listener.Assist.IListenerAssistInvoker, OkDownload")]
			set;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.listener.assist']/interface[@name='ListenerAssist']/method[@name='setAlwaysRecoverAssistModelIfNotSet' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setAlwaysRecoverAssistModelIfNotSet", "(Z)V", "GetSetAlwaysRecoverAssistModelIfNotSet_ZHandler:Fennenor.OkDownloadLib.Core.Listener.Assist.IListenerAssistInvoker, OkDownload")]
		void SetAlwaysRecoverAssistModelIfNotSet (bool isAlwaysRecoverAssistModel);
	}
}
