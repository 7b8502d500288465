// Stand-in for the OkDownload Java library (not served here): download tasks, their builder, and the HTTP download of each run.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Com.Fennenor.Okdownload;
using Com.Fennenor.Okdownload.Core.Listener;
using Java.Interop;

namespace OkDownloadJava
{
    /// <summary>Java side of DownloadTask.Builder: what a task downloads, into which file, with which headers.</summary>
    sealed class TaskSpec
    {
        internal string Url;
        internal string Path;
        internal readonly List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();

        internal static object Member(string member, IJavaPeerable self, object[] a)
        {
            var spec = JavaSide.State<TaskSpec>(self);
            switch (member)
            {
                case "<init>.(Ljava/lang/String;Ljava/io/File;)V":
                    JavaSide.Attach(self, new TaskSpec { Url = (string)a[0], Path = ((Java.IO.File)a[1]).Path });
                    return null;
                // One connection fetches the whole file here.
                case "setConnectionCount.(I)Lcom/fennenor/okdownload/DownloadTask$Builder;":
                    return self;
                // Breakpoints live in memory only and a completed task's breakpoint is dropped, so (as with
                // OkDownload's memory store) no earlier run is known to have completed the file.
                case "setPassIfAlreadyCompleted.(Z)Lcom/fennenor/okdownload/DownloadTask$Builder;":
                    return self;
                // The device's one network counts as Wi-Fi.
                case "setWifiRequired.(Z)Lcom/fennenor/okdownload/DownloadTask$Builder;":
                    return self;
                case "addHeader.(Ljava/lang/String;Ljava/lang/String;)V":
                    spec.Headers.Add(new KeyValuePair<string, string>((string)a[0], (string)a[1]));
                    return null;
                case "build.()Lcom/fennenor/okdownload/DownloadTask;":
                    return JavaSide.NewPeer<DownloadTask>(new TaskState { Spec = spec, Id = Engine.Current.Store.FindOrCreateId(spec.Url, spec.Path) });
            }
            throw JavaClassStandIns.Missing("com/fennenor/okdownload/DownloadTask$Builder", member);
        }
    }

    /// <summary>Java side of DownloadTask: its id, tag and breakpoint; enqueue hands a run to the dispatcher.</summary>
    sealed class TaskState
    {
        internal TaskSpec Spec;
        internal int Id;
        object tag;
        /// <summary>The task's last run: a new run waits until it has closed the file.</summary>
        internal Task LastRun = Task.CompletedTask;

        internal static object Member(string member, IJavaPeerable self, object[] a)
        {
            var state = JavaSide.State<TaskState>(self);
            switch (member)
            {
                case "getTag.()Ljava/lang/Object;":
                    return state.tag;
                case "setTag.(Ljava/lang/Object;)V":
                    state.tag = a[0];
                    return null;
                case "getInfo.()Lcom/fennenor/okdownload/core/breakpoint/BreakpointInfo;":
                    return Engine.Current.Store.Get(state.Id);
                case "enqueue.(Lcom/fennenor/okdownload/DownloadListener;)V":
                    if (!(a[0] is DownloadListener3 listener))
                        throw JavaClassStandIns.Missing("com/fennenor/okdownload/DownloadListener", "callbacks of a listener other than DownloadListener3");
                    var engine = Engine.Current;
                    engine.Dispatcher.Enqueue(new DownloadCall(engine, (DownloadTask)self, state, listener));
                    return null;
                case "cancel.()V":
                    Engine.Current.Dispatcher.Cancel((DownloadTask)self);
                    return null;
            }
            throw JavaClassStandIns.Missing("com/fennenor/okdownload/DownloadTask", member);
        }
    }

    /// <summary>
    /// One run of a task on a worker thread: GET the url (from the breakpoint on, when one is left and the file still
    /// holds it), write the answer into the file, and tell the listener as DownloadListener3 does: started, retry (a
    /// breakpoint that can't be resumed), connected, progress, then completed, canceled or error; warn when the task
    /// is busy already. The callbacks are posted to the main thread in that order; after the end nothing more.
    /// </summary>
    sealed class DownloadCall
    {
        const string OnTask = "(Lcom/fennenor/okdownload/DownloadTask;)V";
        /// <summary>OkDownload's default least time between two progress callbacks.</summary>
        const int MinIntervalMillisCallbackProcess = 3000;
        static readonly HttpClient http = new HttpClient();

        readonly Engine engine;
        readonly TaskState state;
        readonly DownloadListener3 listener;
        readonly CancellationTokenSource canceled = new CancellationTokenSource();
        bool ended;

        internal DownloadCall(Engine engine, DownloadTask peer, TaskState state, DownloadListener3 listener)
        {
            this.engine = engine;
            this.state = state;
            this.listener = listener;
            Peer = peer;
        }

        internal DownloadTask Peer { get; }
        internal string Path => state.Spec.Path;

        void Tell(string name, string signature, params object[] args) => JavaSide.CallBack(listener, name, signature, args);

        /// <summary>Posts a callback unless the run has ended; checked and posted under one lock, so the end comes last.</summary>
        void Post(Action callback)
        {
            lock (this)
                if (!ended)
                    engine.Callbacks.Post(callback);
        }

        void End(Action callback)
        {
            lock (this)
            {
                if (ended)
                    return;
                ended = true;
                engine.Callbacks.Post(callback);
            }
        }

        internal void Busy() => engine.Callbacks.Post(() => Tell("warn", OnTask, Peer));

        internal void Start()
        {
            var previous = state.LastRun;
            state.LastRun = Task.Run(() => Run(previous));
        }

        internal void Cancel()
        {
            canceled.Cancel();
            End(() => Tell("canceled", OnTask, Peer));
        }

        /// <summary>Runs after the task's previous run; the dispatcher frees its place before the listener hears the end.</summary>
        async Task Run(Task previous)
        {
            await previous;
            Action end;
            try
            {
                Post(() => Tell("started", OnTask, Peer));
                await Fetch();
                if (!canceled.IsCancellationRequested)
                    engine.Store.Remove(state.Id);
                end = () => Tell("completed", OnTask, Peer);
            }
            catch (Exception e) when (!canceled.IsCancellationRequested)
            {
                var error = e as Java.Lang.Exception ?? new Java.IO.IOException(e.Message);
                end = () => Tell("error", "(Lcom/fennenor/okdownload/DownloadTask;Ljava/lang/Exception;)V", Peer, error);
            }
            catch (Exception)
            {
                // Canceled: Cancel has told the listener.
                end = null;
            }
            engine.Dispatcher.Finished(this);
            if (end != null)
                End(end);
        }

        async Task Fetch()
        {
            var spec = state.Spec;
            if (string.IsNullOrEmpty(spec.Url))
                throw new Java.IO.IOException("unexpected url: " + spec.Url);

            var info = engine.Store.Get(state.Id) ?? engine.Store.CreateAndInsert(state.Id);
            var point = JavaSide.State<Breakpoint>(info);
            long offset = 0;
            string cause = null;
            if (point.Offset > 0)
            {
                if (!File.Exists(spec.Path))
                    cause = "FILE_NOT_EXIST";
                else if (new FileInfo(spec.Path).Length < point.Offset)
                    cause = "INFO_DIRTY";
                else
                    offset = point.Offset;
            }
            // A breakpoint that already holds the whole file (its run was canceled after the last byte) has nothing to fetch.
            if (offset > 0 && offset == point.TotalLength)
            {
                Post(() => Tell("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", Peer, offset, offset));
                return;
            }

            using var request = new HttpRequestMessage(HttpMethod.Get, spec.Url);
            foreach (var header in spec.Headers)
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            if (offset > 0)
            {
                request.Headers.Range = new RangeHeaderValue(offset, null);
                if (point.Etag != null)
                    request.Headers.TryAddWithoutValidation("If-Range", point.Etag);
            }
            using var response = await http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, canceled.Token);
            if (!response.IsSuccessStatusCode)
                throw new Java.IO.IOException($"Response code is {(int)response.StatusCode} for {spec.Url}.");
            var etag = response.Headers.ETag?.ToString();
            long length = response.Content.Headers.ContentLength ?? -1;
            if (offset > 0 && response.StatusCode != HttpStatusCode.PartialContent)
            {
                cause = etag != point.Etag ? "RESPONSE_ETAG_CHANGED" : length != point.TotalLength ? "CONTENT_LENGTH_CHANGED" : "RESPONSE_PRECONDITION_FAILED";
                offset = 0;
            }
            if (cause != null)
            {
                var resumeFailed = Causes.Get(cause);
                Post(() => Tell("retry", "(Lcom/fennenor/okdownload/DownloadTask;Lcom/fennenor/okdownload/core/cause/ResumeFailedCause;)V", Peer, resumeFailed));
            }

            long from = offset, total = length < 0 ? -1 : offset + length;
            point.TotalLength = total;
            point.Etag = etag;
            point.Offset = from;
            Post(() => Tell("connected", "(Lcom/fennenor/okdownload/DownloadTask;IJJ)V", Peer, 1, from, total));

            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(spec.Path)));
            using (var file = new FileStream(spec.Path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
            using (var body = await response.Content.ReadAsStreamAsync(canceled.Token))
            {
                file.SetLength(from);
                file.Position = from;
                var buffer = new byte[81920];
                var sinceProgress = Stopwatch.StartNew();
                int n;
                while ((n = await body.ReadAsync(buffer, canceled.Token)) > 0)
                {
                    await file.WriteAsync(buffer.AsMemory(0, n), canceled.Token);
                    point.Offset += n;
                    if (sinceProgress.ElapsedMilliseconds >= MinIntervalMillisCallbackProcess)
                    {
                        sinceProgress.Restart();
                        long current = point.Offset;
                        Post(() => Tell("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", Peer, current, total));
                    }
                }
            }
            if (total >= 0 && point.Offset != total)
                throw new Java.IO.IOException($"The answer ended at {point.Offset} of {total} bytes.");
            long done = point.Offset;
            Post(() => Tell("progress", "(Lcom/fennenor/okdownload/DownloadTask;JJ)V", Peer, done, total));
        }
    }
}
