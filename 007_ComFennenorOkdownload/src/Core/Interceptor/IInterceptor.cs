// Binding of com.fennenor.okdownload.core.interceptor.Interceptor (in neither 003 nor 007), written in the generated style.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload.Core.Interceptor {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.fennenor.okdownload.core.interceptor']/interface[@name='Interceptor']"
	/// <summary>
	/// The Java interface Interceptor declares no methods of its own; its Connect and Fetch parts are
	/// IInterceptorConnect and IInterceptorFetch.
	/// </summary>
	[Register ("com/fennenor/okdownload/core/interceptor/Interceptor", "", "Com.Fennenor.Okdownload.Core.Interceptor.IInterceptorInvoker")]
	public partial interface IInterceptor : IJavaObject, IJavaPeerable {
	}
}
