/*
 * Exposes a Java breakpoint-store interface to C#. The Register attribute on the interface ties it
 * to com/fennenor/okdownload/core/breakpoint/BreakpointStore and names IBreakpointStoreInvoker as
 * the type that carries calls to a Java object. Each member's own Register gives the Java method
 * name, its JNI signature and the handler used when a managed class implements the interface. The
 * members that take a DownloadTask return a BreakpointInfo or an int, and the other methods take
 * an int id, a url string or a BreakpointInfo. IDownloadStore extends this interface, so any
 * implementer of it must supply these members as well. What each call does is decided by the Java
 * or managed object behind the interface.
 */
namespace Fennenor.OkDownloadLib.Core.Breakpoint
{
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/breakpoint/BreakpointStore", "", "Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker")]
	
	public partial interface IBreakpointStore : global::Android.Runtime.IJavaObject {
		
		bool IsOnlyMemoryCache {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='isOnlyMemoryCache' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isOnlyMemoryCache", "()Z", "GetIsOnlyMemoryCacheHandler:Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker, OkDownload")]
			get;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='createAndInsert' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("createAndInsert", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetCreateAndInsert_Lcom_fennenor_okdownload_DownloadTask_Handler:Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker, OkDownload")]
		BreakpointInfo CreateAndInsert (global::Fennenor.OkDownloadLib.DownloadTask task);
		
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='findAnotherInfoFromCompare' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[global::Android.Runtime.Register ("findAnotherInfoFromCompare", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetFindAnotherInfoFromCompare_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler:Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker, OkDownload")]
		BreakpointInfo FindAnotherInfoFromCompare (global::Fennenor.OkDownloadLib.DownloadTask task, BreakpointInfo ignored);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='findOrCreateId' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
		[global::Android.Runtime.Register ("findOrCreateId", "(Lcom/fennenor/okdownload/DownloadTask;)I", "GetFindOrCreateId_Lcom_fennenor_okdownload_DownloadTask_Handler:Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker, OkDownload")]
		int FindOrCreateId (global::Fennenor.OkDownloadLib.DownloadTask task);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("get", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGet_IHandler:Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker, OkDownload")]
		BreakpointInfo Get (int id);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='getResponseFilename' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getResponseFilename", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetResponseFilename_Ljava_lang_String_Handler:Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker, OkDownload")]
		string GetResponseFilename (string url);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='isFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("isFileDirty", "(I)Z", "GetIsFileDirty_IHandler:Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker, OkDownload")]
		bool IsFileDirty (int id);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("remove", "(I)V", "GetRemove_IHandler:Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker, OkDownload")]
		void Remove (int id);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='BreakpointStore']/method[@name='update' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo']]"
		[global::Android.Runtime.Register ("update", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)Z", "GetUpdate_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler:Fennenor.OkDownloadLib.Core.Breakpoint.IBreakpointStoreInvoker, OkDownload")]
		bool Update (BreakpointInfo breakpointInfo);
	}
}
