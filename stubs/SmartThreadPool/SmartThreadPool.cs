// Stand-in for the SmartThreadPool library (namespace Amib.Threading): work items run on real
// worker threads, in groups with a concurrency limit. Only what the program calls is here.
using System.Collections.Generic;
using System.Threading;

namespace Amib.Threading
{
    public delegate object WorkItemCallback(object state);
    public delegate void PostExecuteWorkItemCallback(IWorkItemResult wir);
    public delegate void WorkItemsGroupIdleHandler(IWorkItemsGroup workItemsGroup);
    public delegate void Action();
    public delegate TResult Func<T1, T2, T3, TResult>(T1 arg1, T2 arg2, T3 arg3);
    public delegate TResult Func<T1, T2, T3, T4, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);

    public enum WorkItemPriority { Lowest, BelowNormal, Normal, AboveNormal, Highest }

    /// <summary>A queued item; Result holds what its callback returned once it has run (null if it threw).</summary>
    public interface IWorkItemResult
    {
        object Result { get; }
    }

    public interface IWorkItemsGroup
    {
        /// <summary>Raised on a worker thread each time the group drains (nothing queued, nothing running).</summary>
        event WorkItemsGroupIdleHandler OnIdle;
        void Start();
        void Cancel();
        void Cancel(bool abortExecution);
        void WaitForIdle();
        IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state);
        IWorkItemResult QueueWorkItem<T1, T2, TResult>(System.Func<T1, T2, TResult> func, T1 arg1, T2 arg2);
        IWorkItemResult QueueWorkItem<T1, T2, T3, TResult>(Func<T1, T2, T3, TResult> func, T1 arg1, T2 arg2, T3 arg3);
        IWorkItemResult QueueWorkItem<T1, T2, T3, T4, TResult>(Func<T1, T2, T3, T4, TResult> func, T1 arg1, T2 arg2, T3 arg3, T4 arg4);
    }

    public class WIGStartInfo
    {
        public bool StartSuspended { get; set; }
        public PostExecuteWorkItemCallback PostExecuteWorkItemCallback { get; set; }
        public WorkItemPriority WorkItemPriority { get; set; } = WorkItemPriority.Normal;
    }

    internal class WorkItem : IWorkItemResult
    {
        public WorkItemCallback Callback;
        public object State;
        public object Result { get; set; }
    }

    internal class WorkItemsGroup : IWorkItemsGroup
    {
        readonly object sync = new object();
        readonly Queue<WorkItem> queue = new Queue<WorkItem>();
        readonly List<Thread> running = new List<Thread>();
        readonly int concurrency;
        readonly WIGStartInfo info;
        bool started;

        public event WorkItemsGroupIdleHandler OnIdle;

        public WorkItemsGroup(int concurrency, WIGStartInfo info)
        {
            this.concurrency = concurrency < 1 ? 1 : concurrency;
            this.info = info ?? new WIGStartInfo();
            started = !this.info.StartSuspended;
        }

        public void Start()
        {
            lock (sync) { started = true; Dispatch(); }
        }

        public void Cancel() { Cancel(false); }

        /// <summary>Drops the queued items; with abortExecution the running ones are aborted too.</summary>
        public void Cancel(bool abortExecution)
        {
            Thread[] victims;
            lock (sync)
            {
                queue.Clear();
                victims = abortExecution ? running.ToArray() : new Thread[0];
                if (running.Count == 0) Monitor.PulseAll(sync);
            }
            // Outside the lock: Abort may wait for the thread to leave its finally block.
            foreach (Thread t in victims)
                if (t != Thread.CurrentThread) t.Abort();
        }

        public void WaitForIdle()
        {
            lock (sync)
                while (queue.Count > 0 || running.Count > 0) Monitor.Wait(sync);
        }

        public IWorkItemResult QueueWorkItem(WorkItemCallback callback, object state)
        {
            var wi = new WorkItem { Callback = callback, State = state };
            lock (sync) { queue.Enqueue(wi); Dispatch(); }
            return wi;
        }

        public IWorkItemResult QueueWorkItem<T1, T2, TResult>(System.Func<T1, T2, TResult> func, T1 arg1, T2 arg2)
        {
            return QueueWorkItem(s => func(arg1, arg2), null);
        }

        public IWorkItemResult QueueWorkItem<T1, T2, T3, TResult>(Func<T1, T2, T3, TResult> func, T1 arg1, T2 arg2, T3 arg3)
        {
            return QueueWorkItem(s => func(arg1, arg2, arg3), null);
        }

        public IWorkItemResult QueueWorkItem<T1, T2, T3, T4, TResult>(Func<T1, T2, T3, T4, TResult> func, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            return QueueWorkItem(s => func(arg1, arg2, arg3, arg4), null);
        }

        // Called under the lock: starts a worker per queued item up to the concurrency limit.
        void Dispatch()
        {
            while (started && queue.Count > 0 && running.Count < concurrency)
            {
                var t = new Thread(Worker) { IsBackground = true };
                running.Add(t);
                t.Start(queue.Dequeue());
            }
        }

        // A worker runs items of this group until none is left for it; the finally block keeps
        // the bookkeeping right when Cancel(true) aborts it.
        void Worker(object first)
        {
            try
            {
                for (var wi = (WorkItem)first; wi != null; wi = Take())
                    Execute(wi);
            }
            finally { Leave(); }
        }

        void Execute(WorkItem wi)
        {
            try { wi.Result = wi.Callback(wi.State); }
            catch (System.Exception) { } // a ThreadAbortException goes on by itself
            var post = info.PostExecuteWorkItemCallback;
            if (post != null)
                try { post(wi); } catch (System.Exception) { }
        }

        WorkItem Take()
        {
            lock (sync) return started && queue.Count > 0 ? queue.Dequeue() : null;
        }

        void Leave()
        {
            lock (sync)
            {
                running.Remove(Thread.CurrentThread);
                Dispatch();
                if (queue.Count > 0 || running.Count > 0) return;
                Monitor.PulseAll(sync);
            }
            var idle = OnIdle;
            if (idle != null)
                try { idle(this); } catch (System.Exception) { }
        }
    }

    public class SmartThreadPool
    {
        // Items queued on the pool itself run in a started group that can use many threads,
        // since some of them block waiting for other groups.
        readonly WorkItemsGroup own = new WorkItemsGroup(25, new WIGStartInfo());
        readonly List<WorkItemsGroup> groups = new List<WorkItemsGroup>();

        public IWorkItemsGroup CreateWorkItemsGroup(int concurrency, WIGStartInfo wigStartInfo)
        {
            var g = new WorkItemsGroup(concurrency, wigStartInfo);
            lock (groups) groups.Add(g);
            return g;
        }

        /// <summary>Cancels the items queued on the pool and on all its groups.</summary>
        public void Cancel(bool abortExecution)
        {
            WorkItemsGroup[] all;
            lock (groups) all = groups.ToArray();
            foreach (var g in all) g.Cancel(abortExecution);
            own.Cancel(abortExecution);
        }

        public IWorkItemResult QueueWorkItem(Action action)
        {
            return own.QueueWorkItem(s => { action(); return null; }, null);
        }

        public IWorkItemResult QueueWorkItem<T>(System.Action<T> action, T arg)
        {
            return own.QueueWorkItem(s => { action(arg); return null; }, null);
        }

        public IWorkItemResult QueueWorkItem<T1, T2>(System.Action<T1, T2> action, T1 arg1, T2 arg2)
        {
            return own.QueueWorkItem(s => { action(arg1, arg2); return null; }, null);
        }
    }
}
