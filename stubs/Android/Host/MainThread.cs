// Stands in for Android's main thread: one looper queue with a SynchronizationContext and a virtual clock; counts HTTP requests in flight.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Threading;

namespace Android.Host
{
    public static class MainThread
    {
        sealed class Msg { public long When, Seq; public Action Run; }
        static readonly object gate = new object();
        static readonly List<Msg> queue = new List<Msg>();
        static long seq, lastActivity;
        static int pendingOps;
        static int threadId = -1;
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static long Now { get; private set; }
        public static readonly SynchronizationContext Context = new LooperContext();
        public static bool IsMainThread => Environment.CurrentManagedThreadId == threadId;

        public static void Reset()
        {
            lock (gate) { queue.Clear(); Now = 0; }
            pendingOps = 0;
            Http.Reset();
        }

        public static void Post(Action run, long delayMs = 0)
        {
            lock (gate)
            {
                queue.Add(new Msg { When = Now + Math.Max(0, delayMs), Seq = seq++, Run = run });
                Http.Answered = 0;
                Touch();
                Monitor.PulseAll(gate);
            }
        }

        internal static void Touch() => Interlocked.Exchange(ref lastActivity, clock.ElapsedMilliseconds);

        /// <summary>Runs app code on the main thread with the looper's context; an exception is reported, not thrown.</summary>
        public static void Run(Action action)
        {
            var old = SynchronizationContext.Current;
            threadId = Environment.CurrentManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(Context);
            try { action(); }
            catch (Exception e) { Host.ReportError(e); }
            finally { SynchronizationContext.SetSynchronizationContext(old); }
        }

        /// <summary>Drains the queue, waits while HTTP is in flight or posts keep coming, then moves the clock to delayed messages.</summary>
        public static void RunUntilIdle(int quietMs = 60, int capMs = 15000, int timerSteps = 50)
        {
            Run(() =>
            {
                var start = clock.ElapsedMilliseconds;
                Touch();
                while (true)
                {
                    Msg next = null;
                    lock (gate)
                    {
                        foreach (var m in queue)
                            if (m.When <= Now && (next == null || m.Seq < next.Seq)) next = m;
                        if (next != null) queue.Remove(next);
                    }
                    if (next != null)
                    {
                        try { next.Run(); } catch (Exception e) { Host.ReportError(e); }
                        Touch();
                        continue;
                    }
                    // work the app left on the thread pool (a fire-and-forget SQLite write, say) is activity too
                    if (ThreadPool.PendingWorkItemCount > 0) Touch();
                    var t = clock.ElapsedMilliseconds;
                    var quiet = t - Interlocked.Read(ref lastActivity);
                    if (t - start < capMs && (Http.InFlight > 0 || quiet < quietMs || (pendingOps > 0 && quiet < 1500)))
                    {
                        lock (gate) if (!queue.Exists(m => m.When <= Now)) Monitor.Wait(gate, 10);
                        continue;
                    }
                    lock (gate)
                    {
                        Msg timer = null;
                        foreach (var m in queue)
                            if (timer == null || m.When < timer.When || (m.When == timer.When && m.Seq < timer.Seq)) timer = m;
                        if (timer == null || timerSteps-- <= 0) return;
                        Now = timer.When;
                    }
                }
            });
        }

        sealed class LooperContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainThread.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread) { d(state); return; }
                using var done = new ManualResetEventSlim();
                MainThread.Post(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }

            public override SynchronizationContext CreateCopy() => this;

            /// <summary>An async void method of the app (an event handler) running: the looper waits for it up to 1.5 s of quiet, as its
            /// first request may start off the main thread a while later.</summary>
            public override void OperationStarted() => Interlocked.Increment(ref pendingOps);
            public override void OperationCompleted() { if (Interlocked.Decrement(ref pendingOps) < 0) Interlocked.Exchange(ref pendingOps, 0); }
        }
    }

    /// <summary>Counts requests of HttpClient (and HttpWebRequest, WebClient, RestSharp, which use it) and fails them while the device network is off.</summary>
    public static class Http
    {
        static readonly HashSet<Guid> open = new HashSet<Guid>();
        static IDisposable all;

        /// <summary>When an awaited answer came in (0: none pending): it counts as in flight until its continuation is posted (at most 1 s).</summary>
        internal static long Answered;
        static readonly Stopwatch since = Stopwatch.StartNew();

        public static int InFlight { get { lock (open) return open.Count + (Answered != 0 && since.ElapsedMilliseconds - Answered < 1000 ? 1 : 0); } }

        internal static void Reset()
        {
            all ??= DiagnosticListener.AllListeners.Subscribe(new Watch());
            lock (open) open.Clear();
            Answered = 0;
        }

        static Guid Id(object payload) => (Guid)(payload.GetType().GetProperty("LoggingRequestId")?.GetValue(payload) ?? Guid.Empty);

        sealed class Watch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener l)
            {
                if (l.Name == "HttpHandlerDiagnosticListener")
                    l.Subscribe(this, n => n == "System.Net.Http.Request" || n == "System.Net.Http.Response");
            }

            public void OnNext(KeyValuePair<string, object> e)
            {
                MainThread.Touch();
                if (e.Key == "System.Net.Http.Request")
                {
                    if (!Host.NetworkOn) throw new HttpRequestException("Network is unreachable (device network off)");
                    lock (open) open.Add(Id(e.Value));
                }
                else lock (open)
                {
                    if (open.Remove(Id(e.Value)) && !MainThread.IsMainThread) Answered = since.ElapsedMilliseconds;
                }
            }

            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }
    }
}
