/*
 * Binds the Java IRedirectHandler interface so managed code can implement or call a redirect
 * handler. It exposes the Java getRedirectLocation getter as the read-only property
 * RedirectLocation. It also binds HandleRedirect, which takes a download connection, a connected
 * result, and a string to string-list map. As in the listener interfaces, each Register connector
 * points at a handler getter on IRedirectHandlerInvoker.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Fennenor.OkDownloadLib.Core.Connection;

namespace Fennenor.OkDownloadLib
{

	/// <java-name>com/fennenor/okdownload/IRedirectHandler</java-name>
	[Register ("com/fennenor/okdownload/IRedirectHandler", "", "Fennenor.OkDownloadLib.IRedirectHandlerInvoker")]
	public interface IRedirectHandler : IJavaObject, IDisposable {

		/// <summary>
		/// The Java getter "getRedirectLocation" with signature "()Ljava/lang/String;" surfaces as
		/// a get-only C# property, so this binding declares no setter.
		/// </summary>
		string RedirectLocation {
			/// <java-name>getRedirectLocation.()Ljava/lang/String;</java-name>
			[Register ("getRedirectLocation", "()Ljava/lang/String;", "GetGetRedirectLocationHandler:Fennenor.OkDownloadLib.IRedirectHandlerInvoker, OkDownload")]
			get;
		}

		/// <java-name>handleRedirect.(Lcom/fennenor/okdownload/core/connection/DownloadConnection;Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;Ljava/util/Map;)V</java-name>
		[Register ("handleRedirect", "(Lcom/fennenor/okdownload/core/connection/DownloadConnection;Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;Ljava/util/Map;)V", "GetHandleRedirect_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Lcom_fennenor_okdownload_core_connection_DownloadConnection_Connected_Ljava_util_Map_Handler:Fennenor.OkDownloadLib.IRedirectHandlerInvoker, OkDownload")]
		void HandleRedirect (IDownloadConnection p0, global::Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnected p1, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> p2);
	}
}
