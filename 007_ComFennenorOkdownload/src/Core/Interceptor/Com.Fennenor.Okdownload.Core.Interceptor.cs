/*
 * Declares two Java interceptor interfaces that each receive a DownloadChain. IInterceptorConnect
 * returns an IDownloadConnectionConnected, the same connected-response type that
 * IDownloadConnection.Execute produces, so a connect interceptor hands back a response object. The
 * Java name Interceptor$Connect marks it as a type nested in Interceptor, flattened here to
 * IInterceptorConnect.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Interceptor {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor.Connect']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor$Connect", "", "Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnectInvoker")]
	public interface IInterceptorConnect : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor.Connect']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler:Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorConnectInvoker, Com.Fennenor.Okdownload")] global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected InterceptConnect (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0);
	
	}

	/// <summary>
	/// InterceptFetch's JNI return code "J" is a Java long, exposed as a 64-bit C# long. Unlike the
	/// connect interceptor, it returns a number, not a response object.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor$Fetch", "", "Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetchInvoker")]
	public interface IInterceptorFetch : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor.Fetch']/method[@name='interceptFetch' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[Register ("interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J", "GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler:Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorFetchInvoker, Com.Fennenor.Okdownload")] long InterceptFetch (global::Com.Fennenor.Okdownload.Core.Download.DownloadChain p0);
	
	}
}
