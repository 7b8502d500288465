/*
 * Binds two Java interfaces for writing download data to storage. IDownloadOutputStreamFactory
 * builds an IDownloadOutputStream from an Android Context, a target given either as an Android Uri
 * or a Java File, and an int. The stream then takes Write(byte[], int, int) calls and can be
 * positioned with Seek, sized with SetLength, flushed with FlushAndSync and ended with Close. The
 * (J)V signatures show that Seek and SetLength take a 64-bit Java long, so offsets beyond the int
 * range can be expressed.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Fennenor.Okdownload.Core.File {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/DownloadOutputStream", "", "Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamInvoker")]
	public interface IDownloadOutputStream : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamInvoker, Com.Fennenor.Okdownload")] void Close ();
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='flushAndSync' and count(parameter)=0]"
		[Register ("flushAndSync", "()V", "GetFlushAndSyncHandler:Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamInvoker, Com.Fennenor.Okdownload")] void FlushAndSync ();
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='seek' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("seek", "(J)V", "GetSeek_JHandler:Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamInvoker, Com.Fennenor.Okdownload")] void Seek (long p0);
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='setLength' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setLength", "(J)V", "GetSetLength_JHandler:Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamInvoker, Com.Fennenor.Okdownload")] void SetLength (long p0);
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='write' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("write", "([BII)V", "GetWrite_arrayBIIHandler:Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamInvoker, Com.Fennenor.Okdownload")] void Write (byte[] p0, int p1, int p2);
	
	}

	/// <summary>
	/// Both Create overloads have the Java name create and take three parameters. Their JNI
	/// signatures differ only in the second type, Landroid/net/Uri; versus Ljava/io/File;, and each
	/// has its own handler name in the connector, so the runtime keeps the two apart. SupportSeek
	/// ("()Z") returns a Java boolean.
	/// </summary>
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/DownloadOutputStream$Factory", "", "Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactoryInvoker")]
	public interface IDownloadOutputStreamFactory : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream.Factory']/method[@name='create' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='int']]"
		[Register ("create", "(Landroid/content/Context;Landroid/net/Uri;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;", "GetCreate_Landroid_content_Context_Landroid_net_Uri_IHandler:Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactoryInvoker, Com.Fennenor.Okdownload")] global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream Create (global::Android.Content.Context p0, global::Android.Net.Uri p1, int p2);
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream.Factory']/method[@name='create' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.io.File'] and parameter[3][@type='int']]"
		[Register ("create", "(Landroid/content/Context;Ljava/io/File;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;", "GetCreate_Landroid_content_Context_Ljava_io_File_IHandler:Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactoryInvoker, Com.Fennenor.Okdownload")] global::Com.Fennenor.Okdownload.Core.File.IDownloadOutputStream Create (global::Android.Content.Context p0, global::Java.IO.File p1, int p2);
	
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream.Factory']/method[@name='supportSeek' and count(parameter)=0]"
		[Register ("supportSeek", "()Z", "GetSupportSeekHandler:Com.Fennenor.Okdownload.Core.File.IDownloadOutputStreamFactoryInvoker, Com.Fennenor.Okdownload")] bool SupportSeek ();
	
	}
}
