// Stand-in for Java.Interop's peer-member tables (no JVM here): calls reach the class's registered stand-in, else fail naming it.
using System;
using Android.Runtime;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        JniType peerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => peerType ??= new JniType(JniPeerTypeName);
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        Exception Missing(string member) => JavaHandles.Missing(JniPeerTypeName, member);

        /// <summary>A call into the Java side: the class's registered stand-in answers it (JavaClassStandIns), else it fails.</summary>
        object Call(string member, IJavaPeerable self, JniArguments parameters)
        {
            var side = JavaClassStandIns.Find(JniPeerTypeName) ?? throw Missing(member);
            return side(member, self, JavaClassStandIns.Arguments(member, parameters));
        }

        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;
            internal JniInstanceMethods(JniPeerMembers members) { this.members = members; }

            /// <summary>Creating a peer needs no Java side: the new object gets a fresh handle.</summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArguments parameters) =>
                new JniObjectReference(JavaHandles.Reserve());

            /// <summary>A class with a stand-in runs its Java constructor there ("&lt;init&gt;.(sig)V"); others need none.</summary>
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArguments parameters)
            {
                if (JavaClassStandIns.Find(members.JniPeerTypeName) != null)
                    members.Call("<init>." + constructorSignature, self, parameters);
            }

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => members.Call(encodedMember, self, parameters);
            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => members.Call(encodedMember, self, parameters);
            /// <summary>
            /// Nonvirtual calls reach the same handler as virtual ones, so the handler can't tell
            /// them apart, unlike JNI's CallNonvirtual*Method, which bypasses overrides.
            /// </summary>
            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => members.Call(encodedMember, self, parameters);
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => JavaClassStandIns.Reference(members.Call(encodedMember, self, parameters));
            /// <summary>
            /// The handler's answer is cast straight to the return type, so it has to be a boxed
            /// bool here (or an int or long below), not another number type.
            /// </summary>
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => (bool)members.Call(encodedMember, self, parameters);
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => (bool)members.Call(encodedMember, self, parameters);
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArguments parameters) => (int)members.Call(encodedMember, self, parameters);
            public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArguments parameters) => (long)members.Call(encodedMember, self, parameters);
        }

        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers members;
            internal JniStaticMethods(JniPeerMembers members) { this.members = members; }

            public void InvokeVoidMethod(string encodedMember, JniArguments parameters) => members.Call(encodedMember, null, parameters);
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArguments parameters) => JavaClassStandIns.Reference(members.Call(encodedMember, null, parameters));
            public bool InvokeBooleanMethod(string encodedMember, JniArguments parameters) => (bool)members.Call(encodedMember, null, parameters);
            public double InvokeDoubleMethod(string encodedMember, JniArguments parameters) => (double)members.Call(encodedMember, null, parameters);
        }

        public sealed class JniInstanceFields
        {
            readonly JniPeerMembers members;
            internal JniInstanceFields(JniPeerMembers members) { this.members = members; }

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => throw members.Missing(encodedMember);
            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => throw members.Missing(encodedMember);
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => throw members.Missing(encodedMember);
            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => throw members.Missing(encodedMember);
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;
            internal JniStaticFields(JniPeerMembers members) { this.members = members; }

            public JniObjectReference GetObjectValue(string encodedMember) => throw members.Missing(encodedMember);
            public bool GetBooleanValue(string encodedMember) => throw members.Missing(encodedMember);
            public void SetValue(string encodedMember, JniObjectReference value) => throw members.Missing(encodedMember);
            public void SetValue(string encodedMember, bool value) => throw members.Missing(encodedMember);
        }
    }

    /// <summary>A Java class by its JNI name; its reference is the handle of a Java.Lang.Class peer.</summary>
    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(Java.Lang.Class.ForName(name).Handle);
        }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }
}
