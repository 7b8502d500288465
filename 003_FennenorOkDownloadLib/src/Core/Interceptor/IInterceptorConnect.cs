namespace Fennenor.OkDownloadLib.Core.Interceptor
{
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor$Connect", "", "Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnectInvoker")]
	public partial interface IInterceptorConnect : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor.Connect']/method[@name='interceptConnect' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[global::Android.Runtime.Register ("interceptConnect", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetInterceptConnect_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler:Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorConnectInvoker, OkDownload")]
		Connection.IDownloadConnectionConnected InterceptConnect (Download.DownloadChain chain);
	}

	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/interceptor/Interceptor$Fetch", "", "Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetchInvoker")]
	public partial interface IInterceptorFetch : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor.Fetch']/method[@name='interceptFetch' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.download.DownloadChain']]"
		[global::Android.Runtime.Register ("interceptFetch", "(Lcom/fennenor/okdownload/core/download/DownloadChain;)J", "GetInterceptFetch_Lcom_fennenor_okdownload_core_download_DownloadChain_Handler:Fennenor.OkDownloadLib.Core.Interceptor.IInterceptorFetchInvoker, OkDownload")]
		long InterceptFetch (Download.DownloadChain chain);
	}
}
