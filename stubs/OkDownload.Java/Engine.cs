// Stand-in for the OkDownload Java library (not served here): the engine, its dispatcher and its breakpoint store.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Com.Fennenor.Okdownload;
using Com.Fennenor.Okdownload.Core.Breakpoint;
using Com.Fennenor.Okdownload.Core.Cause;
using Com.Fennenor.Okdownload.Core.Dispatcher;
using Java.Interop;

namespace OkDownloadJava
{
    /// <summary>Java side of OkDownload: the singleton with its dispatcher, breakpoint store and callback thread.</summary>
    sealed class Engine
    {
        const string Class = "com/fennenor/okdownload/OkDownload";
        static readonly object gate = new object();
        static OkDownload singleton;

        internal DownloadDispatcher DispatcherPeer;
        internal Dispatcher Dispatcher;
        internal BreakpointStoreOnCache StorePeer;
        internal Store Store;
        /// <summary>Listener callbacks run on the main thread, as OkDownload's default callback dispatcher does.</summary>
        internal Handler Callbacks;

        /// <summary>The singleton; one with default parts is made on first use when none was set.</summary>
        static OkDownload With()
        {
            lock (gate)
                return singleton ??= Build(Android.App.Application.Context);
        }

        internal static Engine Current => JavaSide.State<Engine>(With());

        static OkDownload Build(Context context)
        {
            var engine = new Engine { Dispatcher = new Dispatcher(), Store = new Store(), Callbacks = new Handler(Looper.MainLooper) };
            engine.DispatcherPeer = JavaSide.NewPeer<DownloadDispatcher>(engine.Dispatcher);
            engine.StorePeer = JavaSide.NewPeer<BreakpointStoreOnCache>(engine.Store);
            return JavaSide.NewPeer<OkDownload>(engine);
        }

        internal static object Member(string member, IJavaPeerable self, object[] a)
        {
            switch (member)
            {
                case "with.()Lcom/fennenor/okdownload/OkDownload;":
                    return With();
                case "setSingletonInstance.(Lcom/fennenor/okdownload/OkDownload;)V":
                    lock (gate)
                    {
                        if (singleton != null)
                            throw new Java.Lang.IllegalArgumentException("OkDownload must be null.");
                        singleton = (OkDownload)a[0];
                    }
                    return null;
                case "breakpointStore.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointStore;":
                    return JavaSide.State<Engine>(self).StorePeer;
                case "downloadDispatcher.()Lcom/fennenor/okdownload/core/dispatcher/DownloadDispatcher;":
                    return JavaSide.State<Engine>(self).DispatcherPeer;
            }
            throw JavaClassStandIns.Missing(Class, member);
        }

        /// <summary>OkDownload.Builder: the context given, default parts for everything else.</summary>
        internal static object BuilderMember(string member, IJavaPeerable self, object[] a)
        {
            // Only the constructor and build are answered: any Builder setter, such as one for a
            // custom dispatcher or store, throws here, unlike OkDownload, which uses the given
            // part; build always makes the default parts.
            switch (member)
            {
                case "<init>.(Landroid/content/Context;)V":
                    JavaSide.Attach(self, new[] { a[0] });
                    return null;
                case "build.()Lcom/fennenor/okdownload/OkDownload;":
                    return Build((Context)JavaSide.State<object[]>(self)[0]);
            }
            throw JavaClassStandIns.Missing(Class + "$Builder", member);
        }
    }

    /// <summary>Java side of DownloadDispatcher: up to the parallel limit of calls run at once, the others wait in order.</summary>
    sealed class Dispatcher
    {
        int maxParallelRunningCount = 5;
        readonly List<DownloadCall> ready = new List<DownloadCall>();
        readonly List<DownloadCall> running = new List<DownloadCall>();

        internal static object Member(string member, IJavaPeerable self, object[] a)
        {
            // Only these two DownloadDispatcher members are served; any other call throws here,
            // unlike OkDownload's dispatcher.
            switch (member)
            {
                case "setMaxParallelRunningCount.(I)V":
                    var dispatcher = Engine.Current.Dispatcher;
                    lock (dispatcher)
                    {
                        dispatcher.maxParallelRunningCount = Math.Max(1, (int)a[0]);
                        dispatcher.Promote();
                    }
                    return null;
                case "cancelAll.()V":
                    JavaSide.State<Dispatcher>(self).CancelAll();
                    return null;
            }
            throw JavaClassStandIns.Missing("com/fennenor/okdownload/core/dispatcher/DownloadDispatcher", member);
        }

        /// <summary>A task already waiting or running, or another task on the same file, only warns the listener.</summary>
        internal void Enqueue(DownloadCall call)
        {
            lock (this)
            {
                if (ready.Concat(running).Any(c => c.Peer == call.Peer || c.Path == call.Path))
                {
                    call.Busy();
                    return;
                }
                ready.Add(call);
                Promote();
            }
        }

        void Promote()
        {
            while (running.Count < maxParallelRunningCount && ready.Count > 0)
            {
                var call = ready[0];
                ready.RemoveAt(0);
                running.Add(call);
                call.Start();
            }
        }

        internal void Finished(DownloadCall call)
        {
            lock (this)
            {
                running.Remove(call);
                Promote();
            }
        }

        internal void Cancel(DownloadTask task)
        {
            lock (this)
            {
                foreach (var call in ready.Concat(running).Where(c => c.Peer == task).ToList())
                {
                    ready.Remove(call);
                    running.Remove(call);
                    call.Cancel();
                }
                Promote();
            }
        }

        void CancelAll()
        {
            lock (this)
            {
                foreach (var call in ready.Concat(running).ToList())
                    call.Cancel();
                ready.Clear();
                running.Clear();
            }
        }
    }

    /// <summary>Java side of BreakpointStoreOnCache: breakpoints in memory, one id per url and file.</summary>
    sealed class Store
    {
        readonly Dictionary<int, BreakpointInfo> infos = new Dictionary<int, BreakpointInfo>();
        readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        internal static object Member(string member, IJavaPeerable self, object[] a)
        {
            // Only remove is served to Java callers; any other store method throws here, unlike
            // OkDownload's BreakpointStoreOnCache, which implements the whole BreakpointStore.
            if (member == "remove.(I)V")
            {
                JavaSide.State<Store>(self).Remove((int)a[0]);
                return null;
            }
            throw JavaClassStandIns.Missing("com/fennenor/okdownload/core/breakpoint/BreakpointStoreOnCache", member);
        }

        internal int FindOrCreateId(string url, string path)
        {
            lock (this)
            {
                var key = url + "\n" + path;
                if (!ids.TryGetValue(key, out var id))
                    ids[key] = id = ids.Count + 1;
                return id;
            }
        }

        internal BreakpointInfo Get(int id)
        {
            lock (this)
                return infos.TryGetValue(id, out var info) ? info : null;
        }

        internal BreakpointInfo CreateAndInsert(int id)
        {
            var info = JavaSide.NewPeer<BreakpointInfo>(new Breakpoint { Id = id });
            lock (this)
                infos[id] = info;
            return info;
        }

        internal void Remove(int id)
        {
            lock (this)
                infos.Remove(id);
        }
    }

    /// <summary>Java side of BreakpointInfo: how much of the file is down, of how much, and the answer's ETag.</summary>
    sealed class Breakpoint
    {
        internal int Id;
        internal long TotalLength = -1;
        internal long Offset;
        internal string Etag;

        internal static object Member(string member, IJavaPeerable self, object[] a)
        {
            // Only getId is served; OkDownload's other BreakpointInfo getters, such as total
            // length or offset, throw here.
            if (member == "getId.()I")
                return JavaSide.State<Breakpoint>(self).Id;
            throw JavaClassStandIns.Missing("com/fennenor/okdownload/core/breakpoint/BreakpointInfo", member);
        }
    }

    /// <summary>The ResumeFailedCause constants handed to listeners, one peer each.</summary>
    static class Causes
    {
        static readonly Dictionary<string, ResumeFailedCause> values = new Dictionary<string, ResumeFailedCause>();

        internal static ResumeFailedCause Get(string name)
        {
            lock (values)
            {
                if (!values.TryGetValue(name, out var cause))
                    values[name] = cause = JavaSide.NewPeer<ResumeFailedCause>(name);
                return cause;
            }
        }
    }
}
