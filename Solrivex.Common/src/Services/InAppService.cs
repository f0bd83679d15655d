/*
 * Talks to the in-app message API, sending the session token from ISessionHolder with every
 * request. Listing also sends the formatted time zone and the coordinate system height as
 * resolution, and the seen updates send the time zone. Three id lists (last seen, closed, closed
 * purchase-continue configs) are kept as comma-separated strings in user-scoped stored properties.
 * They are read through GetListFromProperty and written through SaveListToProperty. The listing
 * and seen calls go through MaybeEx.Try and FuncEx helpers; banner listing and editable-param
 * saving call the API directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Network.Api.Inapp;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using Solrivex.Common.Resources;
using Solrivex.Common.Util;

namespace Solrivex.Common.Services
{
    public class InAppService : IInAppService
    {
        private const string LastSeenInappsKey = "last_seen_inapps";
        private const string ClosedInappsKey = "closed_inapps";
        private const string ClosedPurchaseContinueConfigsClosedInappsKey = "closed_purchase_continue_configs";
        /// <summary>
        /// SaveListToProperty applies this cap to all three stored lists, not only the last-seen
        /// one.
        /// </summary>
        public const int MaxLastSeenInappsCount = 100;

        private readonly InappApiService _inappApiService;
        private readonly IStoredProperties _storedProperties;
        private readonly ISessionHolder _sessionHolder;
        private readonly ICoordinateSystemInfoProvider _coordinateSystemInfoProvider;

        public InAppService(InappApiService inappApiService, IStoredProperties storedProperties, ISessionHolder sessionHolder, ICoordinateSystemInfoProvider coordinateSystemInfoProvider)
        {
            _inappApiService = inappApiService;
            _storedProperties = storedProperties;
            _sessionHolder = sessionHolder;
            _coordinateSystemInfoProvider = coordinateSystemInfoProvider;
        }

        public Task<Maybe<InAppMessageResponse>> ListInApps()
        {
            var request = new BaseResolutionTimeZoneAwareRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                Resolution = _coordinateSystemInfoProvider.CoordinateSystemHeight.ToString()
            };

            return FuncEx.Do(MaybeEx.Try(FuncEx.Make(() => _inappApiService.ListInApps(request))));
        }

        public Task UpdateUserAlreadySeenInApp(int inAppId)
        {
            var request = new UserLastSeenInAppRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                InAppId = inAppId
            };

            return FuncEx.Do(MaybeEx.Try(FuncEx.Make(() => _inappApiService.UpdateUserAlreadySeenInApp(request))));
        }

        public Task UpdateUserLastSeenInApp(int inAppId)
        {
            var request = new UserLastSeenInAppRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                InAppId = inAppId
            };

            return FuncEx.Do(MaybeEx.Try(FuncEx.Make(() => _inappApiService.UpdateUserLastSeenInApp(request))));
        }

        /// <summary>
        /// Sends only the session, and the API task is returned as is, so its faults reach the
        /// caller.
        /// </summary>
        public Task<AdsBannerResponse> ListAdsBanners()
        {
            var request = new Solrivex.Network.Api.Common.Dto.BaseRequest() { Session = _sessionHolder.SessionToken };

            return _inappApiService.ListAdsBanners(request);
        }

        public async Task<List<int>> GetClosedInapps(bool refresh)
        {
            return await GetListFromProperty(ClosedInappsKey, refresh).ConfigureAwait(false);
        }

        /// <summary>
        /// Always refreshes stored properties first, whereas the other getters leave that choice to
        /// the caller.
        /// </summary>
        public async Task<List<int>> GetClosedPurchaseContinueConfigIds()
        {
            return await GetListFromProperty(ClosedPurchaseContinueConfigsClosedInappsKey, true).ConfigureAwait(false);
        }
        
        public async Task SaveClosedPurchaseContinueConfigIds(List<int> configIds)
        {
            await SaveListToProperty(ClosedPurchaseContinueConfigsClosedInappsKey, configIds).ConfigureAwait(false);
        }

        /// <summary>
        /// Only the message id is taken from inAppMessage; the dictionary is sent unchanged as
        /// JsonData.
        /// </summary>
        public async Task SaveEditableParams(InAppMessageDTO inAppMessage, Dictionary<string, string> editableParams)
        {
            await _inappApiService.UpdateInAppInputData(new InAppInputDataRequest
            {
                Session = _sessionHolder.SessionToken,
                InAppId = inAppMessage.Id,
                JsonData = editableParams
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// A requested refresh completes before the read. Entries are split on commas, empties
        /// dropped, trimmed, and non-integers skipped. Example: "3, x,,7" gives [3, 7]; a missing
        /// property gives an empty list, never null.
        /// </summary>
        private async Task<List<int>> GetListFromProperty(string key, bool refresh)
        {
            if (refresh)
            {
                await _storedProperties.RefreshProperties().ConfigureAwait(false);
            }

            var inapps = _storedProperties.GetClientProperty<string>(key, null);
            if (inapps == null)
            {
                return new List<int>();
            }

            var res = new List<int>();
            foreach (var substring in inapps.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()))
            {
                int id;
                if (int.TryParse(substring, out id))
                    res.Add(id);
            }

            return res;
        }

        public async Task SaveClosedInapps(List<int> inappIds)
        {
            await SaveListToProperty(ClosedInappsKey, inappIds).ConfigureAwait(false);
        }

        public async Task<List<int>> GetLastSeenInapps(bool refresh)
        {
            return await GetListFromProperty(LastSeenInappsKey, refresh).ConfigureAwait(false);
        }

        public async Task SaveLastSeenInapps(List<int> inappIds)
        {
            await SaveListToProperty(LastSeenInappsKey, inappIds).ConfigureAwait(false);
        }

        /// <summary>
        /// Keeps the last 100 ids in list order: with 130 ids the first 30 are skipped. Trimming
        /// builds a new list, leaving the caller's untouched. An empty list is stored as an empty
        /// string, which GetListFromProperty reads back as an empty list.
        /// </summary>
        private async Task SaveListToProperty(string key, List<int> inappIds)
        {
            if (inappIds.Count > MaxLastSeenInappsCount)
            {
                inappIds = inappIds.Skip(inappIds.Count - MaxLastSeenInappsCount).ToList();
            }

            var idListString = string.Join(",", inappIds.Select(id => id.ToString()));
            await _storedProperties.SaveProperty(key, idListString, BelongsTo.User).ConfigureAwait(false);
        }
    }
}
