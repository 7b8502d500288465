/*
 * Declares the C# side of three Java connection interfaces so .NET code can call Java
 * implementations and also implement them for Java to call. The flow follows the return types. A
 * factory's Create(string) yields an IDownloadConnection. Headers are added and the request method
 * is set on that connection before Execute. Execute returns an IDownloadConnectionConnected, which
 * exposes the response code, headers, redirect location and body stream. Every member carries a
 * Register attribute with three parts: the Java method name, its JNI signature, and a connector
 * naming the handler method and invoker type that the Android runtime uses to route calls.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Fennenor.Okdownload.Core.Connection {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/connection/DownloadConnection", "", "Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionInvoker")]
	public interface IDownloadConnection : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='addHeader' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addHeader", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionInvoker, Com.Fennenor.Okdownload")] void AddHeader (string p0, string p1);
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='execute' and count(parameter)=0]"
		[Register ("execute", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetExecuteHandler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionInvoker, Com.Fennenor.Okdownload")] global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnected Execute ();
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='getRequestProperties' and count(parameter)=0]"
		System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> RequestProperties {
			// The JNI signature returns a raw java.util.Map, because Java generics are erased, so
			// the IDictionary<string, IList<string>> element types come from the binding's
			// declaration and not from the Java signature.
			[Register ("getRequestProperties", "()Ljava/util/Map;", "GetGetRequestPropertiesHandler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionInvoker, Com.Fennenor.Okdownload")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='getRequestProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getRequestProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetRequestProperty_Ljava_lang_String_Handler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionInvoker, Com.Fennenor.Okdownload")] string GetRequestProperty (string p0);
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionInvoker, Com.Fennenor.Okdownload")] void Release ();
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='setRequestMethod' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setRequestMethod", "(Ljava/lang/String;)Z", "GetSetRequestMethod_Ljava_lang_String_Handler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionInvoker, Com.Fennenor.Okdownload")] bool SetRequestMethod (string p0);
	
	}

	/// <summary>
	/// The '$' in the Java name marks Connected as a type nested inside DownloadConnection. C#
	/// flattens it to IDownloadConnectionConnected, and Execute returns it as the result of running
	/// a connection.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/connection/DownloadConnection$Connected", "", "Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnectedInvoker")]
	public interface IDownloadConnectionConnected : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getInputStream' and count(parameter)=0]"
		global::System.IO.Stream InputStream {
			// Java returns a java.io.InputStream ("()Ljava/io/InputStream;"), which the binding
			// surfaces as a System.IO.Stream, so reads pass through to the Java stream.
			[Register ("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnectedInvoker, Com.Fennenor.Okdownload")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getRedirectLocation' and count(parameter)=0]"
		string RedirectLocation {
			// Only a getter is registered, so this property is read-only from C#; the Java String
			// result is marshalled to a .NET string.
			[Register ("getRedirectLocation", "()Ljava/lang/String;", "GetGetRedirectLocationHandler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnectedInvoker, Com.Fennenor.Okdownload")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getResponseCode' and count(parameter)=0]"
		int ResponseCode {
			// The JNI return code "I" is a 32-bit Java int, which matches C# int exactly, so the
			// value needs no conversion.
			[Register ("getResponseCode", "()I", "GetGetResponseCodeHandler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnectedInvoker, Com.Fennenor.Okdownload")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getResponseHeaderField' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getResponseHeaderField", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetResponseHeaderField_Ljava_lang_String_Handler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnectedInvoker, Com.Fennenor.Okdownload")] string GetResponseHeaderField (string p0);
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getResponseHeaderFields' and count(parameter)=0]"
		System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> ResponseHeaderFields {
			// As with RequestProperties, the Java method returns a raw Map. GetResponseHeaderField
			// is the single-name lookup that returns one string, while this property returns every
			// header name with its list of values.
			[Register ("getResponseHeaderFields", "()Ljava/util/Map;", "GetGetResponseHeaderFieldsHandler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionConnectedInvoker, Com.Fennenor.Okdownload")] get;
		}

	}

	/// <summary>
	/// Create is this factory's only member: it takes one string and returns a new
	/// IDownloadConnection, which is the start of the request path described above.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/connection/DownloadConnection$Factory", "", "Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionFactoryInvoker")]
	public interface IDownloadConnectionFactory : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Factory']/method[@name='create' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("create", "(Ljava/lang/String;)Lcom/fennenor/okdownload/core/connection/DownloadConnection;", "GetCreate_Ljava_lang_String_Handler:Com.Fennenor.Okdownload.Core.Connection.IDownloadConnectionFactoryInvoker, Com.Fennenor.Okdownload")] global::Com.Fennenor.Okdownload.Core.Connection.IDownloadConnection Create (string p0);
	
	}
}
