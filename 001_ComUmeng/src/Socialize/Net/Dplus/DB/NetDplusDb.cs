/*
 * Exposes two existing Java classes to managed code through JNI: a database manager reached
 * through a static Get factory, and a SQLiteOpenHelper subclass. Each public method packs its
 * arguments into a stack array of JNI values and calls the Java method by name and signature
 * through the shared _members binding. It then releases any temporary local references and keeps
 * argument wrappers alive until the call returns. For the virtual methods, a lazily built and
 * cached delegate lets Java call back into a static n_ method, which finds the managed peer and
 * dispatches to the C# override, so a managed subclass can replace the Java behavior.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Runtime;
using Android.Database.Sqlite;
using Org.Json;
using Android.Database;
using Java.Interop;

namespace Com.Umeng.Socialize.Net.Dplus.DB
{
    /// <summary>
    /// DoNotGenerateAcw is set because the Java class already exists; the attribute only ties this
    /// managed type to that JNI class name so the runtime can map instances both ways.
    /// </summary>
    [Register("com/umeng/socialize/net/dplus/db/DBManager", DoNotGenerateAcw = true)]
    public class DBManager : Java.Lang.Object
    {
        /// <summary>
        /// Raw JNI handle of the bound Java class, read from the same _members binding used by
        /// every call below.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, such as the one returned
        /// by Get; transfer says whether the wrapper takes ownership of the passed reference.
        /// </summary>
        protected DBManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for Java-to-managed calls of closeDatabase; null until
        /// GetCloseDatabaseHandler first runs, then reused for every later request.
        /// </summary>
        static Delegate cb_closeDatabase;

        [Register("closeDatabase", "()V", "GetCloseDatabaseHandler")]
        public virtual unsafe void CloseDatabase()
        {
            // With no arguments, null is passed instead of an argument array; the string key is
            // the Java method name joined to its JNI signature, and a mismatch only shows up at
            // run time when the method lookup fails.
            _members.InstanceMethods.InvokeVirtualVoidMethod("closeDatabase.()V", this, null);
        }

        private static Delegate GetCloseDatabaseHandler()
        {
            // Creating the wrapper once and holding it in a static field keeps a single delegate
            // alive, so native code that holds it never points at a collected delegate.
            if (cb_closeDatabase == null)
                cb_closeDatabase = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_CloseDatabase);
            return cb_closeDatabase;
        }

        private static void n_CloseDatabase(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the Java caller; the lookup returns
            // the managed peer, and the virtual call then runs a managed override if one exists.
            DBManager __this = Java.Lang.Object.GetObject<DBManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CloseDatabase();
        }

        static Delegate cb_delete_Ljava_util_ArrayList_Ljava_lang_String_;

        [Register("delete", "(Ljava/util/ArrayList;Ljava/lang/String;)V", "GetDelete_Ljava_util_ArrayList_Ljava_lang_String_Handler")]
        public virtual unsafe void Delete(global::System.Collections.Generic.IList<Java.Lang.Integer> p0, string p1)
        {
            // The managed list is turned into a Java ArrayList local reference, because the Java
            // signature asks for ArrayList specifically.
            IntPtr native_p0 = Android.Runtime.JavaList<Java.Lang.Integer>.ToLocalJniHandle(p0);
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                // Two slots, filled in the order of the Java parameters: list first, then string.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod("delete.(Ljava/util/ArrayList;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Both local references are freed in finally, so they are released even when the
                // Java method throws; the JNI local reference table is limited, and leaks across
                // many calls can exhaust it.
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p1);
                // Keeps the caller's list wrapper from being collected before the call ends; p1
                // needs no such guard because it is a managed string already turned into a Java
                // string.
                GC.KeepAlive(p0);
            }
        }

        private static Delegate GetDelete_Ljava_util_ArrayList_Ljava_lang_String_Handler()
        {
            if (cb_delete_Ljava_util_ArrayList_Ljava_lang_String_ == null)
                cb_delete_Ljava_util_ArrayList_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_Delete_Ljava_util_ArrayList_Ljava_lang_String_);
            return cb_delete_Ljava_util_ArrayList_Ljava_lang_String_;
        }

        private static void n_Delete_Ljava_util_ArrayList_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            DBManager __this = Java.Lang.Object.GetObject<DBManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Java ArrayList as an IList without taking ownership of the
            // caller's reference.
            global::System.Collections.Generic.IList<Java.Lang.Integer> p0 = global::Android.Runtime.JavaList<Java.Lang.Integer>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Delete(p0, p1);
        }

        static Delegate cb_deleteTable_Ljava_lang_String_;

        [Register("deleteTable", "(Ljava/lang/String;)V", "GetDeleteTable_Ljava_lang_String_Handler")]
        public virtual unsafe void DeleteTable(string p0)
        {
            // Creates a new Java string local reference, which the finally block frees whether or
            // not deleteTable throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("deleteTable.(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        private static Delegate GetDeleteTable_Ljava_lang_String_Handler()
        {
            if (cb_deleteTable_Ljava_lang_String_ == null)
                cb_deleteTable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_DeleteTable_Ljava_lang_String_);
            return cb_deleteTable_Ljava_lang_String_;
        }

        private static void n_DeleteTable_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DBManager __this = Java.Lang.Object.GetObject<DBManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Java string to a managed string while leaving the caller's reference
            // untouched.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.DeleteTable(p0);
        }

        /// <summary>
        /// The empty connector means no callback is registered: Get is static, so managed code
        /// cannot override it.
        /// </summary>
        [Register("get", "(Landroid/content/Context;)Lcom/umeng/socialize/net/dplus/db/DBManager;", "")]
        public static unsafe DBManager Get(global::Android.Content.Context p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null context is sent as a zero handle, which Java receives as null.
            __args[0] = new JniArgumentValue(((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // A static invocation needs no instance, only the class binding held in _members.
            var __rm = _members.StaticMethods.InvokeObjectMethod("get.(Landroid/content/Context;)Lcom/umeng/socialize/net/dplus/db/DBManager;", __args);
            // TransferLocalRef hands the returned local reference to the wrapper, so no separate
            // DeleteLocalRef is needed here; a zero handle from Java yields null.
            var __r = global::Java.Lang.Object.GetObject<DBManager>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Keeps the context wrapper alive until the Java call and the result conversion are
            // done, since only its raw handle was passed.
            GC.KeepAlive(p0);
            return __r;
        }

        /// <summary>
        /// Cached callback delegate for insertAuth, built lazily in the same way as the other cb_
        /// fields.
        /// </summary>
        static Delegate cb_insertAuth_Lorg_json_JSONObject_;

        [Register("insertAuth", "(Lorg/json/JSONObject;)V", "GetInsertAuth_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void InsertAuth(JSONObject p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // The JSONObject is passed by its existing handle with no new local reference, so
            // unlike Delete there is nothing to free afterwards.
            _members.InstanceMethods.InvokeVirtualVoidMethod("insertAuth.(Lorg/json/JSONObject;)V", this, __args);
            GC.KeepAlive(p0);
        }

        private static Delegate GetInsertAuth_Lorg_json_JSONObject_Handler()
        {
            if (cb_insertAuth_Lorg_json_JSONObject_ == null)
                cb_insertAuth_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_InsertAuth_Lorg_json_JSONObject_);
            return cb_insertAuth_Lorg_json_JSONObject_;
        }

        private static void n_InsertAuth_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DBManager __this = Java.Lang.Object.GetObject<DBManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The JSON argument is wrapped without taking ownership; a null Java argument gives a
            // null p0.
            JSONObject p0 = Java.Lang.Object.GetObject<JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.InsertAuth(p0);
        }

        static Delegate cb_insertDau_Lorg_json_JSONObject_;

        /// <summary>
        /// Same marshalling as InsertAuth; only the Java method name inside the key string differs.
        /// </summary>
        [Register("insertDau", "(Lorg/json/JSONObject;)V", "GetInsertDau_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void InsertDau(JSONObject p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("insertDau.(Lorg/json/JSONObject;)V", this, __args);
            GC.KeepAlive(p0);
        }

        private static Delegate GetInsertDau_Lorg_json_JSONObject_Handler()
        {
            if (cb_insertDau_Lorg_json_JSONObject_ == null)
                cb_insertDau_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_InsertDau_Lorg_json_JSONObject_);
            return cb_insertDau_Lorg_json_JSONObject_;
        }

        private static void n_InsertDau_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DBManager __this = Java.Lang.Object.GetObject<DBManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject p0 = Java.Lang.Object.GetObject<JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.InsertDau(p0);
        }

        static Delegate cb_insertS_E_Lorg_json_JSONObject_;

        /// <summary>
        /// The underscore in insertS_E is part of the Java name, and it appears unchanged in the
        /// handler and callback names.
        /// </summary>
        [Register("insertS_E", "(Lorg/json/JSONObject;)V", "GetInsertS_E_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void InsertS_E(JSONObject p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("insertS_E.(Lorg/json/JSONObject;)V", this, __args);
            GC.KeepAlive(p0);
        }

        private static Delegate GetInsertS_E_Lorg_json_JSONObject_Handler()
        {
            if (cb_insertS_E_Lorg_json_JSONObject_ == null)
                cb_insertS_E_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_InsertS_E_Lorg_json_JSONObject_);
            return cb_insertS_E_Lorg_json_JSONObject_;
        }

        private static void n_InsertS_E_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DBManager __this = Java.Lang.Object.GetObject<DBManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject p0 = Java.Lang.Object.GetObject<JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.InsertS_E(p0);
        }

        static Delegate cb_insertStats_Lorg_json_JSONObject_;

        /// <summary>
        /// Same single-JSONObject pattern as the other insert methods, routed to the Java
        /// insertStats method.
        /// </summary>
        [Register("insertStats", "(Lorg/json/JSONObject;)V", "GetInsertStats_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void InsertStats(JSONObject p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("insertStats.(Lorg/json/JSONObject;)V", this, __args);
            GC.KeepAlive(p0);
        }

        private static Delegate GetInsertStats_Lorg_json_JSONObject_Handler()
        {
            if (cb_insertStats_Lorg_json_JSONObject_ == null)
                cb_insertStats_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_InsertStats_Lorg_json_JSONObject_);
            return cb_insertStats_Lorg_json_JSONObject_;
        }

        private static void n_InsertStats_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DBManager __this = Java.Lang.Object.GetObject<DBManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject p0 = Java.Lang.Object.GetObject<JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.InsertStats(p0);
        }

        static Delegate cb_insertUserInfo_Lorg_json_JSONObject_;

        /// <summary>
        /// Same single-JSONObject pattern, routed to the Java insertUserInfo method.
        /// </summary>
        [Register("insertUserInfo", "(Lorg/json/JSONObject;)V", "GetInsertUserInfo_Lorg_json_JSONObject_Handler")]
        public virtual unsafe void InsertUserInfo(JSONObject p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("insertUserInfo.(Lorg/json/JSONObject;)V", this, __args);
            GC.KeepAlive(p0);
        }

        private static Delegate GetInsertUserInfo_Lorg_json_JSONObject_Handler()
        {
            if (cb_insertUserInfo_Lorg_json_JSONObject_ == null)
                cb_insertUserInfo_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_InsertUserInfo_Lorg_json_JSONObject_);
            return cb_insertUserInfo_Lorg_json_JSONObject_;
        }

        private static void n_InsertUserInfo_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            DBManager __this = Java.Lang.Object.GetObject<DBManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            JSONObject p0 = Java.Lang.Object.GetObject<JSONObject>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.InsertUserInfo(p0);
        }

        /// <summary>
        /// Cached callback for select; its delegate type ends in IntPtr because the Java method
        /// returns an object reference.
        /// </summary>
        static Delegate cb_select_Ljava_lang_String_Ljava_util_ArrayList_DZ;

        [Register("select", "(Ljava/lang/String;Ljava/util/ArrayList;DZ)Lorg/json/JSONArray;", "GetSelect_Ljava_lang_String_Ljava_util_ArrayList_DZHandler")]
        public virtual unsafe global::Org.Json.JSONArray Select(string p0, global::System.Collections.Generic.IList<Java.Lang.Integer> p1, double p2, bool p3)
        {
            // Two temporary local references are created here and deleted after the result is
            // wrapped, while the double and bool go straight into argument slots as JNI
            // primitives.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p1 = global::Android.Runtime.JavaList<Java.Lang.Integer>.ToLocalJniHandle(p1);
            JniArgumentValue* __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(native_p0);
            __args[1] = new JniArgumentValue(native_p1);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            // InvokeVirtualObjectMethod is used because select returns a JSONArray reference
            // rather than void.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("select.(Ljava/lang/String;Ljava/util/ArrayList;DZ)Lorg/json/JSONArray;", this, __args);
            // The wrapper takes over the returned local reference before the argument references
            // are deleted.
            var __r = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            JNIEnv.DeleteLocalRef(native_p0);
            JNIEnv.DeleteLocalRef(native_p1);
            // Only the list wrapper is kept alive; the string was a managed value already copied
            // into a Java string.
            GC.KeepAlive(p1);
            return __r;
        }

        private static Delegate GetSelect_Ljava_lang_String_Ljava_util_ArrayList_DZHandler()
        {
            if (cb_select_Ljava_lang_String_Ljava_util_ArrayList_DZ == null)
                cb_select_Ljava_lang_String_Ljava_util_ArrayList_DZ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, double, bool, IntPtr>)n_Select_Ljava_lang_String_Ljava_util_ArrayList_DZ);
            return cb_select_Ljava_lang_String_Ljava_util_ArrayList_DZ;
        }

        private static IntPtr n_Select_Ljava_lang_String_Ljava_util_ArrayList_DZ(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2, bool p3)
        {
            DBManager __this = Java.Lang.Object.GetObject<DBManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<Java.Lang.Integer> p1 = global::Android.Runtime.JavaList<Java.Lang.Integer>.FromJniHandle(native_p1, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONArray __ret = __this.Select(p0, p1, p2, p3);
            // The managed result goes back to Java as a new local reference that becomes the
            // return value of the Java call; a null result is returned as a zero handle.
            return JNIEnv.ToLocalJniHandle(__ret);
        }

        /// <summary>
        /// Binds the Java class by name and resolves and caches the method IDs for the string keys
        /// used above; every member of DBManager goes through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/umeng/socialize/net/dplus/db/DBManager", typeof(DBManager));

        /// <summary>
        /// Makes the runtime use this class's binding rather than the one inherited from
        /// Java.Lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Handle of the class where the Java binding stops, paired with ThresholdType below.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            // The runtime compares this type with the instance's actual type to choose virtual or
            // non-virtual dispatch; when a managed subclass overrides a method and calls base, the
            // non-virtual path reaches the Java implementation instead of looping back into the
            // override.
            get { return _members.ManagedPeerType; }
        }
    }


    /// <summary>
    /// Binds the Java SQLiteOpenHelper subclass; its constructor takes only a context, so any
    /// database name and version the base helper needs are supplied by the Java constructor.
    /// </summary>
    [Register("com/umeng/socialize/net/dplus/db/StandardDBHelper", DoNotGenerateAcw = true)]
    public class StandardDBHelper : global::Android.Database.Sqlite.SQLiteOpenHelper
    {
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe StandardDBHelper(global::Android.Content.Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the runtime is building this peer for a Java object that
            // already exists, so creating a second object here is skipped.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // Passing GetType() lets a managed subclass get an instance of its own Java
            // counterpart rather than a plain StandardDBHelper; this step only allocates the
            // object.
            var __id = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;)V", GetType(), __args);
            // The handle is set before FinishCreateInstance so that Java callbacks made while the
            // Java constructor runs can already find this managed peer.
            SetHandle(__id.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the allocated object with the same context argument.
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;)V", this, __args);
            GC.KeepAlive(p0);
        }

        protected StandardDBHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached callback for onCreate, which SQLiteOpenHelper calls when the database is first
        /// created.
        /// </summary>
        static Delegate cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;

        [Register("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
        public override unsafe void OnCreate(global::Android.Database.Sqlite.SQLiteDatabase p0)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // Calls the Java onCreate; a managed override reaches it through base.OnCreate via the
            // non-virtual path chosen by the threshold members.
            _members.InstanceMethods.InvokeVirtualVoidMethod("onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V", this, __args);
            GC.KeepAlive(p0);
        }

        private static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler()
        {
            if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
                cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_);
            return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
        }

        private static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            StandardDBHelper __this = Java.Lang.Object.GetObject<StandardDBHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Database.Sqlite.SQLiteDatabase p0 = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Dispatches to OnCreate, which runs a managed override if the peer's type defines
            // one.
            __this.OnCreate(p0);
        }

        static Delegate cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;

        [Register("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler")]
        public override unsafe void OnUpgrade(global::Android.Database.Sqlite.SQLiteDatabase p0, int p1, int p2)
        {
            // Under SQLiteOpenHelper's onUpgrade contract, p1 and p2 are the old and new schema
            // versions; they are passed as JNI ints without conversion.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(((object)p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onUpgrade.(Landroid/database/sqlite/SQLiteDatabase;II)V", this, __args);
            GC.KeepAlive(p0);
        }

        private static Delegate GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler()
        {
            if (cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == null)
                cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int, int>)n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II);
            return cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
        }

        private static void n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            StandardDBHelper __this = Java.Lang.Object.GetObject<StandardDBHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Database.Sqlite.SQLiteDatabase p0 = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The database wrapper is obtained without ownership, because the Java helper owns
            // that reference for the duration of the upgrade.
            __this.OnUpgrade(p0, p1, p2);
        }

        /// <summary>
        /// Binds StandardDBHelper's Java class by name, separately from DBManager's binding; the
        /// constructor, callbacks and threshold members all resolve through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/umeng/socialize/net/dplus/db/StandardDBHelper", typeof(StandardDBHelper));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
    }
}
