/*
 * Keeps requests whose addresses match paired conditions from running at the same time.
 * StartExecutingRequest adds a request to the running list only when no running request matches a
 * condition paired with its own; otherwise it waits for those requests and tries again. Disposing
 * the returned object removes the request and completes its task, which wakes the waiters, so
 * callers must dispose it exactly once when the request ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api
{
    public class RequestSynchronizer : IRequestSynchronizer
    {
        /// <summary>
        /// Each pair is stored in both directions, so the conflict is symmetric; equal conditions
        /// from different pairs become one key sharing one set.
        /// </summary>
        private readonly Dictionary<IServiceAddressCondition, HashSet<IServiceAddressCondition>> _conditionMap =
            new Dictionary<IServiceAddressCondition, HashSet<IServiceAddressCondition>>();

        private readonly List<RequestCompletion> _runningRequests = new List<RequestCompletion>();
        /// <summary>
        /// Makes the check and the add in TryStartRequest one step, so two conflicting requests
        /// cannot both find the list free and start together.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);
        private readonly object _syncLock = new object();

        public RequestSynchronizer(RequestSynchronizerConfig config)
        {
            Initialize(config);
        }

        private void Initialize(RequestSynchronizerConfig config)
        {
            foreach (var pair in config.RequestsToSync)
            {
                if (!_conditionMap.ContainsKey(pair.Condition1))
                {
                    _conditionMap[pair.Condition1] = new HashSet<IServiceAddressCondition>();
                }
                if (!_conditionMap.ContainsKey(pair.Condition2))
                {
                    _conditionMap[pair.Condition2] = new HashSet<IServiceAddressCondition>();
                }

                _conditionMap[pair.Condition1].Add(pair.Condition2);
                _conditionMap[pair.Condition2].Add(pair.Condition1);
            }
        }

        public async Task<IDisposable> StartExecutingRequest(ServiceAddress address)
        {
            var request = new RequestCompletion(address, new TaskCompletionSource<bool>());
            var started = await TryStartRequest(request).ConfigureAwait(false);
            // This is a loop because another conflicting request may start between the wait and
            // the retry: if A and B both wait on C, A may start first when C ends, and B must then
            // wait on A.
            while (!started)
            {
                await WaitDependantRequests(request.Address).ConfigureAwait(false);
                started = await TryStartRequest(request).ConfigureAwait(false);
            }
            return new DisposeAction(() =>
            {
                lock (_syncLock)
                {
                    _runningRequests.Remove(request);
                    request.Completion.SetResult(true);
                }
            });
        }

        private async Task WaitDependantRequests(ServiceAddress address)
        {
            var tasks = GetDependantTasks(address);
            // Only completion matters here; a faulted or cancelled waited task is ignored, and the
            // caller goes on to retry.
            try
            {
                await Task.WhenAll(tasks).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
        }

        private List<Task<bool>> GetDependantTasks(ServiceAddress address)
        {
            lock (_syncLock)
            {
                // Gathers the partners of every condition the address matches, so an address
                // matching several keys inherits all of their partners; a condition paired with
                // itself makes its matching requests run one at a time.
                var dependantConditions =
                    _conditionMap.Keys
                        .Where(condition => condition.IsAdressMatch(address))
                        .SelectMany(key => _conditionMap[key])
                        .ToList();

                return 
                _runningRequests
                    .Where(r => dependantConditions.Any(condition => condition.IsAdressMatch(r.Address)))
                    .Select(r => r.Completion.Task).ToList();
            }
        }

        private async Task<bool> TryStartRequest(RequestCompletion requestCompletion)
        {
            try
            {
                await _semaphoreSlim.WaitAsync().ConfigureAwait(false);
                var tasks = GetDependantTasks(requestCompletion.Address);
                if (tasks.Count > 0)
                {
                    return false;
                }
                else
                {
                    lock (_syncLock)
                    {
                        _runningRequests.Add(requestCompletion);
                        return true;
                    }
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }
    }

    public class RequestCompletion
    {
        public ServiceAddress Address { get; private set; }
        public TaskCompletionSource<bool> Completion { get; set; }

        public RequestCompletion(ServiceAddress address, TaskCompletionSource<bool> completion)
        {
            Address = address;
            Completion = completion;
        }
    }

    
}
