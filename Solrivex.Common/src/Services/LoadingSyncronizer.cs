/*
 * Holds four TaskCompletionSource signals for the loading flow: login finished, init finished,
 * batch fetch finished and user loaded. The properties expose them so other code can complete and
 * await them. The constructor creates them through InitTasks. Calling InitTasks again replaces all
 * four with fresh sources, so an awaiter holding an old reference will not see the new ones.
 * Before the swap, TouchExceptions logs any source whose task has faulted.
 */
using System.Threading.Tasks;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Common.Services
{
    public class LoadingSyncronizer
    {
        #region Private Fields

        private TaskCompletionSource<VoidType> _loginFinishedTask;
        private TaskCompletionSource<VoidType> _initFinishedTask;
        private TaskCompletionSource<VoidType> _getBatchFinishedTask;
        private TaskCompletionSource<VoidType> _userLoadedTask;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LoadingSyncronizer>();

        #endregion
        #region Public Properties and Lifecycle

        public TaskCompletionSource<VoidType> LoginFinishedTask => _loginFinishedTask;
        public TaskCompletionSource<VoidType> InitFinishedTask => _initFinishedTask;
        public TaskCompletionSource<VoidType> GetBatchFinishedTask => _getBatchFinishedTask;

        public TaskCompletionSource<VoidType> UserLoadedTask => _userLoadedTask;

        public LoadingSyncronizer()
        {
            InitTasks();
        }

        #endregion

        #region Public Methods

        public void InitTasks()
        {
            // This runs before the fields are replaced so that the old tasks' faults are read,
            // which also marks them as observed. On the constructor's first call every field is
            // null and nothing is logged.
            TouchExceptions();
            _loginFinishedTask = new TaskCompletionSource<VoidType>();
            _initFinishedTask = new TaskCompletionSource<VoidType>();
            _getBatchFinishedTask = new TaskCompletionSource<VoidType>();
            _userLoadedTask = new TaskCompletionSource<VoidType>();
        }

        public void TouchExceptions()
        {
            LogTaskExceptionIfNeeded(GetBatchFinishedTask);
            LogTaskExceptionIfNeeded(InitFinishedTask);
            LogTaskExceptionIfNeeded(LoginFinishedTask);
            LogTaskExceptionIfNeeded(UserLoadedTask);
        }

        #endregion

        #region Private Methods

        private void LogTaskExceptionIfNeeded(TaskCompletionSource<VoidType> taskSource)
        {
            if (taskSource != null && taskSource.Task.IsFaulted)
            {
                // Task.Exception is an AggregateException, so only the wrapper's type and message
                // are logged, not its inner exceptions.
                Log.Error(taskSource.Task.Exception.GetType() + ": " + taskSource.Task.Exception.Message);
            }
        }

        #endregion
    }
}
