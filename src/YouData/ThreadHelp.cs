using Amib.Threading;

namespace YouData
{
    /// <summary>Creates the shared work-item pool and its groups.</summary>
    public static class ThreadHelp
    {
        public static SmartThreadPool Init_STP()
        {
            return new SmartThreadPool();
        }

        /// <summary>A group of <paramref name="concurrency"/> threads; a suspended one waits for Start().
        /// Both callbacks may be null.</summary>
        public static IWorkItemsGroup Init_Group(SmartThreadPool stp, PostExecuteWorkItemCallback postExecute, WorkItemsGroupIdleHandler onIdle, int concurrency, bool startSuspended, WorkItemPriority priority)
        {
            IWorkItemsGroup group = stp.CreateWorkItemsGroup(concurrency, new WIGStartInfo
            {
                StartSuspended = startSuspended,
                PostExecuteWorkItemCallback = postExecute,
                WorkItemPriority = priority
            });
            if (onIdle != null)
                group.OnIdle += onIdle;
            return group;
        }
    }
}
