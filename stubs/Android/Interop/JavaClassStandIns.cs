// Stand-in for the Java side of bound classes (no JVM here): the classes a stand-in supplies, looked up by JNI name.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// The Java classes that a stand-in supplies. A stand-in assembly named "&lt;Library&gt;.Java" beside the app
    /// registers its classes from its module initializer; the glue loads every such assembly the first time it
    /// looks a class up. Calls into a registered class reach its handler with the encoded member ("name.(sig)ret",
    /// "&lt;init&gt;.(sig)V" for a constructor), the peer (null when static) and the arguments as managed values (peers,
    /// strings, numbers). The handler answers the return value (a peer, a string, a number, or null). Every other
    /// class still fails as missing.
    /// </summary>
    public static class JavaClassStandIns
    {
        static readonly Dictionary<string, Func<string, IJavaPeerable, object[], object>> classes = new Dictionary<string, Func<string, IJavaPeerable, object[], object>>();
        static readonly ConcurrentDictionary<Type, bool> stoodIn = new ConcurrentDictionary<Type, bool>();
        static bool loaded;

        public static void Register(string jniClassName, Func<string, IJavaPeerable, object[], object> javaSide)
        {
            lock (classes)
                classes[jniClassName] = javaSide;
        }

        /// <summary>A peer for an object the Java side creates: the type's activation constructor with a fresh handle.</summary>
        public static T NewPeer<T>() where T : class, IJavaPeerable =>
            (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { JavaHandles.Reserve(), JniHandleOwnership.TransferLocalRef }, null);

        /// <summary>The failure of a member the stand-in does not supply.</summary>
        public static Exception Missing(string jniClassName, string member) => JavaHandles.Missing(jniClassName, member);

        internal static Func<string, IJavaPeerable, object[], object> Find(string jniClassName)
        {
            lock (classes)
            {
                if (!loaded)
                {
                    loaded = true;
                    foreach (var file in Directory.EnumerateFiles(AppContext.BaseDirectory, "*.Java.dll"))
                    {
                        Assembly a;
                        try { a = Assembly.Load(AssemblyName.GetAssemblyName(file)); }
                        catch (FileNotFoundException) { a = Assembly.LoadFrom(file); }
                        RuntimeHelpers.RunModuleConstructor(a.ManifestModule.ModuleHandle);
                    }
                }
                return classes.TryGetValue(jniClassName, out var side) ? side : null;
            }
        }

        /// <summary>True when the type or a base is a registered class: its binding constructor then creates the Java side.</summary>
        internal static bool HasJavaSide(Type type) => stoodIn.GetOrAdd(type, t =>
        {
            for (; t != null; t = t.BaseType)
                if (t.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute r && Find(r.Name) != null)
                    return true;
            return false;
        });

        /// <summary>The arguments of a call as managed values, read by the parameter types of its JNI signature.</summary>
        internal static unsafe object[] Arguments(string encodedMember, JniArguments parameters)
        {
            var values = new List<object>();
            int i = encodedMember.IndexOf('(') + 1;
            if (i == 0)
                return values.ToArray();
            for (int n = 0; encodedMember[i] != ')'; n++, i++)
            {
                var v = parameters.Values[n];
                char c = encodedMember[i];
                if (c == 'L' || c == '[')
                {
                    while (encodedMember[i] == '[')
                        i++;
                    if (encodedMember[i] == 'L')
                        i = encodedMember.IndexOf(';', i);
                    values.Add(JavaHandles.Get(v.Reference));
                    continue;
                }
                values.Add(c switch
                {
                    'Z' => v.Number != 0,
                    'B' => (sbyte)v.Number,
                    'C' => (char)v.Number,
                    'S' => (short)v.Number,
                    'I' => (int)v.Number,
                    'J' => v.Number,
                    'F' => (float)v.Real,
                    _ => v.Real,
                });
            }
            return values.ToArray();
        }

        /// <summary>The reference a handler's answer goes back as: a peer's own handle, a value's new local reference.</summary>
        internal static JniObjectReference Reference(object value) =>
            value is IJavaPeerable peer ? peer.PeerReference : new JniObjectReference(JavaHandles.AddValue(value));
    }
}
