/*
 * Managed access to the static Java methods of com/fennenor/okdownload/StatusUtil and to its
 * nested Status enum. Most queries come in two overloads: one takes a DownloadTask, the other
 * takes url, parentPath and filename. The object-returning overloads go through InvokeWithTask or
 * InvokeWithPath and wrap the result with GetObject, which takes over the returned local
 * reference. The two boolean queries build their arguments inline in the same way. Nothing is
 * cached on the managed side, so every query and every Status constant read is a fresh JNI call.
 */
using Android.Runtime;
using Java.Interop;
using Com.Fennenor.Okdownload.Core.Breakpoint;
using System;

namespace Com.Fennenor.Okdownload
{
    [Register("com/fennenor/okdownload/StatusUtil", DoNotGenerateAcw = true)]
    public class StatusUtil : Java.Lang.Object
    {
        /// <summary>
        /// Lookup table for the outer Java class. Every static method key below is resolved through
        /// it, separately from the table kept by the nested Status.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/StatusUtil", typeof(StatusUtil));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType come from the same table as the static calls, so the
        /// base Object sees the same Java class that is invoked.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Lets the runtime wrap an existing Java StatusUtil object; transfer sets who owns the
        /// passed reference.
        /// </summary>
        protected StatusUtil(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a Java StatusUtil instance. All the queries below are static and do not need
        /// one.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe StatusUtil()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // A handle that is already set means the Java object exists and is only being paired
            // with this peer, so construction stops.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            // The handle must be attached before FinishCreateInstance, which works on this peer;
            // TransferLocalRef passes the local reference into the peer.
            SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// A null task becomes IntPtr.Zero, which JNI passes to Java as a null reference. A
        /// non-null task passes its existing handle, so no reference is created or freed here.
        /// </summary>
        private static IntPtr HandleOf(DownloadTask task)
        {
            return task == null ? IntPtr.Zero : task.Handle;
        }

        /// <summary>
        /// Returns the raw local reference from the static call without wrapping it. The caller
        /// owns it, and every caller here releases it through GetObject with TransferLocalRef.
        /// </summary>
        private static unsafe JniObjectReference InvokeWithTask(string method, DownloadTask task)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(HandleOf(task));
            return _members.StaticMethods.InvokeObjectMethod(method, args);
        }

        /// <summary>
        /// Each string becomes a new Java local reference owned by this method. The finally block
        /// deletes all three after the call, even if Java throws, so repeated queries do not fill
        /// the local reference table. The result reference is not touched by that cleanup and
        /// passes to the caller.
        /// </summary>
        private static unsafe JniObjectReference InvokeWithPath(string method, string url, string parentPath, string filename)
        {
            IntPtr nativeUrl = JNIEnv.NewString(url);
            IntPtr nativeParentPath = JNIEnv.NewString(parentPath);
            IntPtr nativeFilename = JNIEnv.NewString(filename);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeUrl);
                args[1] = new JniArgumentValue(nativeParentPath);
                args[2] = new JniArgumentValue(nativeFilename);
                return _members.StaticMethods.InvokeObjectMethod(method, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeUrl);
                JNIEnv.DeleteLocalRef(nativeParentPath);
                JNIEnv.DeleteLocalRef(nativeFilename);
            }
        }

        /// <summary>
        /// GetObject wraps the returned BreakpointInfo reference in a managed peer and, through
        /// TransferLocalRef, releases the local reference; a null Java result gives null.
        /// </summary>
        [Register("getCurrentInfo", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "")]
        public static unsafe BreakpointInfo GetCurrentInfo(DownloadTask task)
        {
            JniObjectReference result = InvokeWithTask("getCurrentInfo.(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", task);
            return GetObject<BreakpointInfo>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same result handling as the task overload; only the argument marshalling differs.
        /// </summary>
        [Register("getCurrentInfo", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", "")]
        public static unsafe BreakpointInfo GetCurrentInfo(string url, string parentPath, string filename)
        {
            JniObjectReference result = InvokeWithPath("getCurrentInfo.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;", url, parentPath, filename);
            return GetObject<BreakpointInfo>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The result is one of the Status enum's Java constants, wrapped the same way as
        /// BreakpointInfo.
        /// </summary>
        [Register("getStatus", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/StatusUtil$Status;", "")]
        public static unsafe Status GetStatus(DownloadTask task)
        {
            JniObjectReference result = InvokeWithTask("getStatus.(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/StatusUtil$Status;", task);
            return GetObject<Status>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("getStatus", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fennenor/okdownload/StatusUtil$Status;", "")]
        public static unsafe Status GetStatus(string url, string parentPath, string filename)
        {
            JniObjectReference result = InvokeWithPath("getStatus.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/fennenor/okdownload/StatusUtil$Status;", url, parentPath, filename);
            return GetObject<Status>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// A Java boolean comes back as a plain value, so no result reference needs releasing; only
        /// the task handle is marshalled.
        /// </summary>
        [Register("isCompleted", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "")]
        public static unsafe bool IsCompleted(DownloadTask task)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(HandleOf(task));
            return _members.StaticMethods.InvokeBooleanMethod("isCompleted.(Lcom/fennenor/okdownload/DownloadTask;)Z", args);
        }

        /// <summary>
        /// Repeats InvokeWithPath's string marshalling inline because that helper returns an object
        /// reference, not a boolean. The three local references are still deleted in finally.
        /// </summary>
        [Register("isCompleted", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", "")]
        public static unsafe bool IsCompleted(string url, string parentPath, string filename)
        {
            IntPtr nativeUrl = JNIEnv.NewString(url);
            IntPtr nativeParentPath = JNIEnv.NewString(parentPath);
            IntPtr nativeFilename = JNIEnv.NewString(filename);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeUrl);
                args[1] = new JniArgumentValue(nativeParentPath);
                args[2] = new JniArgumentValue(nativeFilename);
                return _members.StaticMethods.InvokeBooleanMethod("isCompleted.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Z", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeUrl);
                JNIEnv.DeleteLocalRef(nativeParentPath);
                JNIEnv.DeleteLocalRef(nativeFilename);
            }
        }

        /// <summary>
        /// Despite the Is prefix, this returns a Status, not a bool, as the Java signature states,
        /// so callers compare the result with the Status constants.
        /// </summary>
        [Register("isCompletedOrUnknown", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/StatusUtil$Status;", "")]
        public static unsafe Status IsCompletedOrUnknown(DownloadTask task)
        {
            JniObjectReference result = InvokeWithTask("isCompletedOrUnknown.(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/StatusUtil$Status;", task);
            return GetObject<Status>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Takes only a task; a null task reaches Java as null through HandleOf.
        /// </summary>
        [Register("isSameTaskPendingOrRunning", "(Lcom/fennenor/okdownload/DownloadTask;)Z", "")]
        public static unsafe bool IsSameTaskPendingOrRunning(DownloadTask task)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(HandleOf(task));
            return _members.StaticMethods.InvokeBooleanMethod("isSameTaskPendingOrRunning.(Lcom/fennenor/okdownload/DownloadTask;)Z", args);
        }

        /// <summary>
        /// Managed view of the enum nested in the Java StatusUtil; the $ in the registered name is
        /// the JNI form of a nested class. It keeps its own _members table apart from the outer
        /// class's table.
        /// </summary>
        [Register("com/fennenor/okdownload/StatusUtil$Status", DoNotGenerateAcw = true)]
        public sealed class Status : Java.Lang.Enum
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/StatusUtil$Status", typeof(Status));

            /// <summary>
            /// Reads a static field by its "NAME.type" key and wraps the object, releasing the
            /// local reference. Each constant property calls it on every access, so nothing is
            /// cached and each read costs a JNI field lookup.
            /// </summary>
            private static Status ReadField(string field)
            {
                JniObjectReference value = _members.StaticFields.GetObjectValue(field);
                return GetObject<Status>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Each field name must match the Java constant exactly; a mismatch shows up only when
            /// that property is first read.
            /// </summary>
            [Register("COMPLETED")]
            public static Status Completed
            {
                get { return ReadField("COMPLETED.Lcom/fennenor/okdownload/StatusUtil$Status;"); }
            }

            [Register("IDLE")]
            public static Status Idle
            {
                get { return ReadField("IDLE.Lcom/fennenor/okdownload/StatusUtil$Status;"); }
            }

            [Register("PENDING")]
            public static Status Pending
            {
                get { return ReadField("PENDING.Lcom/fennenor/okdownload/StatusUtil$Status;"); }
            }

            [Register("RUNNING")]
            public static Status Running
            {
                get { return ReadField("RUNNING.Lcom/fennenor/okdownload/StatusUtil$Status;"); }
            }

            [Register("UNKNOWN")]
            public static Status Unknown
            {
                get { return ReadField("UNKNOWN.Lcom/fennenor/okdownload/StatusUtil$Status;"); }
            }

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal, so managed code cannot create new Status values; only the runtime wraps
            /// the existing Java constants.
            /// </summary>
            internal Status(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Maps a constant name, such as "RUNNING", to its Status through Java valueOf. A name
            /// that matches no constant makes Java's enum valueOf throw IllegalArgumentException.
            /// The temporary Java string is deleted in finally whether or not the call throws.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/fennenor/okdownload/StatusUtil$Status;", "")]
            public static unsafe Status ValueOf(string name)
            {
                IntPtr nativeName = JNIEnv.NewString(name);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeName);
                    JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/fennenor/okdownload/StatusUtil$Status;", args);
                    return GetObject<Status>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            /// <summary>
            /// GetArray copies the Java array into a new managed Status[] and, through
            /// TransferLocalRef, releases the array reference, so the returned array is not tied to
            /// the Java one.
            /// </summary>
            [Register("values", "()[Lcom/fennenor/okdownload/StatusUtil$Status;", "")]
            public static unsafe Status[] Values()
            {
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/fennenor/okdownload/StatusUtil$Status;", null);
                return (Status[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(Status));
            }
        }
    }
}
