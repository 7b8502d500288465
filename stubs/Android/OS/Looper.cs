// Stand-in for Android.OS.Looper/Handler/MessageQueue (Mono.Android, not served here): a real message queue ordered by due time.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Message", DoNotGenerateAcw = true)]
    public sealed class Message : Java.Lang.Object
    {
    }

    /// <summary>A posted callback waiting in a queue.</summary>
    sealed class Pending
    {
        internal Handler Target;
        internal Action Callback;
        internal long When;
    }

    /// <summary>
    /// The messages of one looper, ordered by due time (milliseconds of uptime, messages with equal times in
    /// posting order). The host runs it through Looper.Loop(), or pumps it itself with RunUntilIdle/RunFor.
    /// </summary>
    public sealed class MessageQueue : Java.Lang.Object
    {
        static readonly Stopwatch uptime = Stopwatch.StartNew();

        readonly List<Pending> messages = new List<Pending>();
        bool quitting;
        int dispatching;

        internal MessageQueue() { }

        internal static long Now => uptime.ElapsedMilliseconds;

        /// <summary>True when no message is due now and none is running.</summary>
        public bool IsIdle
        {
            get
            {
                lock (messages)
                    return dispatching == 0 && (messages.Count == 0 || messages[0].When > Now);
            }
        }

        internal void Enqueue(Pending msg, long when)
        {
            lock (messages)
            {
                msg.When = when;
                int i = messages.Count;
                while (i > 0 && messages[i - 1].When > when)
                    i--;
                messages.Insert(i, msg);
                Monitor.PulseAll(messages);
            }
        }

        internal void Remove(Handler h, Action callback)
        {
            lock (messages)
                messages.RemoveAll(m => m.Target == h && (callback == null || m.Callback == callback));
        }

        internal void Quit()
        {
            lock (messages)
            {
                quitting = true;
                Monitor.PulseAll(messages);
            }
        }

        /// <summary>Takes the next message that is due before the deadline (-1: no deadline), waiting for it; null on quit or deadline.</summary>
        Pending Next(long deadline)
        {
            lock (messages)
            {
                while (true)
                {
                    if (quitting)
                        return null;
                    long now = Now;
                    if (messages.Count > 0 && messages[0].When <= now)
                    {
                        var m = messages[0];
                        messages.RemoveAt(0);
                        dispatching++;
                        return m;
                    }
                    long wake = messages.Count > 0 ? messages[0].When : long.MaxValue;
                    if (deadline >= 0)
                        wake = Math.Min(wake, deadline);
                    if (wake <= now)
                        return null;
                    Monitor.Wait(messages, wake == long.MaxValue ? Timeout.Infinite : (int)Math.Min(int.MaxValue, wake - now));
                }
            }
        }

        void Dispatch(Pending m)
        {
            try
            {
                m.Callback();
            }
            finally
            {
                lock (messages)
                    dispatching--;
            }
        }

        internal void Loop()
        {
            for (var m = Next(-1); m != null; m = Next(-1))
                Dispatch(m);
            lock (messages)
                quitting = false;
        }

        /// <summary>
        /// Host: runs the messages that are due, on the calling thread, until none is due (messages posted for later
        /// stay queued). Call it on the looper's thread.
        /// </summary>
        public void RunUntilIdle()
        {
            using (Looper.EnterContext(this))
                for (var m = Next(Now); m != null; m = Next(Now))
                    Dispatch(m);
        }

        /// <summary>Host: runs messages as they fall due, on the calling thread, for the given span of time.</summary>
        public void RunFor(TimeSpan span)
        {
            long deadline = Now + (long)span.TotalMilliseconds;
            using (Looper.EnterContext(this))
                for (var m = Next(deadline); m != null; m = Next(deadline))
                    Dispatch(m);
        }

        internal Looper Owner;
    }

    [Register("android/os/Looper", DoNotGenerateAcw = true)]
    public sealed class Looper : Java.Lang.Object
    {
        [ThreadStatic] static Looper current;
        static Looper main;

        readonly Thread thread;

        Looper()
        {
            thread = Thread.CurrentThread;
            Queue = new MessageQueue { Owner = this };
        }

        public MessageQueue Queue { get; }
        public static Looper MainLooper => main;
        public bool IsCurrentThread => thread == Thread.CurrentThread;

        public static Looper MyLooper() => current;

        public static void Prepare()
        {
            if (current != null)
                throw new Java.Lang.RuntimeException("Only one Looper may be created per thread");
            current = new Looper();
        }

        /// <summary>Makes the calling thread's looper the main (UI) looper.</summary>
        public static void PrepareMainLooper()
        {
            Prepare();
            main = current;
        }

        /// <summary>Runs the calling thread's queue until Quit; on the main looper Forms' SynchronizationContext posts to it.</summary>
        public static void Loop()
        {
            var me = current ?? throw new Java.Lang.RuntimeException("No Looper; Looper.Prepare() wasn't called on this thread.");
            using (EnterContext(me.Queue))
                me.Queue.Loop();
        }

        public void Quit() => Queue.Quit();

        internal static IDisposable EnterContext(MessageQueue queue) => new ContextScope(queue.Owner);

        sealed class ContextScope : IDisposable
        {
            readonly SynchronizationContext previous = SynchronizationContext.Current;

            public ContextScope(Looper looper)
            {
                if (looper == main)
                    SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(looper));
            }

            public void Dispose() => SynchronizationContext.SetSynchronizationContext(previous);
        }
    }

    /// <summary>Posts continuations to a looper's queue; Send runs at once on the looper's thread and waits elsewhere.</summary>
    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Handler handler;

        public LooperSynchronizationContext(Looper looper) { handler = new Handler(looper); }

        public override void Post(SendOrPostCallback d, object state) => handler.Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (handler.Looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                handler.Post(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
                if (error != null)
                    throw error;
            }
        }

        public override SynchronizationContext CreateCopy() => this;
    }

    [Register("android/os/Handler", DoNotGenerateAcw = true)]
    public class Handler : Java.Lang.Object
    {
        /// <summary>A handler on the calling thread's looper.</summary>
        public Handler() : this(Looper.MyLooper() ?? throw new Java.Lang.RuntimeException("Can't create handler inside thread that has not called Looper.prepare()")) { }

        public Handler(Looper looper)
        {
            Looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public Looper Looper { get; }

        public bool Post(Action action) => PostDelayed(action, 0);

        public bool PostDelayed(Action action, long delayMillis)
        {
            Looper.Queue.Enqueue(new Pending { Target = this, Callback = action }, MessageQueue.Now + Math.Max(0, delayMillis));
            return true;
        }

        public void RemoveCallbacks(Action action) => Looper.Queue.Remove(this, action);

        [Register("android/os/Handler$Callback", DoNotGenerateAcw = true)]
        public interface ICallback : IJavaObject, Java.Interop.IJavaPeerable
        {
            bool HandleMessage(Message msg);
        }
    }
}
