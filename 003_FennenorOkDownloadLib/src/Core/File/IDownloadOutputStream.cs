namespace Fennenor.OkDownloadLib.Core.File
{
	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/DownloadOutputStream", "", "Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamInvoker")]
	public partial interface IDownloadOutputStream : global::Android.Runtime.IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler:Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamInvoker, OkDownload")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='flushAndSync' and count(parameter)=0]"
		[global::Android.Runtime.Register ("flushAndSync", "()V", "GetFlushAndSyncHandler:Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamInvoker, OkDownload")]
		void FlushAndSync ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='seek' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("seek", "(J)V", "GetSeek_JHandler:Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamInvoker, OkDownload")]
		void Seek (long offset);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='setLength' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("setLength", "(J)V", "GetSetLength_JHandler:Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamInvoker, OkDownload")]
		void SetLength (long newLength);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream']/method[@name='write' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("write", "([BII)V", "GetWrite_arrayBIIHandler:Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamInvoker, OkDownload")]
		void Write (byte[] b, int off, int len);
	}

	[global::Android.Runtime.Register ("com/fennenor/okdownload/core/file/DownloadOutputStream$Factory", "", "Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamFactoryInvoker")]
	public partial interface IDownloadOutputStreamFactory : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream.Factory']/method[@name='create' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Landroid/net/Uri;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;", "GetCreate_Landroid_content_Context_Landroid_net_Uri_IHandler:Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamFactoryInvoker, OkDownload")]
		
		IDownloadOutputStream Create (global::Android.Content.Context context, global::Android.Net.Uri uri, int flushBufferSize);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream.Factory']/method[@name='create' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.io.File'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;Ljava/io/File;I)Lcom/fennenor/okdownload/core/file/DownloadOutputStream;", "GetCreate_Landroid_content_Context_Ljava_io_File_IHandler:Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamFactoryInvoker, OkDownload")]
		
		IDownloadOutputStream Create (global::Android.Content.Context context, global::Java.IO.File file, int flushBufferSize);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.file']/interface[@name='DownloadOutputStream.Factory']/method[@name='supportSeek' and count(parameter)=0]"
		[global::Android.Runtime.Register ("supportSeek", "()Z", "GetSupportSeekHandler:Fennenor.OkDownloadLib.Core.File.IDownloadOutputStreamFactoryInvoker, OkDownload")]
		bool SupportSeek ();
	}

}
