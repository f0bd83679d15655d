/*
 * Scene action that starts an async function on its first update and finishes once the returned
 * task has completed.
 */
using System;
using System.Threading.Tasks;
using Pulse.Actions;

namespace Solrivex.FeaturePlugins.Fishing.UI
{
    public class LazyAwaitableAction : AbstractAction
    {
        private readonly Func<Task> _func;
        private Task _task;

        public LazyAwaitableAction(Func<Task> func)
        {
            _func = func;
        }

        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            if (_task == null)
            {
                // The function is called only once; later updates just poll the stored task.
                _task = _func();
            }

            return _task.IsCompleted || _task.IsCanceled;
        }
    }
}
