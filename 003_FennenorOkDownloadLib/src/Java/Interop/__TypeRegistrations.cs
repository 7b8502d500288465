/*
 * Maps Java class names in the com/fennenor/okdownload packages to their managed binding types for
 * the Android runtime. RegisterPackages gives TypeManager thirteen package names, each paired with
 * its own lookup method. A lookup method builds its package's string table the first time it is
 * called, then passes that table and the requested Java name to Lookup. Lookup asks TypeManager
 * for the matching managed type name and loads it with Type.GetType. The only shared state is the
 * static tables, and each one stays null until its package is first queried.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		/// <summary>
		/// One lazily built table per registered package. Each entry is a single string of the form
		/// "java/slash/Name:Managed.Dotted.Name". A table is filled only by its own lookup method,
		/// so a package that is never queried never allocates its array.
		/// </summary>
		static string[] package_com_fennenor_okdownload_core_exception_mappings;
		static string[] package_com_fennenor_okdownload_core_breakpoint_mappings;
		static string[] package_com_fennenor_okdownload_mappings;
		static string[] package_com_fennenor_okdownload_core_mappings;
		static string[] package_com_fennenor_okdownload_core_cause_mappings;
		static string[] package_com_fennenor_okdownload_core_connection_mappings;
		static string[] package_com_fennenor_okdownload_core_dispatcher_mappings;
		static string[] package_com_fennenor_okdownload_core_download_mappings;
		static string[] package_com_fennenor_okdownload_core_file_mappings;
		static string[] package_com_fennenor_okdownload_core_interceptor_mappings;
		static string[] package_com_fennenor_okdownload_core_interceptor_connect_mappings;
		static string[] package_com_fennenor_okdownload_core_listener_mappings;
		static string[] package_com_fennenor_okdownload_core_listener_assist_mappings;

		/// <summary>
		/// Only the package names and delegates are handed over here. No mapping table is built at
		/// this point, so the cost of each table is deferred to the first lookup in that package.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The package list and the delegate list are parallel arrays. The delegate at each
			// index serves the package at the same index, so adding, removing or reordering one
			// list means doing the same to the other. Package strings use slash-separated Java
			// names, such as "com/fennenor/okdownload/core", not dotted ones. Note that
			// "com/fennenor/okdownload" is listed separately from its subpackages.
			TypeManager.RegisterPackages (new string[] {
				"com/fennenor/okdownload/core/exception",
				"com/fennenor/okdownload/core/breakpoint",
				"com/fennenor/okdownload",
				"com/fennenor/okdownload/core",
				"com/fennenor/okdownload/core/cause",
				"com/fennenor/okdownload/core/connection",
				"com/fennenor/okdownload/core/dispatcher",
				"com/fennenor/okdownload/core/download",
				"com/fennenor/okdownload/core/file",
				"com/fennenor/okdownload/core/interceptor",
				"com/fennenor/okdownload/core/interceptor/connect",
				"com/fennenor/okdownload/core/listener",
				"com/fennenor/okdownload/core/listener/assist",
			}, new Converter<string, Type> [] {
				lookup_com_fennenor_okdownload_core_exception_package,
				lookup_com_fennenor_okdownload_core_breakpoint_package,
				lookup_com_fennenor_okdownload_package,
				lookup_com_fennenor_okdownload_core_package,
				lookup_com_fennenor_okdownload_core_cause_package,
				lookup_com_fennenor_okdownload_core_connection_package,
				lookup_com_fennenor_okdownload_core_dispatcher_package,
				lookup_com_fennenor_okdownload_core_download_package,
				lookup_com_fennenor_okdownload_core_file_package,
				lookup_com_fennenor_okdownload_core_interceptor_package,
				lookup_com_fennenor_okdownload_core_interceptor_connect_package,
				lookup_com_fennenor_okdownload_core_listener_package,
				lookup_com_fennenor_okdownload_core_listener_assist_package,
			});
		}

		/// <summary>
		/// Shared by every package lookup method. It returns null when the Java name has no entry
		/// in the given table. Otherwise it returns the managed type named after the colon of the
		/// matching entry, or null if that type cannot be found.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// Going by the entry format, t is the managed half of the matching entry, or null when
			// nothing matches. For example, "com/fennenor/okdownload/core/cause/EndCause" in the
			// cause table gives "Com.Fennenor.Okdownload.Core.Cause.EndCause".
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// The null test keeps Type.GetType from being called with null, which would throw
			// ArgumentNullException. The managed names carry no assembly part, so
			// Type.GetType(string) searches only the calling assembly and the core library. When
			// it finds no type there, it returns null rather than throwing.
			return t == null ? null : Type.GetType (t);
		}

		/// <summary>
		/// Resolves exception types, and it follows the same pattern as every lookup below. On the
		/// first call the field is null and the table is created. On later calls the existing array
		/// is reused.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_exception_package (string klass)
		{
			// After the first assignment this field is never set back to null by the shown code,
			// so the array literal below is skipped on every later call.
			if (package_com_fennenor_okdownload_core_exception_mappings == null) {
				// Entries appear in ordinal order of their Java names. Here that is plain
				// alphabetical order from DownloadSecurityException to ServerCanceledException.
				package_com_fennenor_okdownload_core_exception_mappings = new string [] {
					"com/fennenor/okdownload/core/exception/DownloadSecurityException:Com.Fennenor.Okdownload.Core.Exception.DownloadSecurityException",
					"com/fennenor/okdownload/core/exception/FileBusyAfterRunException:Com.Fennenor.Okdownload.Core.Exception.FileBusyAfterRunException",
					"com/fennenor/okdownload/core/exception/InterruptException:Com.Fennenor.Okdownload.Core.Exception.InterruptException",
					"com/fennenor/okdownload/core/exception/NetworkPolicyException:Com.Fennenor.Okdownload.Core.Exception.NetworkPolicyException",
					"com/fennenor/okdownload/core/exception/PreAllocateException:Com.Fennenor.Okdownload.Core.Exception.PreAllocateException",
					"com/fennenor/okdownload/core/exception/ResumeFailedException:Com.Fennenor.Okdownload.Core.Exception.ResumeFailedException",
					"com/fennenor/okdownload/core/exception/RetryException:Com.Fennenor.Okdownload.Core.Exception.RetryException",
					"com/fennenor/okdownload/core/exception/ServerCanceledException:Com.Fennenor.Okdownload.Core.Exception.ServerCanceledException",
				};
			}
			// If klass is a class of this package that is not listed, the result is null, just as
			// for a name from another package.
			return Lookup (package_com_fennenor_okdownload_core_exception_mappings, klass);
		}

		/// <summary>
		/// Resolves the breakpoint package's four classes. It holds no nested types, so every
		/// managed name is a plain dotted name.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_breakpoint_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_breakpoint_mappings == null) {
				package_com_fennenor_okdownload_core_breakpoint_mappings = new string [] {
					"com/fennenor/okdownload/core/breakpoint/BlockInfo:Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo",
					"com/fennenor/okdownload/core/breakpoint/BreakpointInfo:Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointInfo",
					"com/fennenor/okdownload/core/breakpoint/BreakpointStoreOnCache:Com.Fennenor.Okdownload.Core.Breakpoint.BreakpointStoreOnCache",
					"com/fennenor/okdownload/core/breakpoint/KeyToIdMap:Com.Fennenor.Okdownload.Core.Breakpoint.KeyToIdMap",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_breakpoint_mappings, klass);
		}

		/// <summary>
		/// Lookup for the root package. Only classes directly in "com/fennenor/okdownload" belong
		/// here; classes in core subpackages are resolved by their own methods.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_package (string klass)
		{
			// Nested Java classes use '$' in the Java half of an entry and '/' in the managed
			// half. For example, DownloadContext$Builder maps to
			// Com.Fennenor.Okdownload.DownloadContext/Builder. Because '$' sorts before letters,
			// each nested entry directly follows its outer class, ahead of names like
			// DownloadSerialQueue or OkDownloadProvider.
			if (package_com_fennenor_okdownload_mappings == null) {
				package_com_fennenor_okdownload_mappings = new string [] {
					"com/fennenor/okdownload/DownloadContext:Com.Fennenor.Okdownload.DownloadContext",
					"com/fennenor/okdownload/DownloadContext$AlterContext:Com.Fennenor.Okdownload.DownloadContext/AlterContext",
					"com/fennenor/okdownload/DownloadContext$Builder:Com.Fennenor.Okdownload.DownloadContext/Builder",
					"com/fennenor/okdownload/DownloadContext$QueueAttachListener:Com.Fennenor.Okdownload.DownloadContext/QueueAttachListener",
					"com/fennenor/okdownload/DownloadContext$QueueSet:Com.Fennenor.Okdownload.DownloadContext/QueueSet",
					"com/fennenor/okdownload/DownloadSerialQueue:Com.Fennenor.Okdownload.DownloadSerialQueue",
					"com/fennenor/okdownload/DownloadTask:Com.Fennenor.Okdownload.DownloadTask",
					"com/fennenor/okdownload/DownloadTask$Builder:Com.Fennenor.Okdownload.DownloadTask/Builder",
					"com/fennenor/okdownload/DownloadTask$MockTaskForCompare:Com.Fennenor.Okdownload.DownloadTask/MockTaskForCompare",
					"com/fennenor/okdownload/DownloadTask$TaskHideWrapper:Com.Fennenor.Okdownload.DownloadTask/TaskHideWrapper",
					"com/fennenor/okdownload/OkDownload:Com.Fennenor.Okdownload.OkDownload",
					"com/fennenor/okdownload/OkDownload$Builder:Com.Fennenor.Okdownload.OkDownload/Builder",
					"com/fennenor/okdownload/OkDownloadProvider:Com.Fennenor.Okdownload.OkDownloadProvider",
					"com/fennenor/okdownload/RedirectUtil:Com.Fennenor.Okdownload.RedirectUtil",
					"com/fennenor/okdownload/SpeedCalculator:Com.Fennenor.Okdownload.SpeedCalculator",
					"com/fennenor/okdownload/StatusUtil:Com.Fennenor.Okdownload.StatusUtil",
					"com/fennenor/okdownload/StatusUtil$Status:Com.Fennenor.Okdownload.StatusUtil/Status",
					"com/fennenor/okdownload/UnifiedListenerManager:Com.Fennenor.Okdownload.UnifiedListenerManager",
				};
			}
			// This is the largest table (eighteen entries), and it covers only names directly
			// under the root package.
			return Lookup (package_com_fennenor_okdownload_mappings, klass);
		}

		/// <summary>
		/// The core table holds four entries, including the nested Util$EmptyLogger. Classes in
		/// deeper packages, such as core/cause/EndCause, appear only in their own tables, not here.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_mappings == null) {
				package_com_fennenor_okdownload_core_mappings = new string [] {
					"com/fennenor/okdownload/core/IdentifiedTask:Com.Fennenor.Okdownload.Core.IdentifiedTask",
					"com/fennenor/okdownload/core/NamedRunnable:Com.Fennenor.Okdownload.Core.NamedRunnable",
					"com/fennenor/okdownload/core/Util:Com.Fennenor.Okdownload.Core.Util",
					"com/fennenor/okdownload/core/Util$EmptyLogger:Com.Fennenor.Okdownload.Core.Util/EmptyLogger",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_mappings, klass);
		}

		/// <summary>
		/// Worked trace: a request for "com/fennenor/okdownload/core/cause/ResumeFailedCause"
		/// builds this two-entry table, then matches the second entry. Lookup then loads
		/// "Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause".
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_cause_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_cause_mappings == null) {
				package_com_fennenor_okdownload_core_cause_mappings = new string [] {
					"com/fennenor/okdownload/core/cause/EndCause:Com.Fennenor.Okdownload.Core.Cause.EndCause",
					"com/fennenor/okdownload/core/cause/ResumeFailedCause:Com.Fennenor.Okdownload.Core.Cause.ResumeFailedCause",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_cause_mappings, klass);
		}

		/// <summary>
		/// DownloadUrlConnection and its three nested classes, Configuration, Factory and
		/// RedirectHandler. The nested ones use the '$' to '/' convention and sort directly after
		/// their outer class.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_connection_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_connection_mappings == null) {
				package_com_fennenor_okdownload_core_connection_mappings = new string [] {
					"com/fennenor/okdownload/core/connection/DownloadUrlConnection:Com.Fennenor.Okdownload.Core.Connection.DownloadUrlConnection",
					"com/fennenor/okdownload/core/connection/DownloadUrlConnection$Configuration:Com.Fennenor.Okdownload.Core.Connection.DownloadUrlConnection/Configuration",
					"com/fennenor/okdownload/core/connection/DownloadUrlConnection$Factory:Com.Fennenor.Okdownload.Core.Connection.DownloadUrlConnection/Factory",
					"com/fennenor/okdownload/core/connection/DownloadUrlConnection$RedirectHandler:Com.Fennenor.Okdownload.Core.Connection.DownloadUrlConnection/RedirectHandler",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_connection_mappings, klass);
		}

		/// <summary>
		/// The dispatcher package lists CallbackDispatcher, its nested DefaultTransmitListener, and
		/// DownloadDispatcher. The nested entry sits between the two top-level classes because '$'
		/// sorts before "Dispatcher".
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_dispatcher_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_dispatcher_mappings == null) {
				package_com_fennenor_okdownload_core_dispatcher_mappings = new string [] {
					"com/fennenor/okdownload/core/dispatcher/CallbackDispatcher:Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher",
					"com/fennenor/okdownload/core/dispatcher/CallbackDispatcher$DefaultTransmitListener:Com.Fennenor.Okdownload.Core.Dispatcher.CallbackDispatcher/DefaultTransmitListener",
					"com/fennenor/okdownload/core/dispatcher/DownloadDispatcher:Com.Fennenor.Okdownload.Core.Dispatcher.DownloadDispatcher",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_dispatcher_mappings, klass);
		}

		/// <summary>
		/// The download package has ten entries. DownloadCache and DownloadStrategy are each
		/// followed by their nested classes, for example DownloadCache$PreError mapping to
		/// DownloadCache/PreError.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_download_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_download_mappings == null) {
				package_com_fennenor_okdownload_core_download_mappings = new string [] {
					"com/fennenor/okdownload/core/download/BreakpointLocalCheck:Com.Fennenor.Okdownload.Core.Download.BreakpointLocalCheck",
					"com/fennenor/okdownload/core/download/BreakpointRemoteCheck:Com.Fennenor.Okdownload.Core.Download.BreakpointRemoteCheck",
					"com/fennenor/okdownload/core/download/ConnectTrial:Com.Fennenor.Okdownload.Core.Download.ConnectTrial",
					"com/fennenor/okdownload/core/download/DownloadCache:Com.Fennenor.Okdownload.Core.Download.DownloadCache",
					"com/fennenor/okdownload/core/download/DownloadCache$PreError:Com.Fennenor.Okdownload.Core.Download.DownloadCache/PreError",
					"com/fennenor/okdownload/core/download/DownloadCall:Com.Fennenor.Okdownload.Core.Download.DownloadCall",
					"com/fennenor/okdownload/core/download/DownloadChain:Com.Fennenor.Okdownload.Core.Download.DownloadChain",
					"com/fennenor/okdownload/core/download/DownloadStrategy:Com.Fennenor.Okdownload.Core.Download.DownloadStrategy",
					"com/fennenor/okdownload/core/download/DownloadStrategy$FilenameHolder:Com.Fennenor.Okdownload.Core.Download.DownloadStrategy/FilenameHolder",
					"com/fennenor/okdownload/core/download/DownloadStrategy$ResumeAvailableResponseCheck:Com.Fennenor.Okdownload.Core.Download.DownloadStrategy/ResumeAvailableResponseCheck",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_download_mappings, klass);
		}

		/// <summary>
		/// The file package lists two outer classes with nested types,
		/// DownloadUriOutputStream$Factory and MultiPointOutputStream$StreamsState, alongside
		/// FileLock and ProcessFileStrategy.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_file_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_file_mappings == null) {
				package_com_fennenor_okdownload_core_file_mappings = new string [] {
					"com/fennenor/okdownload/core/file/DownloadUriOutputStream:Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream",
					"com/fennenor/okdownload/core/file/DownloadUriOutputStream$Factory:Com.Fennenor.Okdownload.Core.File.DownloadUriOutputStream/Factory",
					"com/fennenor/okdownload/core/file/FileLock:Com.Fennenor.Okdownload.Core.File.FileLock",
					"com/fennenor/okdownload/core/file/MultiPointOutputStream:Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream",
					"com/fennenor/okdownload/core/file/MultiPointOutputStream$StreamsState:Com.Fennenor.Okdownload.Core.File.MultiPointOutputStream/StreamsState",
					"com/fennenor/okdownload/core/file/ProcessFileStrategy:Com.Fennenor.Okdownload.Core.File.ProcessFileStrategy",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_file_mappings, klass);
		}

		/// <summary>
		/// Only the three classes directly in the interceptor package are listed.
		/// CallServerInterceptor and HeaderInterceptor live in interceptor/connect and are resolved
		/// by the next method, not by this one.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_interceptor_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_interceptor_mappings == null) {
				package_com_fennenor_okdownload_core_interceptor_mappings = new string [] {
					"com/fennenor/okdownload/core/interceptor/BreakpointInterceptor:Com.Fennenor.Okdownload.Core.Interceptor.BreakpointInterceptor",
					"com/fennenor/okdownload/core/interceptor/FetchDataInterceptor:Com.Fennenor.Okdownload.Core.Interceptor.FetchDataInterceptor",
					"com/fennenor/okdownload/core/interceptor/RetryInterceptor:Com.Fennenor.Okdownload.Core.Interceptor.RetryInterceptor",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_interceptor_mappings, klass);
		}

		/// <summary>
		/// This table covers the interceptor/connect subpackage, which is registered as its own
		/// package name separate from interceptor.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_interceptor_connect_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_interceptor_connect_mappings == null) {
				package_com_fennenor_okdownload_core_interceptor_connect_mappings = new string [] {
					"com/fennenor/okdownload/core/interceptor/connect/CallServerInterceptor:Com.Fennenor.Okdownload.Core.Interceptor.Connect.CallServerInterceptor",
					"com/fennenor/okdownload/core/interceptor/connect/HeaderInterceptor:Com.Fennenor.Okdownload.Core.Interceptor.Connect.HeaderInterceptor",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_interceptor_connect_mappings, klass);
		}

		/// <summary>
		/// The ordering follows ordinal character codes. DownloadListener4$Listener4ModelCreator
		/// comes before DownloadListener4WithSpeed because '$' sorts before 'W'. The
		/// DownloadListener4 entries come before DownloadListenerBunch because '4' sorts before
		/// 'B'.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_listener_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_listener_mappings == null) {
				package_com_fennenor_okdownload_core_listener_mappings = new string [] {
					"com/fennenor/okdownload/core/listener/DownloadListener1:Com.Fennenor.Okdownload.Core.Listener.DownloadListener1",
					"com/fennenor/okdownload/core/listener/DownloadListener2:Com.Fennenor.Okdownload.Core.Listener.DownloadListener2",
					"com/fennenor/okdownload/core/listener/DownloadListener3:Com.Fennenor.Okdownload.Core.Listener.DownloadListener3",
					"com/fennenor/okdownload/core/listener/DownloadListener4:Com.Fennenor.Okdownload.Core.Listener.DownloadListener4",
					"com/fennenor/okdownload/core/listener/DownloadListener4$Listener4ModelCreator:Com.Fennenor.Okdownload.Core.Listener.DownloadListener4/Listener4ModelCreator",
					"com/fennenor/okdownload/core/listener/DownloadListener4WithSpeed:Com.Fennenor.Okdownload.Core.Listener.DownloadListener4WithSpeed",
					"com/fennenor/okdownload/core/listener/DownloadListenerBunch:Com.Fennenor.Okdownload.Core.Listener.DownloadListenerBunch",
					"com/fennenor/okdownload/core/listener/DownloadListenerBunch$Builder:Com.Fennenor.Okdownload.Core.Listener.DownloadListenerBunch/Builder",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_listener_mappings, klass);
		}

		/// <summary>
		/// The listener/assist table is the last of the thirteen. It lists three assist classes,
		/// each followed by its nested model class, plus ListenerModelHandler.
		/// </summary>
		static Type lookup_com_fennenor_okdownload_core_listener_assist_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_listener_assist_mappings == null) {
				package_com_fennenor_okdownload_core_listener_assist_mappings = new string [] {
					"com/fennenor/okdownload/core/listener/assist/Listener1Assist:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist",
					"com/fennenor/okdownload/core/listener/assist/Listener1Assist$Listener1Model:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener1Assist/Listener1Model",
					"com/fennenor/okdownload/core/listener/assist/Listener4Assist:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist",
					"com/fennenor/okdownload/core/listener/assist/Listener4Assist$Listener4Model:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4Assist/Listener4Model",
					"com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend",
					"com/fennenor/okdownload/core/listener/assist/Listener4SpeedAssistExtend$Listener4SpeedModel:Com.Fennenor.Okdownload.Core.Listener.Assist.Listener4SpeedAssistExtend/Listener4SpeedModel",
					"com/fennenor/okdownload/core/listener/assist/ListenerModelHandler:Com.Fennenor.Okdownload.Core.Listener.Assist.ListenerModelHandler",
				};
			}
			// Like every other lookup, the result is null for any name not listed above. This
			// includes classes of other packages that were passed here by mistake.
			return Lookup (package_com_fennenor_okdownload_core_listener_assist_mappings, klass);
		}
	}
}
