namespace Fennenor.OkDownloadLib.Core.Breakpoint
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/breakpoint/DownloadStore", "", "Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStoreInvoker")]
	public partial interface IDownloadStore : IBreakpointStore, global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='getAfterCompleted' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getAfterCompleted", "(I)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "GetGetAfterCompleted_IHandler:Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStoreInvoker, OkDownload")]
		BreakpointInfo GetAfterCompleted (int id);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='markFileClear' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("markFileClear", "(I)Z", "GetMarkFileClear_IHandler:Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStoreInvoker, OkDownload")]
		bool MarkFileClear (int id);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='markFileDirty' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("markFileDirty", "(I)Z", "GetMarkFileDirty_IHandler:Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStoreInvoker, OkDownload")]
		bool MarkFileDirty (int id);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='onSyncToFilesystemSuccess' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.core.breakpoint.BreakpointInfo'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("onSyncToFilesystemSuccess", "(Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;IJ)V", "GetOnSyncToFilesystemSuccess_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_IJHandler:Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStoreInvoker, OkDownload")]
		void OnSyncToFilesystemSuccess (BreakpointInfo info, int blockIndex, long increaseLength);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='onTaskEnd' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("onTaskEnd", "(ILcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetOnTaskEnd_ILcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler:Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStoreInvoker, OkDownload")]
		void OnTaskEnd (int id, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception exception);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/interface[@name='DownloadStore']/method[@name='onTaskStart' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onTaskStart", "(I)V", "GetOnTaskStart_IHandler:Fennenor.OkDownloadLib.Core.Breakpoint.IDownloadStoreInvoker, OkDownload")]
		void OnTaskStart (int id);
	}
}
