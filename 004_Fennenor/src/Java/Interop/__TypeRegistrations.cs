/*
 * Registers, with TypeManager, lookup functions that map Java class names in two packages to
 * managed types. Each package's table of "javaName:managedName" pairs is built on the first lookup
 * and then reused.
 */
using System;

namespace Java.Interop {

	internal class __TypeRegistrations {

		static string [] package_com_fennenor_okdownload_core_breakpoint_mappings;
		static string [] package_com_fennenor_okdownload_core_exception_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays are parallel: the package at index i is resolved by the converter at
			// index i.
			TypeManager.RegisterPackages (
					new string [] {
						"com/fennenor/okdownload/core/breakpoint",
						"com/fennenor/okdownload/core/exception",
					},
					new Converter<string, Type> [] {
						new Converter<string, Type> (lookup_com_fennenor_okdownload_core_breakpoint_package),
						new Converter<string, Type> (lookup_com_fennenor_okdownload_core_exception_package),
					});
		}

		/// <summary>
		/// Returns null when the table has no entry for the Java name; otherwise Type.GetType
		/// resolves the managed name, which also yields null if that type cannot be loaded.
		/// </summary>
		static Type Lookup (string [] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}

		static Type lookup_com_fennenor_okdownload_core_breakpoint_package (string klass)
		{
			// The table is created only once, on the first lookup in this package.
			if (package_com_fennenor_okdownload_core_breakpoint_mappings == null) {
				package_com_fennenor_okdownload_core_breakpoint_mappings = new string [] {
					"com/fennenor/okdownload/core/breakpoint/BlockInfoRow:Fennenor.OkDownloadLib.Core.Breakpoint.BlockInfoRow",
					"com/fennenor/okdownload/core/breakpoint/BreakpointInfoRow:Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointInfoRow",
					"com/fennenor/okdownload/core/breakpoint/BreakpointSQLiteHelper:Fennenor.OkDownloadLib.Core.Breakpoint.BreakpointSQLiteHelper",
					"com/fennenor/okdownload/core/breakpoint/RemitSyncExecutor:Fennenor.OkDownloadLib.Core.Breakpoint.RemitSyncExecutor",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_breakpoint_mappings, klass);
		}

		static Type lookup_com_fennenor_okdownload_core_exception_package (string klass)
		{
			if (package_com_fennenor_okdownload_core_exception_mappings == null) {
				package_com_fennenor_okdownload_core_exception_mappings = new string [] {
					"com/fennenor/okdownload/core/exception/SQLiteException:Fennenor.OkDownloadLib.Core.Exception.SQLiteException",
				};
			}
			return Lookup (package_com_fennenor_okdownload_core_exception_mappings, klass);
		}
	}
}
