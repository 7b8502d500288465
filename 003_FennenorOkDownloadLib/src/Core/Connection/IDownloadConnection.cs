/*
 * Presents three Java interfaces from the connection package to C#, chained by their return types:
 * IDownloadConnectionFactory.Create takes a url string and returns an IDownloadConnection, and
 * that connection's Execute returns an IDownloadConnectionConnected. The request side holds header
 * and request-method members plus Release, and the connected side reads back the response code,
 * headers, redirect location and body stream. The Java connected and factory types are nested in
 * DownloadConnection, as the $Connected and $Factory in their Register names show, but here they
 * are top-level interfaces whose names join the outer and inner names. Every member reaches its
 * Java method through its own Register entry and the Invoker type named on its interface.
 */
namespace Fennenor.OkDownloadLib.Core.Connection
{
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/connection/DownloadConnection", "", "Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionInvoker")]
	
	public partial interface IDownloadConnection : global::Android.Runtime.IJavaObject {
		
		/// <summary>
		/// Java's getRequestProperties returns a java.util.Map, and the JNI signature
		/// ()Ljava/util/Map; carries no type arguments, so the key and value types seen here come
		/// only from the C# declaration: each string key maps to a list of strings, which lets one
		/// name hold several values. GetRequestProperty below takes one key and returns a single
		/// string instead of the whole list.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> RequestProperties {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='getRequestProperties' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestProperties", "()Ljava/util/Map;", "GetGetRequestPropertiesHandler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionInvoker, OkDownload")]
			get;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='addHeader' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("addHeader", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionInvoker, OkDownload")]
		
		void AddHeader (string name, string value);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='execute' and count(parameter)=0]"
		[global::Android.Runtime.Register ("execute", "()Lcom/fennenor/okdownload/core/connection/DownloadConnection$Connected;", "GetExecuteHandler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionInvoker, OkDownload")]
		IDownloadConnectionConnected Execute ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='getRequestProperty' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getRequestProperty", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetRequestProperty_Ljava_lang_String_Handler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionInvoker, OkDownload")]
		string GetRequestProperty (string key);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionInvoker, OkDownload")]
		
		void Release ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection']/method[@name='setRequestMethod' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setRequestMethod", "(Ljava/lang/String;)Z", "GetSetRequestMethod_Ljava_lang_String_Handler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionInvoker, OkDownload")]
		bool SetRequestMethod (string method);
	}

	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/connection/DownloadConnection$Connected", "", "Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnectedInvoker")]
	public partial interface IDownloadConnectionConnected : global::Android.Runtime.IJavaObject {
		
		/// <summary>
		/// The signature ()Ljava/io/InputStream; returns a Java input stream, which C# sees as
		/// System.IO.Stream, so the response body is read with ordinary Stream calls. It is
		/// get-only, as is every property on this interface.
		/// </summary>
		global::System.IO.Stream InputStream {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getInputStream' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnectedInvoker, OkDownload")]
			get;
		}
		
		/// <summary>
		/// Maps getRedirectLocation with signature ()Ljava/lang/String;, so the Java String result
		/// arrives as a C# string, and a Java null result comes through as a C# null.
		/// </summary>
		string RedirectLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getRedirectLocation' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRedirectLocation", "()Ljava/lang/String;", "GetGetRedirectLocationHandler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnectedInvoker, OkDownload")]
			get;
		}
		
		int ResponseCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getResponseCode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getResponseCode", "()I", "GetGetResponseCodeHandler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnectedInvoker, OkDownload")]
			get;
		}
		
		/// <summary>
		/// Like RequestProperties, this maps a java.util.Map with no type arguments, here from
		/// getResponseHeaderFields, to IDictionary&lt;string, IList&lt;string&gt;&gt;, with one key
		/// to a list of values. GetResponseHeaderField below instead takes one name and returns a
		/// single string, which is the simpler call when one value per header is enough.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> ResponseHeaderFields {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getResponseHeaderFields' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getResponseHeaderFields", "()Ljava/util/Map;", "GetGetResponseHeaderFieldsHandler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnectedInvoker, OkDownload")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Connected']/method[@name='getResponseHeaderField' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getResponseHeaderField", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetResponseHeaderField_Ljava_lang_String_Handler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionConnectedInvoker, OkDownload")]
		string GetResponseHeaderField (string name);
	}
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Factory']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/connection/DownloadConnection$Factory", "", "Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionFactoryInvoker")]
	public partial interface IDownloadConnectionFactory : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.connection']/interface[@name='DownloadConnection.Factory']/method[@name='create' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;)Lcom/fennenor/okdownload/core/connection/DownloadConnection;", "GetCreate_Ljava_lang_String_Handler:Fennenor.OkDownloadLib.Core.Connection.IDownloadConnectionFactoryInvoker, OkDownload")]
		
		IDownloadConnection Create (string url);
	}

}
