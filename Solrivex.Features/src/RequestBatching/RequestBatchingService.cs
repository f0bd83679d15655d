/*
 * Sends a batch request to the batching API after filling in the session token, screen resolution
 * and time zone, and flattens the reply into a map from command to string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Resources;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Batching;
using Solrivex.Network.Api.Batching.Dto;
using Solrivex.Network.Api.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Services;
using Newtonsoft.Json;

namespace Solrivex.Features.RequestBatching {
    public class RequestBatchingService : IRequestBatchingService {
        private readonly string _resolution;
        private readonly BatchingApiService _batchingApiService;
        private readonly ISessionHolder _sessionHolder;

        public RequestBatchingService(
            BatchingApiService batchingApiService,
            ISessionHolder sessionHolder,
            ICoordinateSystemInfoProvider coordinateSystemInfo) {
            _batchingApiService = batchingApiService;
            _sessionHolder = sessionHolder;
            // The resolution is read once here, so later changes to the coordinate system are not
            // reflected.
            _resolution = coordinateSystemInfo.CoordinateSystemHeight.ToString();
        }

        public async Task<Dictionary<string, string>> GetBatchInfo(BatchRequest request) {
            // The caller's request object is modified in place.
            request.Session = _sessionHolder.SessionToken;
            request.Resolution = _resolution;
            request.TimeZoneId = TimeUtils.GetFormattedTimeZone();
            var response = await _batchingApiService.GetBatchInfo(request);
            var batchInfo = response;
            if (batchInfo?.Response != null) {
                // Each value is turned into a string with ToString, and null values stay null; a
                // null response or a null Response map yields an empty dictionary.
                return batchInfo.Response.Keys.ToDictionary(
                    key => key,
                    key => batchInfo.Response[key]?.ToString());
            }

            return new Dictionary<string, string>();
        }
    }
}
