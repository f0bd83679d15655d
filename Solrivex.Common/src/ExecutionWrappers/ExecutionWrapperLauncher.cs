/*
 * Runs a set of execution wrappers around an executable while itself acting as a single wrapper.
 * The wrapper types come from the overridable GetExecutionWrappers; they are resolved from the
 * lifetime scope on first use and kept for later calls. BeforeExecution and AfterExecution both
 * await each wrapper in turn, in list order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Operations;

namespace Solrivex.Common.ExecutionWrappers
{
    public class ExecutionWrapperLauncher : IExecutionWrapper
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly List<IExecutionWrapper> _wrappers = new List<IExecutionWrapper>();
        private bool _isInitialized = false;
        private readonly object _syncLock = new object();

        public ExecutionWrapperLauncher(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope;
        }

        public virtual IEnumerable<System.Type> GetExecutionWrappers()
        {
            var wrappers = new List<System.Type>();
            wrappers.Add(typeof(PopupEventsExecutionWrapper));
            return wrappers;
        }

        /// <summary>
        /// The lock and the flag make resolution happen once, even when first calls are concurrent;
        /// every later call returns the same list.
        /// </summary>
        private List<IExecutionWrapper> GetWrappers()
        {
            lock (_syncLock)
            {
                if (_isInitialized)
                    return _wrappers;
                _wrappers.AddRange(GetExecutionWrappers().Select(tWrapper => _lifetimeScope.Resolve(tWrapper) as IExecutionWrapper));

                _isInitialized = true;

                return _wrappers;
            }
        }

        /// <summary>
        /// Wrappers run one after another, so an exception from one stops the wrappers after it.
        /// </summary>
        public async Task BeforeExecution(object executable)
        {
            foreach (var wrapper in GetWrappers())
            {
                await wrapper.BeforeExecution(executable).ConfigureAwait(false);
            }
        }

        public async Task AfterExecution(object executable)
        {
            foreach (var wrapper in GetWrappers())
            {
                await wrapper.AfterExecution(executable).ConfigureAwait(false);
            }
        }
    }
}
