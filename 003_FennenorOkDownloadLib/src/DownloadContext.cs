/*
 * Exposes a Java download-context class and its four nested Java classes to C# by forwarding each
 * member call across JNI. QueueSet holds per-queue settings through chained setters, and its
 * Commit returns a Builder; Builder gathers tasks through Bind, BindSetTask and Unbind, and its
 * Build returns a DownloadContext. DownloadContext starts or stops the batch, lists its tasks,
 * hands out an AlterContext whose ReplaceTask swaps one task for another, and can return to a
 * Builder through ToBuilder. Each class keeps one static JniPeerMembers table, and every wrapper
 * uses it to find the Java method by a name-plus-signature string. Each virtual member also has a
 * static n_ callback and a handler that lazily creates and caches a delegate for it, so a call
 * made on the Java side can reach an override in a managed subclass.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Fennenor.Okdownload
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext']"
	[global::Android.Runtime.Register ("com/fennenor/okdownload/DownloadContext", DoNotGenerateAcw=true)]
	public class DownloadContext : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.AlterContext']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/DownloadContext$AlterContext", DoNotGenerateAcw=true)]
		public class AlterContext : global::Java.Lang.Object {
			/// <summary>
			/// Per-class cache of the Java class reference and of method IDs, keyed by the strings
			/// passed to InstanceMethods. The type argument tells the runtime which managed type is
			/// the exact peer of this Java class. A managed subclass of AlterContext is therefore
			/// told apart from AlterContext itself when a call is dispatched.
			/// </summary>
			internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadContext$AlterContext", typeof (AlterContext));

			/// <summary>
			/// Raw JNI class handle, read from the cached peer type. It hides the inherited member
			/// of the same name, so code that asks this type for class_ref gets the AlterContext
			/// Java class rather than java.lang.Object.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returning the class-specific table makes every InstanceMethods call in this class
			/// resolve against the AlterContext Java class. This matters because the base class
			/// would otherwise look methods up on java.lang.Object, where replaceTask does not
			/// exist.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold values give the runtime the boundary class for dispatch decisions. An
			/// instance whose managed type is exactly this class is called virtually; a managed
			/// subclass has its base calls routed to this Java class's own implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Pairs with ThresholdClass: the managed type recorded in the peer table, which the
			/// runtime compares against the instance's actual type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor is protected and wraps an existing Java reference. In this file
			/// an AlterContext is obtained from DownloadContext.Alter or as the return of
			/// ReplaceTask, and the transfer flag decides whether the new wrapper takes over the
			/// given reference.
			/// </summary>
			protected AlterContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Holds the delegate that Java native registration binds to replaceTask. It starts
			/// null and is filled on the first handler call.
			/// </summary>
			static Delegate cb_replaceTask_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on ReplaceTask, so the runtime finds it by that
			/// string when a managed subclass overrides ReplaceTask. The first call builds the
			/// delegate through JNINativeWrapper, which adds exception marshaling around
			/// n_ReplaceTask. Later calls return the cached delegate.
			/// </summary>
			static Delegate GetReplaceTask_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadTask_Handler ()
			{
				if (cb_replaceTask_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadTask_ == null)
					cb_replaceTask_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReplaceTask_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadTask_);
				return cb_replaceTask_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadTask_;
			}

			/// <summary>
			/// Entry point from Java. It turns the three raw handles back into managed objects,
			/// calls the virtual ReplaceTask so an override runs, and hands the result back to Java
			/// as a fresh local reference.
			/// </summary>
			static IntPtr n_ReplaceTask_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldTask, IntPtr native_newTask)
			{
				// The jnienv overload resolves the receiver. DoNotTransfer leaves ownership of the
				// incoming reference with the Java caller, because JNI frees the references it
				// passed when the native call returns.
				global::Com.Fennenor.Okdownload.DownloadContext.AlterContext __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.AlterContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask oldTask = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_oldTask, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask newTask = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_newTask, JniHandleOwnership.DoNotTransfer);
				// Java expects a returned object as a local reference it will own. A null result
				// from the override becomes a zero handle, which Java sees as null.
				return JNIEnv.ToLocalJniHandle (__this.ReplaceTask (oldTask, newTask));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.AlterContext']/method[@name='replaceTask' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.DownloadTask']]"
			[Register ("replaceTask", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/DownloadContext$AlterContext;", "GetReplaceTask_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_DownloadTask_Handler")]
			public virtual unsafe DownloadContext.AlterContext ReplaceTask (global::Com.Fennenor.Okdownload.DownloadTask oldTask, global::Com.Fennenor.Okdownload.DownloadTask newTask)
			{
				// The key is the method name, a dot, then the JNI signature. Two parameters of
				// type DownloadTask followed by an AlterContext return must match the Java method
				// exactly, or the method-ID lookup fails at run time.
				const string __id = "replaceTask.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/DownloadContext$AlterContext;";
				try {
					// Argument array on the stack, sized to the two parameters. It lives only for
					// this call, which is enough because the JNI call is synchronous.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null managed task becomes a zero handle, so Java receives null instead of
					// a NullReferenceException being raised here. A non-null task passes its
					// existing handle, and no new reference is created that would need deleting.
					__args [0] = new JniArgumentValue ((oldTask == null) ? IntPtr.Zero : ((global::Java.Lang.Object) oldTask).Handle);
					__args [1] = new JniArgumentValue ((newTask == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newTask).Handle);
					// The instance-methods helper compares the instance's type with this class.
					// For an exact AlterContext it makes a normal virtual JNI call; for a managed
					// subclass it calls this class's Java method non-virtually, so a subclass
					// override that calls base does not loop back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef lets the lookup take over and release the returned local
					// reference. A zero handle yields null. If Java returns an object that already
					// has a managed peer, such as the receiver itself, that existing C# instance
					// is returned instead of a new wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.AlterContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/DownloadContext$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Same peer-table pattern as AlterContext, bound to the Builder Java class. Every
			/// Builder wrapper, including the three constructors, resolves through this field.
			/// </summary>
			internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadContext$Builder", typeof (Builder));

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when Java hands an existing Builder to managed code, for example as the return
			/// of QueueSet.Commit, DownloadContext.ToBuilder or the chained BindSetTask and
			/// SetListener.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/constructor[@name='DownloadContext.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// When Java itself created the object and the runtime is building its managed
				// peer, the handle is already set by this point. Returning here keeps a second
				// Java instance from being created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Passing the runtime type matters: for a plain Builder this creates the Java
					// Builder directly, while for a managed subclass the helper allocates the
					// subclass's own Java class, so overrides in that subclass can be reached from
					// Java.
					var __id = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					// TransferLocalRef lets the peer take over the local reference from creation
					// and keep its own longer-lived reference. The local reference must not be
					// used again after this call.
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					// The second phase of creation. It runs the Java constructor when the first
					// phase only allocated the object, which completes a managed-subclass
					// instance.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/constructor[@name='DownloadContext.Builder' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadContext.QueueSet']]"
			[Register (".ctor", "(Lcom/fennenor/okdownload/DownloadContext$QueueSet;)V", "")]
			public unsafe Builder (global::Com.Fennenor.Okdownload.DownloadContext.QueueSet set) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null QueueSet is passed to the Java constructor as null. Whether that is
					// accepted is decided on the Java side.
					__args [0] = new JniArgumentValue ((set == null) ? IntPtr.Zero : ((global::Java.Lang.Object) set).Handle);
					// The signature string selects the one-argument constructor among the three
					// Java overloads. It has to match both here and in FinishCreateInstance.
					var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/fennenor/okdownload/DownloadContext$QueueSet;)V", ((object) this).GetType (), __args);
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/fennenor/okdownload/DownloadContext$QueueSet;)V", this, __args);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/constructor[@name='DownloadContext.Builder' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadContext.QueueSet'] and parameter[2][@type='java.util.ArrayList']]"
			[Register (".ctor", "(Lcom/fennenor/okdownload/DownloadContext$QueueSet;Ljava/util/ArrayList;)V", "")]
			public unsafe Builder (global::Com.Fennenor.Okdownload.DownloadContext.QueueSet set, global::System.Collections.Generic.IList<global::Com.Fennenor.Okdownload.DownloadTask> taskArrayList) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The managed list is turned into a JNI handle before the try block, so the
				// finally block below only ever deletes a reference that was actually obtained.
				IntPtr native_taskArrayList = global::Android.Runtime.JavaList<global::Com.Fennenor.Okdownload.DownloadTask>.ToLocalJniHandle (taskArrayList);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((set == null) ? IntPtr.Zero : ((global::Java.Lang.Object) set).Handle);
					// The list goes in as the converted handle rather than a peer handle, because
					// an IList is not itself a Java object.
					__args [1] = new JniArgumentValue (native_taskArrayList);
					var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/fennenor/okdownload/DownloadContext$QueueSet;Ljava/util/ArrayList;)V", ((object) this).GetType (), __args);
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/fennenor/okdownload/DownloadContext$QueueSet;Ljava/util/ArrayList;)V", this, __args);
				} finally {
					// The list handle is a local reference owned by this constructor. It is
					// released even when construction throws, so local-reference slots do not pile
					// up when many Builders are created in a loop.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_taskArrayList);
				}
			}

			static Delegate cb_bind_Lcom_fennenor_okdownload_DownloadTask_Builder_;
#pragma warning disable 0169
			/// <summary>
			/// Registration handler for the bind overload that takes a task builder. The name of
			/// each handler is tied to its signature, so the two bind overloads never share a
			/// cached delegate.
			/// </summary>
			static Delegate GetBind_Lcom_fennenor_okdownload_DownloadTask_Builder_Handler ()
			{
				if (cb_bind_Lcom_fennenor_okdownload_DownloadTask_Builder_ == null)
					cb_bind_Lcom_fennenor_okdownload_DownloadTask_Builder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bind_Lcom_fennenor_okdownload_DownloadTask_Builder_);
				return cb_bind_Lcom_fennenor_okdownload_DownloadTask_Builder_;
			}

			/// <summary>
			/// The Java caller owns both incoming references. Only the returned task is handed back
			/// as a new local reference, which a null result turns into a zero handle.
			/// </summary>
			static IntPtr n_Bind_Lcom_fennenor_okdownload_DownloadTask_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_taskBuilder)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask.Builder taskBuilder = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask.Builder> (native_taskBuilder, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Bind (taskBuilder));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/method[@name='bind' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask.Builder']]"
			[Register ("bind", "(Lcom/fennenor/okdownload/DownloadTask$Builder;)Lcom/fennenor/okdownload/DownloadTask;", "GetBind_Lcom_fennenor_okdownload_DownloadTask_Builder_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadTask Bind (global::Com.Fennenor.Okdownload.DownloadTask.Builder taskBuilder)
			{
				const string __id = "bind.(Lcom/fennenor/okdownload/DownloadTask$Builder;)Lcom/fennenor/okdownload/DownloadTask;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null task builder maps to Java null. Its existing handle is reused, so the
					// finally block has nothing to release.
					__args [0] = new JniArgumentValue ((taskBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) taskBuilder).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The bound task comes back as a DownloadTask wrapper. A zero handle yields
					// null.
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_bind_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Registration handler for the bind overload that takes a URL string. It shares the
			/// lazy, cached creation used by every handler in this file.
			/// </summary>
			static Delegate GetBind_Ljava_lang_String_Handler ()
			{
				if (cb_bind_Ljava_lang_String_ == null)
					cb_bind_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bind_Ljava_lang_String_);
				return cb_bind_Ljava_lang_String_;
			}

			static IntPtr n_Bind_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the Java string into a managed string without taking ownership of the
				// reference. A zero handle yields a null string.
				string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Bind (url));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/method[@name='bind' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("bind", "(Ljava/lang/String;)Lcom/fennenor/okdownload/DownloadTask;", "GetBind_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadTask Bind (string url)
			{
				// Unlike object arguments, a managed string has no Java handle, so a new Java
				// string is created here. The local reference it returns belongs to this method.
				var native_url = JNIEnv.NewString (url);
				const string __id = "bind.(Ljava/lang/String;)Lcom/fennenor/okdownload/DownloadTask;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_url);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting in finally releases the Java string even if the call throws. A null
					// url produces a zero handle, and deleting it does nothing.
					JNIEnv.DeleteLocalRef (native_url);
				}
			}

			static Delegate cb_bindSetTask_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
			static Delegate GetBindSetTask_Lcom_fennenor_okdownload_DownloadTask_Handler ()
			{
				if (cb_bindSetTask_Lcom_fennenor_okdownload_DownloadTask_ == null)
					cb_bindSetTask_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_BindSetTask_Lcom_fennenor_okdownload_DownloadTask_);
				return cb_bindSetTask_Lcom_fennenor_okdownload_DownloadTask_;
			}

			/// <summary>
			/// Bridges Java calls of bindSetTask into a managed override, returning whatever
			/// Builder that override chooses.
			/// </summary>
			static IntPtr n_BindSetTask_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.BindSetTask (task));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/method[@name='bindSetTask' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
			[Register ("bindSetTask", "(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/DownloadContext$Builder;", "GetBindSetTask_Lcom_fennenor_okdownload_DownloadTask_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.Builder BindSetTask (global::Com.Fennenor.Okdownload.DownloadTask task)
			{
				const string __id = "bindSetTask.(Lcom/fennenor/okdownload/DownloadTask;)Lcom/fennenor/okdownload/DownloadContext$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The return type is Builder, so calls can be chained. If Java returns the
					// same Builder, the caller gets back this same C# object.
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// No arguments besides the receiver, so the callback only resolves the peer and hands
			/// the built context back as a local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/fennenor/okdownload/DownloadContext;", "GetBuildHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext Build ()
			{
				const string __id = "build.()Lcom/fennenor/okdownload/DownloadContext;";
				try {
					// Null is passed for the argument pointer because build takes no parameters.
					// The method ID is resolved from the signature string alone.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// This is the usual way to obtain a DownloadContext in this file, since that
					// class has no public constructor.
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setListener_Lcom_fennenor_okdownload_DownloadContextListener_;
#pragma warning disable 0169
			static Delegate GetSetListener_Lcom_fennenor_okdownload_DownloadContextListener_Handler ()
			{
				if (cb_setListener_Lcom_fennenor_okdownload_DownloadContextListener_ == null)
					cb_setListener_Lcom_fennenor_okdownload_DownloadContextListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_fennenor_okdownload_DownloadContextListener_);
				return cb_setListener_Lcom_fennenor_okdownload_DownloadContextListener_;
			}

			static IntPtr n_SetListener_Lcom_fennenor_okdownload_DownloadContextListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.IDownloadContextListener listener = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadContextListener> (native_listener, JniHandleOwnership.DoNotTransfer);
				// The listener is resolved as the interface type. Java passes any object
				// implementing the Java listener interface, and the runtime returns a matching
				// managed wrapper.
				return JNIEnv.ToLocalJniHandle (__this.SetListener (listener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadContextListener']]"
			[Register ("setListener", "(Lcom/fennenor/okdownload/DownloadContextListener;)Lcom/fennenor/okdownload/DownloadContext$Builder;", "GetSetListener_Lcom_fennenor_okdownload_DownloadContextListener_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.Builder SetListener (global::Com.Fennenor.Okdownload.IDownloadContextListener listener)
			{
				const string __id = "setListener.(Lcom/fennenor/okdownload/DownloadContextListener;)Lcom/fennenor/okdownload/DownloadContext$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The explicit cast requires the listener to derive from Java.Lang.Object. An
					// implementation of the interface that does not would throw
					// InvalidCastException here before any JNI call is made. A null listener maps
					// to Java null.
					__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_unbind_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
			static Delegate GetUnbind_Lcom_fennenor_okdownload_DownloadTask_Handler ()
			{
				// Unbind returns void, so the delegate type is an Action with no result, unlike
				// the Func-typed handlers used for methods that return objects.
				if (cb_unbind_Lcom_fennenor_okdownload_DownloadTask_ == null)
					cb_unbind_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Unbind_Lcom_fennenor_okdownload_DownloadTask_);
				return cb_unbind_Lcom_fennenor_okdownload_DownloadTask_;
			}

			/// <summary>
			/// Void callback: nothing is handed back to Java, so no local reference is created on
			/// the return path.
			/// </summary>
			static void n_Unbind_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				__this.Unbind (task);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/method[@name='unbind' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
			[Register ("unbind", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetUnbind_Lcom_fennenor_okdownload_DownloadTask_Handler")]
			public virtual unsafe void Unbind (global::Com.Fennenor.Okdownload.DownloadTask task)
			{
				const string __id = "unbind.(Lcom/fennenor/okdownload/DownloadTask;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
					// The void-method helper is used because the signature ends in V. Using an
					// object-returning helper with this ID would not match how the method is
					// declared.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			static Delegate cb_unbind_I;
#pragma warning disable 0169
			static Delegate GetUnbind_IHandler ()
			{
				if (cb_unbind_I == null)
					cb_unbind_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Unbind_I);
				return cb_unbind_I;
			}

			/// <summary>
			/// A primitive int crosses JNI by value, so it needs no peer lookup or reference
			/// handling before it reaches the managed Unbind.
			/// </summary>
			static void n_Unbind_I (IntPtr jnienv, IntPtr native__this, int id)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Unbind (id);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.Builder']/method[@name='unbind' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("unbind", "(I)V", "GetUnbind_IHandler")]
			public virtual unsafe void Unbind (int id)
			{
				const string __id = "unbind.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is packed straight into the argument slot. For example, an id of 42
					// reaches Java as the int 42, with no boxing and no reference to release.
					__args [0] = new JniArgumentValue (id);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueAttachListener']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/DownloadContext$QueueAttachListener", DoNotGenerateAcw=true)]
		public class QueueAttachListener : global::Com.Fennenor.Okdownload.Core.Listener.DownloadListener2 {
			/// <summary>
			/// Peer table for the listener type. Unlike the other nested classes, this one derives
			/// from DownloadListener2, so its TaskStart and TaskEnd are overrides of base members.
			/// </summary>
			internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadContext$QueueAttachListener", typeof (QueueAttachListener));

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the wrapping constructor is shown, so managed code in this file gets instances
			/// from Java or by subclassing.
			/// </summary>
			protected QueueAttachListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
#pragma warning disable 0169
			static Delegate GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler ()
			{
				if (cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ == null)
					cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_);
				return cb_taskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_;
			}

			/// <summary>
			/// Four raw handles arrive from Java: receiver, task, cause and the underlying
			/// exception. Each is resolved without taking ownership, and then the virtual TaskEnd
			/// is invoked so a managed subclass's override runs.
			/// </summary>
			static void n_TaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task, IntPtr native_cause, IntPtr native_realCause)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueAttachListener __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueAttachListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.Core.Cause.EndCause cause = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.Core.Cause.EndCause> (native_cause, JniHandleOwnership.DoNotTransfer);
				// The exception argument may be a zero handle, and in that case the lookup yields
				// null. Overrides of TaskEnd must allow a null realCause.
				global::Java.Lang.Exception realCause = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_realCause, JniHandleOwnership.DoNotTransfer);
				__this.TaskEnd (task, cause, realCause);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueAttachListener']/method[@name='taskEnd' and count(parameter)=3 and parameter[1][@type='com.fennenor.okdownload.DownloadTask'] and parameter[2][@type='com.fennenor.okdownload.core.cause.EndCause'] and parameter[3][@type='java.lang.Exception']]"
			[Register ("taskEnd", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V", "GetTaskEnd_Lcom_fennenor_okdownload_DownloadTask_Lcom_fennenor_okdownload_core_cause_EndCause_Ljava_lang_Exception_Handler")]
			public override unsafe void TaskEnd (global::Com.Fennenor.Okdownload.DownloadTask task, global::Com.Fennenor.Okdownload.Core.Cause.EndCause cause, global::Java.Lang.Exception realCause)
			{
				const string __id = "taskEnd.(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/EndCause;Ljava/lang/Exception;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// The three arguments are marshaled in declaration order, matching the three
					// types in the signature string. Reordering them would pass a task where Java
					// expects a cause.
					__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
					__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cause).Handle);
					// Java.Lang.Exception derives from Throwable, so the cast always succeeds for
					// a non-null value. A null exception is sent as a zero handle.
					__args [2] = new JniArgumentValue ((realCause == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) realCause).Handle);
					// The dispatch helper picks a virtual call for an exact QueueAttachListener
					// and a non-virtual call on this Java class for a managed subclass. A subclass
					// override that calls base.TaskEnd therefore reaches the Java implementation
					// rather than itself.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			static Delegate cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
#pragma warning disable 0169
			static Delegate GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler ()
			{
				if (cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ == null)
					cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_);
				return cb_taskStart_Lcom_fennenor_okdownload_DownloadTask_;
			}

			/// <summary>
			/// Two handles arrive: receiver and task. Both stay owned by Java during the callback.
			/// </summary>
			static void n_TaskStart_Lcom_fennenor_okdownload_DownloadTask_ (IntPtr jnienv, IntPtr native__this, IntPtr native_task)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueAttachListener __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueAttachListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Fennenor.Okdownload.DownloadTask task = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadTask> (native_task, JniHandleOwnership.DoNotTransfer);
				__this.TaskStart (task);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueAttachListener']/method[@name='taskStart' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadTask']]"
			[Register ("taskStart", "(Lcom/fennenor/okdownload/DownloadTask;)V", "GetTaskStart_Lcom_fennenor_okdownload_DownloadTask_Handler")]
			public override unsafe void TaskStart (global::Com.Fennenor.Okdownload.DownloadTask task)
			{
				const string __id = "taskStart.(Lcom/fennenor/okdownload/DownloadTask;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
					// Calls the Java taskStart with the task handle, or with null when the task is
					// null.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

		}


		// Metadata.xml XPath class reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']"
		[global::Android.Runtime.Register ("com/fennenor/okdownload/DownloadContext$QueueSet", DoNotGenerateAcw=true)]
		public class QueueSet : global::Java.Lang.Object {
			/// <summary>
			/// Peer table for QueueSet. Every getter and chained setter below looks its method up
			/// here by name and signature.
			/// </summary>
			internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadContext$QueueSet", typeof (QueueSet));

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java QueueSet, for example one returned by a chained setter,
			/// rather than creating a new Java object.
			/// </summary>
			protected QueueSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/constructor[@name='DownloadContext.QueueSet' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe QueueSet () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early exit as the Builder constructors. When Java created the object first
				// and the runtime is activating its peer, the handle is already set.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Null arguments match the no-argument signature. The runtime type argument
					// lets a managed subclass get its own Java class.
					var __id = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			static Delegate cb_getDirUri;
#pragma warning disable 0169
			static Delegate GetGetDirUriHandler ()
			{
				if (cb_getDirUri == null)
					cb_getDirUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDirUri);
				return cb_getDirUri;
			}

			static IntPtr n_GetDirUri (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Getter callback: it reads the managed property, so a subclass override of DirUri
				// is what Java receives, and returns a new local reference or zero for null.
				return JNIEnv.ToLocalJniHandle (__this.DirUri);
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only. The Register attribute sits on the getter, so Java's getDirUri is what is
			/// bound, and the property has no setter in this file.
			/// </summary>
			public virtual unsafe global::Android.Net.Uri DirUri {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='getDirUri' and count(parameter)=0]"
				[Register ("getDirUri", "()Landroid/net/Uri;", "GetGetDirUriHandler")]
				get {
					const string __id = "getDirUri.()Landroid/net/Uri;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// Returns an Android Uri wrapper. A zero handle from Java yields null.
						return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_getFlushBufferSize;
#pragma warning disable 0169
			static Delegate GetGetFlushBufferSizeHandler ()
			{
				if (cb_getFlushBufferSize == null)
					cb_getFlushBufferSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFlushBufferSize);
				return cb_getFlushBufferSize;
			}

			static int n_GetFlushBufferSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Primitive results go back to Java by value, so there is no handle conversion as
				// in the object-returning callbacks.
				return __this.FlushBufferSize;
			}
#pragma warning restore 0169

			public virtual unsafe int FlushBufferSize {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='getFlushBufferSize' and count(parameter)=0]"
				[Register ("getFlushBufferSize", "()I", "GetGetFlushBufferSizeHandler")]
				get {
					const string __id = "getFlushBufferSize.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_getHeaderMapFields;
#pragma warning disable 0169
			static Delegate GetGetHeaderMapFieldsHandler ()
			{
				if (cb_getHeaderMapFields == null)
					cb_getHeaderMapFields = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeaderMapFields);
				return cb_getHeaderMapFields;
			}

			static IntPtr n_GetHeaderMapFields (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed dictionary is converted to a Java map handle that Java receives as
				// the return value.
				return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (__this.HeaderMapFields);
			}
#pragma warning restore 0169

			static Delegate cb_setHeaderMapFields_Ljava_util_Map_;
#pragma warning disable 0169
			static Delegate GetSetHeaderMapFields_Ljava_util_Map_Handler ()
			{
				if (cb_setHeaderMapFields_Ljava_util_Map_ == null)
					cb_setHeaderMapFields_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHeaderMapFields_Ljava_util_Map_);
				return cb_setHeaderMapFields_Ljava_util_Map_;
			}

			static void n_SetHeaderMapFields_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_headerMapFields)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The incoming Java map is wrapped as an IDictionary of string to string lists,
				// and ownership stays with the Java caller.
				var headerMapFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_headerMapFields, JniHandleOwnership.DoNotTransfer);
				__this.HeaderMapFields = headerMapFields;
			}
#pragma warning restore 0169

			/// <summary>
			/// The getter and setter are bound to separate Java methods, each with its own Register
			/// attribute and its own cached callback delegate.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> HeaderMapFields {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='getHeaderMapFields' and count(parameter)=0]"
				[Register ("getHeaderMapFields", "()Ljava/util/Map;", "GetGetHeaderMapFieldsHandler")]
				get {
					const string __id = "getHeaderMapFields.()Ljava/util/Map;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// The returned Java map is wrapped for managed use, and the local
						// reference is taken over and released by the wrapper.
						return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[Register ("setHeaderMapFields", "(Ljava/util/Map;)V", "GetSetHeaderMapFields_Ljava_util_Map_Handler")]
				set {
					const string __id = "setHeaderMapFields.(Ljava/util/Map;)V";
					// The map handle is created before the try block, so the finally block below
					// releases only a reference that exists.
					IntPtr native_headerMapFields = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_headerMapFields);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Frees the map's local reference whether or not the Java call throws.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headerMapFields);
					}
				}
			}

			static Delegate cb_isAutoCallbackToUIThread;
#pragma warning disable 0169
			static Delegate GetIsAutoCallbackToUIThreadHandler ()
			{
				if (cb_isAutoCallbackToUIThread == null)
					cb_isAutoCallbackToUIThread = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoCallbackToUIThread);
				return cb_isAutoCallbackToUIThread;
			}

			/// <summary>
			/// Returns the managed bool. The JNI boolean result is produced from it by the delegate
			/// wrapper.
			/// </summary>
			static bool n_IsAutoCallbackToUIThread (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsAutoCallbackToUIThread;
			}
#pragma warning restore 0169

			public virtual unsafe bool IsAutoCallbackToUIThread {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='isAutoCallbackToUIThread' and count(parameter)=0]"
				[Register ("isAutoCallbackToUIThread", "()Z", "GetIsAutoCallbackToUIThreadHandler")]
				get {
					const string __id = "isAutoCallbackToUIThread.()Z";
					try {
						// The Boolean helper matches the Z return type. The three bool getters in
						// this class differ only in their ID strings.
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_isPassIfAlreadyCompleted;
#pragma warning disable 0169
			static Delegate GetIsPassIfAlreadyCompletedHandler ()
			{
				if (cb_isPassIfAlreadyCompleted == null)
					cb_isPassIfAlreadyCompleted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPassIfAlreadyCompleted);
				return cb_isPassIfAlreadyCompleted;
			}

			static bool n_IsPassIfAlreadyCompleted (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsPassIfAlreadyCompleted;
			}
#pragma warning restore 0169

			/// <summary>
			/// Bound to Java's isPassIfAlreadyCompleted. The same call pattern as
			/// IsAutoCallbackToUIThread, with a different ID string.
			/// </summary>
			public virtual unsafe bool IsPassIfAlreadyCompleted {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='isPassIfAlreadyCompleted' and count(parameter)=0]"
				[Register ("isPassIfAlreadyCompleted", "()Z", "GetIsPassIfAlreadyCompletedHandler")]
				get {
					const string __id = "isPassIfAlreadyCompleted.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_isWifiRequired;
#pragma warning disable 0169
			static Delegate GetIsWifiRequiredHandler ()
			{
				if (cb_isWifiRequired == null)
					cb_isWifiRequired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsWifiRequired);
				return cb_isWifiRequired;
			}

			static bool n_IsWifiRequired (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsWifiRequired;
			}
#pragma warning restore 0169

			/// <summary>
			/// Bound to Java's isWifiRequired, read through the same Boolean helper.
			/// </summary>
			public virtual unsafe bool IsWifiRequired {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='isWifiRequired' and count(parameter)=0]"
				[Register ("isWifiRequired", "()Z", "GetIsWifiRequiredHandler")]
				get {
					const string __id = "isWifiRequired.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_getMinIntervalMillisCallbackProcess;
#pragma warning disable 0169
			static Delegate GetGetMinIntervalMillisCallbackProcessHandler ()
			{
				if (cb_getMinIntervalMillisCallbackProcess == null)
					cb_getMinIntervalMillisCallbackProcess = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinIntervalMillisCallbackProcess);
				return cb_getMinIntervalMillisCallbackProcess;
			}

			static int n_GetMinIntervalMillisCallbackProcess (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.MinIntervalMillisCallbackProcess;
			}
#pragma warning restore 0169

			/// <summary>
			/// Bound to Java's getMinIntervalMillisCallbackProcess and read as a primitive int. The
			/// matching setter below takes a boxed Integer instead, so it can accept null.
			/// </summary>
			public virtual unsafe int MinIntervalMillisCallbackProcess {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='getMinIntervalMillisCallbackProcess' and count(parameter)=0]"
				[Register ("getMinIntervalMillisCallbackProcess", "()I", "GetGetMinIntervalMillisCallbackProcessHandler")]
				get {
					const string __id = "getMinIntervalMillisCallbackProcess.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_getReadBufferSize;
#pragma warning disable 0169
			static Delegate GetGetReadBufferSizeHandler ()
			{
				if (cb_getReadBufferSize == null)
					cb_getReadBufferSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReadBufferSize);
				return cb_getReadBufferSize;
			}

			static int n_GetReadBufferSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ReadBufferSize;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read through the Int32 helper. Its value is set by SetReadBufferSize, which returns
			/// the QueueSet rather than acting as a property setter.
			/// </summary>
			public virtual unsafe int ReadBufferSize {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='getReadBufferSize' and count(parameter)=0]"
				[Register ("getReadBufferSize", "()I", "GetGetReadBufferSizeHandler")]
				get {
					const string __id = "getReadBufferSize.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_getSyncBufferIntervalMillis;
#pragma warning disable 0169
			static Delegate GetGetSyncBufferIntervalMillisHandler ()
			{
				if (cb_getSyncBufferIntervalMillis == null)
					cb_getSyncBufferIntervalMillis = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSyncBufferIntervalMillis);
				return cb_getSyncBufferIntervalMillis;
			}

			static int n_GetSyncBufferIntervalMillis (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SyncBufferIntervalMillis;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only property. Changes go through the chained SetSyncBufferIntervalMillis
			/// method.
			/// </summary>
			public virtual unsafe int SyncBufferIntervalMillis {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='getSyncBufferIntervalMillis' and count(parameter)=0]"
				[Register ("getSyncBufferIntervalMillis", "()I", "GetGetSyncBufferIntervalMillisHandler")]
				get {
					const string __id = "getSyncBufferIntervalMillis.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_getSyncBufferSize;
#pragma warning disable 0169
			static Delegate GetGetSyncBufferSizeHandler ()
			{
				if (cb_getSyncBufferSize == null)
					cb_getSyncBufferSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSyncBufferSize);
				return cb_getSyncBufferSize;
			}

			static int n_GetSyncBufferSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SyncBufferSize;
			}
#pragma warning restore 0169

			/// <summary>
			/// Same pattern for getSyncBufferSize. The matching chained setter is
			/// SetSyncBufferSize.
			/// </summary>
			public virtual unsafe int SyncBufferSize {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='getSyncBufferSize' and count(parameter)=0]"
				[Register ("getSyncBufferSize", "()I", "GetGetSyncBufferSizeHandler")]
				get {
					const string __id = "getSyncBufferSize.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_getTag;
#pragma warning disable 0169
			static Delegate GetGetTagHandler ()
			{
				if (cb_getTag == null)
					cb_getTag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTag);
				return cb_getTag;
			}

			static IntPtr n_GetTag (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Tag);
			}
#pragma warning restore 0169

			/// <summary>
			/// Typed as Java.Lang.Object, so it can hold any Java value. Callers cast the result to
			/// the type they stored with SetTag.
			/// </summary>
			public virtual unsafe global::Java.Lang.Object Tag {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='getTag' and count(parameter)=0]"
				[Register ("getTag", "()Ljava/lang/Object;", "GetGetTagHandler")]
				get {
					const string __id = "getTag.()Ljava/lang/Object;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// The tag is looked up by handle. If it was a managed peer stored earlier,
						// the same C# instance comes back.
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static Delegate cb_commit;
#pragma warning disable 0169
			static Delegate GetCommitHandler ()
			{
				if (cb_commit == null)
					cb_commit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Commit);
				return cb_commit;
			}

			/// <summary>
			/// Hands the Builder produced by the managed Commit back to Java as a local reference.
			/// </summary>
			static IntPtr n_Commit (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Commit ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='commit' and count(parameter)=0]"
			[Register ("commit", "()Lcom/fennenor/okdownload/DownloadContext$Builder;", "GetCommitHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.Builder Commit ()
			{
				// Commit is the link from queue settings to task building. It returns a Builder
				// rather than the QueueSet, so a settings chain ends here and continues on the
				// Builder.
				const string __id = "commit.()Lcom/fennenor/okdownload/DownloadContext$Builder;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setAutoCallbackToUIThread_Ljava_lang_Boolean_;
#pragma warning disable 0169
			static Delegate GetSetAutoCallbackToUIThread_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAutoCallbackToUIThread_Ljava_lang_Boolean_ == null)
					cb_setAutoCallbackToUIThread_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAutoCallbackToUIThread_Ljava_lang_Boolean_);
				return cb_setAutoCallbackToUIThread_Ljava_lang_Boolean_;
			}

			static IntPtr n_SetAutoCallbackToUIThread_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_autoCallbackToUIThread)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The parameter is a boxed Boolean, not a primitive, so Java may pass null here
				// and the managed override receives null.
				global::Java.Lang.Boolean autoCallbackToUIThread = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_autoCallbackToUIThread, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAutoCallbackToUIThread (autoCallbackToUIThread));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setAutoCallbackToUIThread' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setAutoCallbackToUIThread", "(Ljava/lang/Boolean;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetAutoCallbackToUIThread_Ljava_lang_Boolean_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetAutoCallbackToUIThread (global::Java.Lang.Boolean autoCallbackToUIThread)
			{
				const string __id = "setAutoCallbackToUIThread.(Ljava/lang/Boolean;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Taking Java.Lang.Boolean allows null to be passed to Java. A primitive bool,
					// as in SetPassIfAlreadyCompleted, could not express that.
					__args [0] = new JniArgumentValue ((autoCallbackToUIThread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) autoCallbackToUIThread).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setFlushBufferSize_I;
#pragma warning disable 0169
			static Delegate GetSetFlushBufferSize_IHandler ()
			{
				if (cb_setFlushBufferSize_I == null)
					cb_setFlushBufferSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetFlushBufferSize_I);
				return cb_setFlushBufferSize_I;
			}

			/// <summary>
			/// The int arrives by value. The returned QueueSet goes back as a new local reference.
			/// </summary>
			static IntPtr n_SetFlushBufferSize_I (IntPtr jnienv, IntPtr native__this, int flushBufferSize)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFlushBufferSize (flushBufferSize));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setFlushBufferSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFlushBufferSize", "(I)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetFlushBufferSize_IHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetFlushBufferSize (int flushBufferSize)
			{
				const string __id = "setFlushBufferSize.(I)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// For example, 8192 is passed to Java as the int 8192 with no conversion.
					// Range checks, if any, happen on the Java side.
					__args [0] = new JniArgumentValue (flushBufferSize);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setMinIntervalMillisCallbackProcess_Ljava_lang_Integer_;
#pragma warning disable 0169
			static Delegate GetSetMinIntervalMillisCallbackProcess_Ljava_lang_Integer_Handler ()
			{
				if (cb_setMinIntervalMillisCallbackProcess_Ljava_lang_Integer_ == null)
					cb_setMinIntervalMillisCallbackProcess_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMinIntervalMillisCallbackProcess_Ljava_lang_Integer_);
				return cb_setMinIntervalMillisCallbackProcess_Ljava_lang_Integer_;
			}

			static IntPtr n_SetMinIntervalMillisCallbackProcess_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minIntervalMillisCallbackProcess)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Boxed Integer, so a null from Java arrives here as null rather than as zero.
				global::Java.Lang.Integer minIntervalMillisCallbackProcess = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_minIntervalMillisCallbackProcess, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMinIntervalMillisCallbackProcess (minIntervalMillisCallbackProcess));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setMinIntervalMillisCallbackProcess' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setMinIntervalMillisCallbackProcess", "(Ljava/lang/Integer;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetMinIntervalMillisCallbackProcess_Ljava_lang_Integer_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetMinIntervalMillisCallbackProcess (global::Java.Lang.Integer minIntervalMillisCallbackProcess)
			{
				const string __id = "setMinIntervalMillisCallbackProcess.(Ljava/lang/Integer;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Integer is sent as a zero handle, which Java sees as a null Integer
					// and not as 0.
					__args [0] = new JniArgumentValue ((minIntervalMillisCallbackProcess == null) ? IntPtr.Zero : ((global::Java.Lang.Object) minIntervalMillisCallbackProcess).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setParentPath_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetParentPath_Ljava_lang_String_Handler ()
			{
				if (cb_setParentPath_Ljava_lang_String_ == null)
					cb_setParentPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetParentPath_Ljava_lang_String_);
				return cb_setParentPath_Ljava_lang_String_;
			}

			static IntPtr n_SetParentPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parentPath)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Reads the path string without taking ownership. A zero handle becomes null.
				string parentPath = JNIEnv.GetString (native_parentPath, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetParentPath (parentPath));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setParentPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setParentPath", "(Ljava/lang/String;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetParentPath_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetParentPath (string parentPath)
			{
				// A new Java string is created for the path because a managed string has no handle
				// of its own.
				var native_parentPath = JNIEnv.NewString (parentPath);
				const string __id = "setParentPath.(Ljava/lang/String;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_parentPath);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The string's local reference is released even if setParentPath throws.
					JNIEnv.DeleteLocalRef (native_parentPath);
				}
			}

			static Delegate cb_setParentPathFile_Ljava_io_File_;
#pragma warning disable 0169
			static Delegate GetSetParentPathFile_Ljava_io_File_Handler ()
			{
				if (cb_setParentPathFile_Ljava_io_File_ == null)
					cb_setParentPathFile_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetParentPathFile_Ljava_io_File_);
				return cb_setParentPathFile_Ljava_io_File_;
			}

			static IntPtr n_SetParentPathFile_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parentPathFile)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The File argument is wrapped by handle, with ownership left to the Java caller.
				global::Java.IO.File parentPathFile = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_parentPathFile, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetParentPathFile (parentPathFile));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setParentPathFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
			[Register ("setParentPathFile", "(Ljava/io/File;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetParentPathFile_Ljava_io_File_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetParentPathFile (global::Java.IO.File parentPathFile)
			{
				const string __id = "setParentPathFile.(Ljava/io/File;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A non-null File passes its existing handle, so there is nothing to release
					// afterwards.
					__args [0] = new JniArgumentValue ((parentPathFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parentPathFile).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setParentPathUri_Landroid_net_Uri_;
#pragma warning disable 0169
			static Delegate GetSetParentPathUri_Landroid_net_Uri_Handler ()
			{
				if (cb_setParentPathUri_Landroid_net_Uri_ == null)
					cb_setParentPathUri_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetParentPathUri_Landroid_net_Uri_);
				return cb_setParentPathUri_Landroid_net_Uri_;
			}

			static IntPtr n_SetParentPathUri_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Resolves the Android Uri wrapper for the incoming handle before calling the
				// managed override.
				global::Android.Net.Uri uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetParentPathUri (uri));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setParentPathUri' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
			[Register ("setParentPathUri", "(Landroid/net/Uri;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetParentPathUri_Landroid_net_Uri_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetParentPathUri (global::Android.Net.Uri uri)
			{
				const string __id = "setParentPathUri.(Landroid/net/Uri;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Uri becomes Java null.
					__args [0] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setPassIfAlreadyCompleted_Z;
#pragma warning disable 0169
			static Delegate GetSetPassIfAlreadyCompleted_ZHandler ()
			{
				if (cb_setPassIfAlreadyCompleted_Z == null)
					cb_setPassIfAlreadyCompleted_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetPassIfAlreadyCompleted_Z);
				return cb_setPassIfAlreadyCompleted_Z;
			}

			/// <summary>
			/// A primitive boolean from Java. Unlike the boxed setters, this one cannot receive
			/// null.
			/// </summary>
			static IntPtr n_SetPassIfAlreadyCompleted_Z (IntPtr jnienv, IntPtr native__this, bool passIfAlreadyCompleted)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPassIfAlreadyCompleted (passIfAlreadyCompleted));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setPassIfAlreadyCompleted' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setPassIfAlreadyCompleted", "(Z)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetPassIfAlreadyCompleted_ZHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetPassIfAlreadyCompleted (bool passIfAlreadyCompleted)
			{
				const string __id = "setPassIfAlreadyCompleted.(Z)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is stored directly in the argument slot as a JNI boolean.
					__args [0] = new JniArgumentValue (passIfAlreadyCompleted);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setReadBufferSize_I;
#pragma warning disable 0169
			static Delegate GetSetReadBufferSize_IHandler ()
			{
				if (cb_setReadBufferSize_I == null)
					cb_setReadBufferSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetReadBufferSize_I);
				return cb_setReadBufferSize_I;
			}

			/// <summary>
			/// Int callback for setReadBufferSize, following the same by-value path as the other
			/// int setters.
			/// </summary>
			static IntPtr n_SetReadBufferSize_I (IntPtr jnienv, IntPtr native__this, int readBufferSize)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetReadBufferSize (readBufferSize));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setReadBufferSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReadBufferSize", "(I)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetReadBufferSize_IHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetReadBufferSize (int readBufferSize)
			{
				const string __id = "setReadBufferSize.(I)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the int by value. The chained QueueSet result is looked up the same
					// way as in the other setters.
					__args [0] = new JniArgumentValue (readBufferSize);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setSyncBufferIntervalMillis_I;
#pragma warning disable 0169
			static Delegate GetSetSyncBufferIntervalMillis_IHandler ()
			{
				if (cb_setSyncBufferIntervalMillis_I == null)
					cb_setSyncBufferIntervalMillis_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSyncBufferIntervalMillis_I);
				return cb_setSyncBufferIntervalMillis_I;
			}

			/// <summary>
			/// Int callback for setSyncBufferIntervalMillis.
			/// </summary>
			static IntPtr n_SetSyncBufferIntervalMillis_I (IntPtr jnienv, IntPtr native__this, int syncBufferIntervalMillis)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSyncBufferIntervalMillis (syncBufferIntervalMillis));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setSyncBufferIntervalMillis' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSyncBufferIntervalMillis", "(I)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetSyncBufferIntervalMillis_IHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetSyncBufferIntervalMillis (int syncBufferIntervalMillis)
			{
				const string __id = "setSyncBufferIntervalMillis.(I)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The interval is sent unchanged. Any unit or range rule is kept on the Java
					// side.
					__args [0] = new JniArgumentValue (syncBufferIntervalMillis);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setSyncBufferSize_I;
#pragma warning disable 0169
			static Delegate GetSetSyncBufferSize_IHandler ()
			{
				if (cb_setSyncBufferSize_I == null)
					cb_setSyncBufferSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSyncBufferSize_I);
				return cb_setSyncBufferSize_I;
			}

			/// <summary>
			/// Int callback for setSyncBufferSize.
			/// </summary>
			static IntPtr n_SetSyncBufferSize_I (IntPtr jnienv, IntPtr native__this, int syncBufferSize)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSyncBufferSize (syncBufferSize));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setSyncBufferSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSyncBufferSize", "(I)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetSyncBufferSize_IHandler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetSyncBufferSize (int syncBufferSize)
			{
				const string __id = "setSyncBufferSize.(I)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The size is passed as a JNI int.
					__args [0] = new JniArgumentValue (syncBufferSize);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setTag_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetSetTag_Ljava_lang_Object_Handler ()
			{
				if (cb_setTag_Ljava_lang_Object_ == null)
					cb_setTag_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTag_Ljava_lang_Object_);
				return cb_setTag_Ljava_lang_Object_;
			}

			static IntPtr n_SetTag_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Any Java object can arrive as the tag. It is resolved to its managed peer, or to
				// a plain Java.Lang.Object wrapper.
				global::Java.Lang.Object tag = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_tag, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTag (tag));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setTag' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("setTag", "(Ljava/lang/Object;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetTag_Ljava_lang_Object_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetTag (global::Java.Lang.Object tag)
			{
				const string __id = "setTag.(Ljava/lang/Object;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null tag becomes Java null, so calling SetTag(null) passes null to Java.
					__args [0] = new JniArgumentValue ((tag == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tag).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate cb_setWifiRequired_Ljava_lang_Boolean_;
#pragma warning disable 0169
			static Delegate GetSetWifiRequired_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setWifiRequired_Ljava_lang_Boolean_ == null)
					cb_setWifiRequired_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetWifiRequired_Ljava_lang_Boolean_);
				return cb_setWifiRequired_Ljava_lang_Boolean_;
			}

			static IntPtr n_SetWifiRequired_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_wifiRequired)
			{
				global::Com.Fennenor.Okdownload.DownloadContext.QueueSet __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Boxed Boolean, so Java may pass null through to a managed override.
				global::Java.Lang.Boolean wifiRequired = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_wifiRequired, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetWifiRequired (wifiRequired));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext.QueueSet']/method[@name='setWifiRequired' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setWifiRequired", "(Ljava/lang/Boolean;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;", "GetSetWifiRequired_Ljava_lang_Boolean_Handler")]
			public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.QueueSet SetWifiRequired (global::Java.Lang.Boolean wifiRequired)
			{
				const string __id = "setWifiRequired.(Ljava/lang/Boolean;)Lcom/fennenor/okdownload/DownloadContext$QueueSet;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null wifiRequired is sent as Java null, which is separate from false.
					__args [0] = new JniArgumentValue ((wifiRequired == null) ? IntPtr.Zero : ((global::Java.Lang.Object) wifiRequired).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.QueueSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}

		/// <summary>
		/// Delegate caches for the outer class's eight virtual members, one per Java method. Each
		/// starts null and is filled by its own handler below on first use.
		/// </summary>
		static Delegate cb_isStarted;
		static Delegate cb_alter;
		static Delegate cb_getTasks;
		static Delegate cb_start_Lcom_fennenor_okdownload_DownloadListener_Z;
		static Delegate cb_startOnParallel_Lcom_fennenor_okdownload_DownloadListener_;
		static Delegate cb_startOnSerial_Lcom_fennenor_okdownload_DownloadListener_;
		static Delegate cb_stop;
		static Delegate cb_toBuilder;
#pragma warning disable 0169
		/// <summary>
		/// Handler for isStarted. The same lazy-create-then-cache pattern as the nested classes'
		/// handlers.
		/// </summary>
		static Delegate GetIsStartedHandler ()
		{
			if (cb_isStarted == null)
				cb_isStarted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStarted);
			return cb_isStarted;
		}

		/// <summary>
		/// Returns the managed IsStarted, so a subclass override decides what Java sees.
		/// </summary>
		static bool n_IsStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.DownloadContext __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsStarted;
		}

		static Delegate GetAlterHandler ()
		{
			if (cb_alter == null)
				cb_alter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Alter);
			return cb_alter;
		}

		static IntPtr n_Alter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.DownloadContext __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the AlterContext from the managed Alter as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Alter ());
		}

		static Delegate GetGetTasksHandler ()
		{
			if (cb_getTasks == null)
				cb_getTasks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTasks);
			return cb_getTasks;
		}

		static IntPtr n_GetTasks (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.DownloadContext __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed array is turned into a new Java array of DownloadTask for the Java
			// caller.
			return JNIEnv.NewArray (__this.GetTasks ());
		}

		static Delegate GetStart_Lcom_fennenor_okdownload_DownloadListener_ZHandler ()
		{
			if (cb_start_Lcom_fennenor_okdownload_DownloadListener_Z == null)
				cb_start_Lcom_fennenor_okdownload_DownloadListener_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_Start_Lcom_fennenor_okdownload_DownloadListener_Z);
			return cb_start_Lcom_fennenor_okdownload_DownloadListener_Z;
		}

		/// <summary>
		/// The Z parameter arrives as a C# bool. Both the listener and the flag are forwarded
		/// unchanged to the managed Start.
		/// </summary>
		static void n_Start_Lcom_fennenor_okdownload_DownloadListener_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, bool isSerial)
		{
			global::Com.Fennenor.Okdownload.DownloadContext __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.IDownloadListener listener = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.Start (listener, isSerial);
		}

		static Delegate GetStartOnParallel_Lcom_fennenor_okdownload_DownloadListener_Handler ()
		{
			if (cb_startOnParallel_Lcom_fennenor_okdownload_DownloadListener_ == null)
				cb_startOnParallel_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartOnParallel_Lcom_fennenor_okdownload_DownloadListener_);
			return cb_startOnParallel_Lcom_fennenor_okdownload_DownloadListener_;
		}

		static void n_StartOnParallel_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Fennenor.Okdownload.DownloadContext __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.IDownloadListener listener = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Resolves the listener and forwards it to the managed StartOnParallel.
			__this.StartOnParallel (listener);
		}

		static Delegate GetStartOnSerial_Lcom_fennenor_okdownload_DownloadListener_Handler ()
		{
			if (cb_startOnSerial_Lcom_fennenor_okdownload_DownloadListener_ == null)
				cb_startOnSerial_Lcom_fennenor_okdownload_DownloadListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartOnSerial_Lcom_fennenor_okdownload_DownloadListener_);
			return cb_startOnSerial_Lcom_fennenor_okdownload_DownloadListener_;
		}

		static void n_StartOnSerial_Lcom_fennenor_okdownload_DownloadListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Fennenor.Okdownload.DownloadContext __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Fennenor.Okdownload.IDownloadListener listener = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.IDownloadListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// Same shape as the parallel callback but targets StartOnSerial.
			__this.StartOnSerial (listener);
		}

		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.DownloadContext __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// No arguments and no result, so the callback only resolves the receiver and calls
			// Stop.
			__this.Stop ();
		}

		static Delegate GetToBuilderHandler ()
		{
			if (cb_toBuilder == null)
				cb_toBuilder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToBuilder);
			return cb_toBuilder;
		}

		static IntPtr n_ToBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Fennenor.Okdownload.DownloadContext __this = global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the Builder from the managed ToBuilder back to Java.
			return JNIEnv.ToLocalJniHandle (__this.ToBuilder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only, bound to Java's isStarted through the getter's Register attribute.
		/// </summary>
		public virtual bool IsStarted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext']/method[@name='isStarted' and count(parameter)=0]"
			[Register ("isStarted", "()Z", "GetIsStartedHandler")]
			get {
				const string __id = "isStarted.()Z";
					// The Boolean helper matches the Z return. With no arguments, null is passed
					// for the argument pointer.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext']/method[@name='alter' and count(parameter)=0]"
		[Register ("alter", "()Lcom/fennenor/okdownload/DownloadContext$AlterContext;", "GetAlterHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.AlterContext Alter ()
		{
			try {
				// The name-and-signature key is passed inline rather than through a local
				// constant. The lookup works the same way.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("alter.()Lcom/fennenor/okdownload/DownloadContext$AlterContext;", this, null);
				// The returned AlterContext wrapper is the only way shown in this file to reach
				// ReplaceTask.
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.AlterContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext']/method[@name='getTasks' and count(parameter)=0]"
		[Register ("getTasks", "()[Lcom/fennenor/okdownload/DownloadTask;", "GetGetTasksHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.DownloadTask[] GetTasks ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTasks.()[Lcom/fennenor/okdownload/DownloadTask;", this, null);
				// The Java array is turned into a managed DownloadTask array, and the local
				// reference is taken over and released. Each element is looked up as a
				// DownloadTask peer.
				return (global::Com.Fennenor.Okdownload.DownloadTask[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Fennenor.Okdownload.DownloadTask));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext']/method[@name='start' and count(parameter)=2 and parameter[1][@type='com.fennenor.okdownload.DownloadListener'] and parameter[2][@type='boolean']]"
		[Register ("start", "(Lcom/fennenor/okdownload/DownloadListener;Z)V", "GetStart_Lcom_fennenor_okdownload_DownloadListener_ZHandler")]
		public virtual unsafe void Start (global::Com.Fennenor.Okdownload.IDownloadListener listener, bool isSerial)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Casting to Java.Lang.Object requires the listener to derive from it. A plain C#
				// class implementing only the interface would throw InvalidCastException here.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// The bool is sent as a JNI boolean next to the listener. Its effect is decided by
				// the Java start method.
				__args [1] = new JniArgumentValue (isSerial);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("start.(Lcom/fennenor/okdownload/DownloadListener;Z)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext']/method[@name='startOnParallel' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadListener']]"
		[Register ("startOnParallel", "(Lcom/fennenor/okdownload/DownloadListener;)V", "GetStartOnParallel_Lcom_fennenor_okdownload_DownloadListener_Handler")]
		public virtual unsafe void StartOnParallel (global::Com.Fennenor.Okdownload.IDownloadListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Only the listener is passed. There is no flag argument, unlike Start.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startOnParallel.(Lcom/fennenor/okdownload/DownloadListener;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext']/method[@name='startOnSerial' and count(parameter)=1 and parameter[1][@type='com.fennenor.okdownload.DownloadListener']]"
		[Register ("startOnSerial", "(Lcom/fennenor/okdownload/DownloadListener;)V", "GetStartOnSerial_Lcom_fennenor_okdownload_DownloadListener_Handler")]
		public virtual unsafe void StartOnSerial (global::Com.Fennenor.Okdownload.IDownloadListener listener)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Same argument marshaling as StartOnParallel, but the call goes to the Java
				// startOnSerial.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startOnSerial.(Lcom/fennenor/okdownload/DownloadListener;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			try {
				// No arguments: the receiver alone selects which Java context is stopped.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload']/class[@name='DownloadContext']/method[@name='toBuilder' and count(parameter)=0]"
		[Register ("toBuilder", "()Lcom/fennenor/okdownload/DownloadContext$Builder;", "GetToBuilderHandler")]
		public virtual unsafe global::Com.Fennenor.Okdownload.DownloadContext.Builder ToBuilder ()
		{
			try {
				// Returns a Builder wrapper for the Java builder, so more tasks can be bound and a
				// new context built.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toBuilder.()Lcom/fennenor/okdownload/DownloadContext$Builder;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Fennenor.Okdownload.DownloadContext.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Peer table for the outer class, used by all of its wrappers above. It is declared after
		/// them, but as a static initializer it is set before any instance member runs.
		/// </summary>
		internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/fennenor/okdownload/DownloadContext", typeof (DownloadContext));

		/// <summary>
		/// The JNI class handle for DownloadContext itself. It hides the base member so lookups on
		/// this type resolve this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Dispatch boundary for DownloadContext. Calls on an exact DownloadContext go virtually,
		/// while calls on a managed subclass reach this Java class's implementation for base calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed peer type from the table, compared with the instance's type when a dispatch
		/// mode is chosen.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected and reference-wrapping only. In this file a DownloadContext is obtained from
		/// Builder.Build.
		/// </summary>
		protected DownloadContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
