/*
 * Declares two Java-bound listener contracts through which the Java download library reports
 * events to managed code: one whose callbacks receive a DownloadContext together with its tasks,
 * and one for the stages of a single DownloadTask. Each member's Register attribute holds three
 * things: the Java method name, its JNI signature, and a connector string that names a handler
 * getter on the Invoker type given on the interface. The Android runtime matches name plus
 * signature to route calls across JNI, so a managed implementation can be passed to Java, and Java
 * implementations come back wrapped in that Invoker.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Fennenor.OkDownloadLib.Core.Cause;

namespace Fennenor.OkDownloadLib
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadContextListener']"
	[Register ("com/fennenor/okdownload/DownloadContextListener", "", "Fennenor.OkDownloadLib.IDownloadContextListenerInvoker")]
	public interface IDownloadContextListener : IJavaObject, IDisposable {
		/// <summary>
		/// The signature "(…DownloadContext;)V" means one DownloadContext argument and a void
		/// return; the C# parameters must stay in step with this string or the registered method no
		/// longer matches the Java one.
		/// </summary>
		[Register ("queueEnd", "(Lcom/fennenor/okdownload/DownloadContext;)V", "GetQueueEnd_Lcom_fennenor_okdownload_DownloadContext_Handler:Fennenor.OkDownloadLib.IDownloadContextListenerInvoker, OkDownload")]
		void QueueEnd (global::Fennenor.OkDownloadLib.DownloadContext context);

		/// <summary>
		/// The trailing "I" in the signature is the int remainCount, and java.lang.Exception binds
		/// to Java.Lang.Exception rather than System.Exception. IDownloadListener also declares a
		/// Java "taskEnd", but with a different signature and connector, so each dispatches
		/// separately.
		/// </summary>
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadContext;Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;I)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadContext_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_IHandler:Fennenor.OkDownloadLib.IDownloadContextListenerInvoker, OkDownload")]
		void TaskEnd (global::Fennenor.OkDownloadLib.DownloadContext context, global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause, int remainCount);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload']/interface[@name='DownloadListener']"
	[Register ("com/fennenor/okdownload/DownloadListener", "", "Fennenor.OkDownloadLib.IDownloadListenerInvoker")]
	public interface IDownloadListener : IJavaObject, IDisposable {
		/// <summary>
		/// The two "I" entries map in order to blockIndex and responseCode. The signature only says
		/// java.util.Map because Java generics are erased; the header-name to value-list shape is
		/// recorded solely by the C# IDictionary&lt;string, IList&lt;string&gt;&gt; type.
		/// </summary>
		[Register ("connectEnd", "(Lcom/fennenor/okdownload/DownloadTask;IILjava/util/Map;)V", "GetConnectEnd_Lcom_fennenor_okdownload_DownloadTask_IILjava_util_Map_Handler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void ConnectEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, int responseCode, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> responseHeaderFields);
		/// <summary>
		/// Unlike ConnectEnd, this start callback carries no response code, only the block index
		/// and the request headers.
		/// </summary>
		[Register ("connectStart", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectStart_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void ConnectStart (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> requestHeaderFields);
		/// <summary>
		/// The trial variants take no block index, so the signature has one "I" for the response
		/// code where ConnectEnd has two.
		/// </summary>
		[Register ("connectTrialEnd", "(Lcom/fennenor/okdownload/DownloadTask;ILjava/util/Map;)V", "GetConnectTrialEnd_Lcom_fennenor_okdownload_DownloadTask_ILjava_util_Map_Handler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void ConnectTrialEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int responseCode, System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> responseHeaderFields);
		[Register ("connectTrialStart", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/util/Map;)V", "GetConnectTrialStart_Lcom_fennenor_okdownload_DownloadTask_Ljava_util_Map_Handler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void ConnectTrialStart (global::Fennenor.OkDownloadLib.DownloadTask task, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> requestHeaderFields);
		/// <summary>
		/// Differs from DownloadFromBreakpoint only by the extra ResumeFailedCause argument.
		/// </summary>
		[Register ("downloadFromBeginning", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", "GetDownloadFromBeginning_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Lcom_fennenor_okdownload_core_cause_ResumeFailedCause_Handler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void DownloadFromBeginning (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info, global::Fennenor.OkDownloadLib.Core.Cause.ResumeFailedCause cause);
		[Register ("downloadFromBreakpoint", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;)V", "GetDownloadFromBreakpoint_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_breakpoint_BreakpointInfo_Handler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void DownloadFromBreakpoint (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfo info);
		/// <summary>
		/// "J" is a Java long, bound to a 64-bit C# long. FetchStart, FetchProgress and FetchEnd
		/// share the signature "(…DownloadTask;IJ)V" and differ only by Java name, which is why
		/// each connector repeats the "_IJHandler" suffix.
		/// </summary>
		[Register ("fetchEnd", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchEnd_Lcom_fennenor_okdownload_DownloadTask_IJHandler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void FetchEnd (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength);
		/// <summary>
		/// Same types as FetchEnd; the long here is named increaseBytes rather than contentLength.
		/// </summary>
		[Register ("fetchProgress", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchProgress_Lcom_fennenor_okdownload_DownloadTask_IJHandler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void FetchProgress (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long increaseBytes);
		[Register ("fetchStart", "(Lcom/fennenor/okdownload/DownloadTask;IJ)V", "GetFetchStart_Lcom_fennenor_okdownload_DownloadTask_IJHandler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void FetchStart (global::Fennenor.OkDownloadLib.DownloadTask task, int blockIndex, long contentLength);
		/// <summary>
		/// This per-task taskEnd has three arguments and no remaining count, unlike the context
		/// listener's version.
		/// </summary>
		[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void TaskEnd (global::Fennenor.OkDownloadLib.DownloadTask task, global::Fennenor.OkDownloadLib.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause);
		[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler:Fennenor.OkDownloadLib.IDownloadListenerInvoker, OkDownload")]
		void TaskStart (global::Fennenor.OkDownloadLib.DownloadTask task);
	}
}
