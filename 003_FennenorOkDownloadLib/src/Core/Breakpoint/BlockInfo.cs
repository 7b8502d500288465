/*
 * Exposes a Java BlockInfo object to C# through JNI: the constructors create the Java object and
 * bind it to this managed peer, and each property or method forwards to the Java method with the
 * matching JNI signature. The n_ callbacks run the other way, letting Java code reach a managed
 * subclass's override. Each Get...Handler gives the runtime the delegate for one of those
 * callbacks, built once and kept in its cb_ field. All of these calls share the static _members
 * table, which looks up Java class and method IDs by the signature strings beside each member. The
 * type has no instance fields, so every value lives on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JavaException = Java.Lang.Exception;
using Object = Java.Lang.Object;

namespace Com.Fennenor.Okdownload.Core.Breakpoint
{
	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java callable wrapper for this type,
	/// because the Java class with the registered name already exists.
	/// </summary>
	[global::Android.Runtime.Register("com/fennenor/okdownload/core/breakpoint/BlockInfo", DoNotGenerateAcw = true)]
	public class BlockInfo : Java.Lang.Object
	{
		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members, for other binding code that needs
		/// the class reference.
		/// </summary>
		internal new static IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell whether a call comes from this
		/// type or from a managed subclass, which decides whether a base call is made virtually or
		/// non-virtually.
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
		/// The runtime uses this constructor to wrap an existing Java object; transfer says whether
		/// this peer takes over the given reference or leaves it with the caller.
		/// </summary>
		protected BlockInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Every member below shares this table, and its class name must match the Register
		/// attribute, or method lookups resolve against the wrong Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("com/fennenor/okdownload/core/breakpoint/BlockInfo", typeof(BlockInfo));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/constructor[@name='BlockInfo' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register (".ctor", "(JJ)V", "")]
		public unsafe BlockInfo (long startOffset, long contentLength) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the object is already bound to a Java instance, for example
			// set by the runtime or a subclass, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The two longs are packed as jlong arguments in stack memory to match the (JJ)V
			// signature; for example, startOffset 1024 and contentLength 4096 go into slots 0 and
			// 1 in that order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (startOffset);
			__args [1] = new JniArgumentValue (contentLength);
			// GetType() rather than typeof(BlockInfo) lets a managed subclass get an instance of
			// its own Java peer class. SetHandle runs between StartCreateInstance and
			// FinishCreateInstance so the peer is registered before the Java constructor can call
			// back into it. TransferLocalRef turns the local reference into one this object owns.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JJ)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JJ)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/constructor[@name='BlockInfo' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register (".ctor", "(JJJ)V", "")]
		public unsafe BlockInfo (long startOffset, long contentLength, long currentOffset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same sequence as the two-argument constructor, with a third slot for currentOffset
			// to match (JJJ)V; reordering the slots changes which Java parameter each value
			// reaches.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (startOffset);
			__args [1] = new JniArgumentValue (contentLength);
			__args [2] = new JniArgumentValue (currentOffset);
			var __r = _members.InstanceMethods.StartCreateInstance ("(JJJ)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JJJ)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback; it stays null until first requested
		/// and is then reused.
		/// </summary>
		static Delegate cb_getContentLength;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ContentLength names this method, and the runtime calls it when
		/// a managed subclass overrides that property, so renaming it breaks the override.
		/// </summary>
		static Delegate GetGetContentLengthHandler ()
		{
			if (cb_getContentLength == null)
				cb_getContentLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentLength);
			return cb_getContentLength;
		}

		/// <summary>
		/// Entry point when Java calls getContentLength on an object whose peer is a managed
		/// subclass. It finds the existing peer without taking over the caller's reference, then
		/// reads the virtual property so the override supplies the answer.
		/// </summary>
		static long n_GetContentLength (IntPtr jnienv, IntPtr native__this)
		{
			BlockInfo __this = global::Java.Lang.Object.GetObject<BlockInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentLength;
		}
#pragma warning restore 0169

		static Delegate cb_getCurrentOffset;
#pragma warning disable 0169
		/// <summary>
		/// Same callback pattern as getContentLength, here for getCurrentOffset.
		/// </summary>
		static Delegate GetGetCurrentOffsetHandler ()
		{
			if (cb_getCurrentOffset == null)
				cb_getCurrentOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentOffset);
			return cb_getCurrentOffset;
		}

		static long n_GetCurrentOffset (IntPtr jnienv, IntPtr native__this)
		{
			BlockInfo __this = global::Java.Lang.Object.GetObject<BlockInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentOffset;
		}
#pragma warning restore 0169

		static Delegate cb_getRangeLeft;
#pragma warning disable 0169
		/// <summary>
		/// Same callback pattern, here for getRangeLeft.
		/// </summary>
		static Delegate GetGetRangeLeftHandler ()
		{
			if (cb_getRangeLeft == null)
				cb_getRangeLeft = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRangeLeft);
			return cb_getRangeLeft;
		}

		static long n_GetRangeLeft (IntPtr jnienv, IntPtr native__this)
		{
			BlockInfo __this = global::Java.Lang.Object.GetObject<BlockInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RangeLeft;
		}
#pragma warning restore 0169

		static Delegate cb_getRangeRight;
#pragma warning disable 0169
		/// <summary>
		/// Same callback pattern, here for getRangeRight.
		/// </summary>
		static Delegate GetGetRangeRightHandler ()
		{
			if (cb_getRangeRight == null)
				cb_getRangeRight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRangeRight);
			return cb_getRangeRight;
		}

		static long n_GetRangeRight (IntPtr jnienv, IntPtr native__this)
		{
			BlockInfo __this = global::Java.Lang.Object.GetObject<BlockInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RangeRight;
		}
#pragma warning restore 0169

		static Delegate cb_getStartOffset;
#pragma warning disable 0169
		/// <summary>
		/// Same callback pattern, here for getStartOffset.
		/// </summary>
		static Delegate GetGetStartOffsetHandler ()
		{
			if (cb_getStartOffset == null)
				cb_getStartOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStartOffset);
			return cb_getStartOffset;
		}

		static long n_GetStartOffset (IntPtr jnienv, IntPtr native__this)
		{
			BlockInfo __this = global::Java.Lang.Object.GetObject<BlockInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read makes a JNI call into Java and nothing is cached on the managed side, so the
		/// value reflects the Java object's state at the moment of the call.
		/// </summary>
		public virtual unsafe long ContentLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/method[@name='getContentLength' and count(parameter)=0]"
			[Register ("getContentLength", "()J", "GetGetContentLengthHandler")]
			get {
				const string __id = "getContentLength.()J";
				
				
				// For a plain BlockInfo this is a virtual Java call; from a managed subclass the
				// library calls the Java implementation directly, so an override that reads
				// base.ContentLength does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe long CurrentOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/method[@name='getCurrentOffset' and count(parameter)=0]"
			[Register ("getCurrentOffset", "()J", "GetGetCurrentOffsetHandler")]
			get {
				const string __id = "getCurrentOffset.()J";
				
				
				// The value is read fresh on every access, so changes made through other methods
				// on the Java object show up on the next read.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe long RangeLeft {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/method[@name='getRangeLeft' and count(parameter)=0]"
			[Register ("getRangeLeft", "()J", "GetGetRangeLeftHandler")]
			get {
				const string __id = "getRangeLeft.()J";
				
				
				// Same forwarding as ContentLength; the value comes only from the Java getter.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe long RangeRight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/method[@name='getRangeRight' and count(parameter)=0]"
			[Register ("getRangeRight", "()J", "GetGetRangeRightHandler")]
			get {
				const string __id = "getRangeRight.()J";
				
				
				// Same forwarding as ContentLength.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe long StartOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/method[@name='getStartOffset' and count(parameter)=0]"
			[Register ("getStartOffset", "()J", "GetGetStartOffsetHandler")]
			get {
				const string __id = "getStartOffset.()J";
				
				
				// Same forwarding as ContentLength.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_copy;
#pragma warning disable 0169
		static Delegate GetCopyHandler ()
		{
			if (cb_copy == null)
				cb_copy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Copy);
			return cb_copy;
		}

		/// <summary>
		/// Returns a new local reference for Java to receive; if a managed override returns null,
		/// the handle is zero and Java sees null.
		/// </summary>
		static IntPtr n_Copy (IntPtr jnienv, IntPtr native__this)
		{
			BlockInfo __this = global::Java.Lang.Object.GetObject<BlockInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Copy ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/method[@name='copy' and count(parameter)=0]"
		[Register ("copy", "()Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;", "GetCopyHandler")]
		public virtual unsafe BlockInfo Copy ()
		{
			const string __id = "copy.()Lcom/fennenor/okdownload/core/breakpoint/BlockInfo;";
			
			
			// The Java method decides what the copy contains. TransferLocalRef makes the returned
			// wrapper own the reference, and a null Java result gives null here.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<Com.Fennenor.Okdownload.Core.Breakpoint.BlockInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_increaseCurrentOffset_J;
#pragma warning disable 0169
		static Delegate GetIncreaseCurrentOffset_JHandler ()
		{
			if (cb_increaseCurrentOffset_J == null)
				cb_increaseCurrentOffset_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_IncreaseCurrentOffset_J);
			return cb_increaseCurrentOffset_J;
		}

		/// <summary>
		/// Passes the jlong from Java unchanged to the virtual method, so a managed override sees
		/// the same value.
		/// </summary>
		static void n_IncreaseCurrentOffset_J (IntPtr jnienv, IntPtr native__this, long increaseLength)
		{
			BlockInfo __this = global::Java.Lang.Object.GetObject<BlockInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IncreaseCurrentOffset (increaseLength);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/method[@name='increaseCurrentOffset' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("increaseCurrentOffset", "(J)V", "GetIncreaseCurrentOffset_JHandler")]
		public virtual unsafe void IncreaseCurrentOffset (long increaseLength)
		{
			const string __id = "increaseCurrentOffset.(J)V";
			
			// One jlong slot carries increaseLength as given; nothing here checks its range or
			// sign, so any validation happens in the Java method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (increaseLength);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_resetBlock;
#pragma warning disable 0169
		static Delegate GetResetBlockHandler ()
		{
			if (cb_resetBlock == null)
				cb_resetBlock = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetBlock);
			return cb_resetBlock;
		}

		static void n_ResetBlock (IntPtr jnienv, IntPtr native__this)
		{
			BlockInfo __this = global::Java.Lang.Object.GetObject<BlockInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetBlock ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.fennenor.okdownload.core.breakpoint']/class[@name='BlockInfo']/method[@name='resetBlock' and count(parameter)=0]"
		[Register ("resetBlock", "()V", "GetResetBlockHandler")]
		public virtual unsafe void ResetBlock ()
		{
			const string __id = "resetBlock.()V";
			
			
			// The method takes no arguments, so null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
