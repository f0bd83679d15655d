/*
 * Caches the responses of one batched server call so that later requests can be answered from it.
 * UpdateBatchInfo fills the cache when batching is enabled and always completes the loading
 * synchronizer's batch task; TryGetDtoResponse then hands out each cached response at most once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Batching.Dto;
using Newtonsoft.Json;

namespace Solrivex.Features.RequestBatching {
    public class BatchRequestsProvider : IBatchRequestsProvider {
        private readonly IClientProperties _clientProperties;
        private readonly LoadingSyncronizer _loadingSyncronizer;
        private readonly Lazy<IRequestBatchingService> _requestBatchingService;
        private readonly ISerializer _serializer;

        /// <summary>
        /// Null until UpdateBatchInfo first fills it; replaced as a whole on each update.
        /// </summary>
        private ConcurrentDictionary<string, string> _batchInfo;

        public BatchRequestsProvider(
            Lazy<IRequestBatchingService> requestBatchingService,
            IClientProperties clientProperties,
            ISerializer serializer,
            LoadingSyncronizer loadingSyncronizer) {
            _requestBatchingService = requestBatchingService;
            _clientProperties = clientProperties;
            _serializer = serializer;
            _loadingSyncronizer = loadingSyncronizer;
        }

        public T TryGetDtoResponse<T>(ServiceAddress address, out bool responseFound) where T : class {
            if (_batchInfo == null || _batchInfo.IsEmpty) {
                responseFound = false;
                return null;
            }

            // The key is the lower-cased service and path, e.g. "SlotsFeatures" and
            // "getUnplayedFeatures" give "slotsfeatures.getunplayedfeatures".
            var command = $"{address.ServiceName.ToLower()}.{address.RestPath.ToLower()}";
            // TryRemove makes each cached response single-use; a second request for the same
            // command misses and reports responseFound as false.
            if (_batchInfo.TryRemove(command, out var responseJson)) {
                // A stored null counts as found with a null result, which responseFound tells
                // apart from a miss.
                var response = responseJson == null
                    ? null
                    : (T) _serializer.Deserialize(typeof(T), responseJson);
                responseFound = true;
                return response;
            }

            responseFound = false;
            return null;
        }

        public BatchRequest InitBatchRequest() {
            return new BatchRequest {
                CommandNames = new List<string>()
            };
        }

        public async Task UpdateBatchInfo(BatchRequest request) {
            if (_clientProperties.Get("features.requestsBatching.enabled", true)) {
                var result = await _requestBatchingService.Value.GetBatchInfo(request).ConfigureAwait(false);
                _batchInfo = new ConcurrentDictionary<string, string>(result);
            }

            // Guarded because SetResult on an already completed task source throws, and
            // UpdateBatchInfo may run more than once.
            if (!_loadingSyncronizer.GetBatchFinishedTask.Task.IsCompleted) {
                _loadingSyncronizer.GetBatchFinishedTask.SetResult(VoidType.Value);
            }
        }
    }
}
