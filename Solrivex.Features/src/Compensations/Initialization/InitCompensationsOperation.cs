/*
 * Fetches the player's compensations and prepares their assets. Execution does nothing unless the
 * "features.compensations.enabled" client property is on. When it is on, it asks the gift service
 * for compensations matching the current notification type. With the response it trims the
 * resource loader's cache to the new list and starts loading each compensation's resource.
 * Choose-free-spins compensations also get their machine icons requested. Finally the response
 * goes to the compensation holder. Under the same flag, the batch hook adds the
 * "gift.getCompensations" command and the notification type to a shared batch request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseFreeSpins;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Network.Api.Batching.Dto;
using Solrivex.Shared.Utils;
using Newtonsoft.Json;
using ReelEngine.Utils;

namespace Solrivex.Features.Compensations.Initialization
{
    public class InitCompensationsOperation : AsyncOperationBase, IBatchSupport
    {
        private readonly IGiftService _giftService;
        private readonly ICompensationHolder _compensationHolder;
        private readonly ICompensationResourceLoader _compensationResourceLoader;
        private readonly IDataIntegrity _dataIntegrity;
        private readonly IClientProperties _clientProperties;
        private readonly IGameIconProvider _gameIconProvider;

        public InitCompensationsOperation(IOperationContext context, IGiftService giftService, ICompensationHolder compensationHolder, ICompensationResourceLoader compensationResourceLoader,
            IDataIntegrity dataIntegrity, IClientProperties clientProperties, IGameIconProvider gameIconProvider) : base(context)
        {
            _giftService = giftService;
            _compensationHolder = compensationHolder;
            _compensationResourceLoader = compensationResourceLoader;
            _dataIntegrity = dataIntegrity;
            _clientProperties = clientProperties;
            _gameIconProvider = gameIconProvider;
        }

        protected override async Task InternalExecute()
        {
            if (!Enabled)
                return;

            var notificationType = _dataIntegrity.NotificationType;
            var compensations = await _giftService.GetCompensations(notificationType).ConfigureAwait(false);
            // The callback receives the response, which may be null.
            compensations.Do(response =>
            {
                // A null response becomes an empty list, so the cleanup is always given a non-null
                // collection.
                _compensationResourceLoader.CleanupCache(response == null ? new List<SimpleCompensationDTO>() : response.Compensations);
                if (response?.Compensations != null)
                    foreach (var value in response.Compensations)
                    {
                        _compensationResourceLoader.StartLoadingResource(value);
                        //If we have choose free spins compensation, we need to load machine image
                        if (value.HasCurrency(CurrencyType.ChooseFreeSpins))
                        {
                            LoadChooseFreeSpinsMachineIcons(value);
                        }
                    }
                // The holder is updated after all loads have been started, and it also receives a
                // null response unchanged.
                _compensationHolder.UpdateCompensations(response);
            });
        }

        private void LoadChooseFreeSpinsMachineIcons(SimpleCompensationDTO compensationGift)
        {
            // Only the first gift whose currency type is "choose_free_spin" is used. If there is
            // no such gift, or it has no params, no icons are requested.
            var gift = compensationGift.Gifts.FirstOrDefault(e => e.CurrencyType == "choose_free_spin");
            if (gift?.CurrencyParams != null)
            {
                try
                {
                    // CurrencyParams is a JSON string. Malformed JSON throws JsonException, which
                    // the empty catch absorbs, so icon loading is skipped without failing the
                    // operation.
                    var compensationCurrencyParams = JsonConvert.DeserializeObject<CompensationCurrencyParams>(gift.CurrencyParams);
                    compensationCurrencyParams?.MachineIconSizeTypes?.ForEach(p =>
                    {
                        // Only entries whose size type is "1x2" start a download, keyed by the
                        // entry key.
                        if (p.Value == "1x2")
                        {
                            _gameIconProvider.StartIconDownload(p.Key, p.Value);
                        }
                    });
                }
                catch (JsonException)
                {
                }
            }
        }

        /// <summary>
        /// Joins the batch request only when the feature is enabled. It sets the push name to the
        /// same notification type that InternalExecute uses.
        /// </summary>
        public void UpdateBatchRequest(BatchRequest request)
        {
            if (!Enabled)
                return;
            request.PushName = _dataIntegrity.NotificationType;
            request.CommandNames.Add("gift.getCompensations");
        }

        /// <summary>
        /// Read on every access. When the property is absent, Get is passed true as the fallback.
        /// </summary>
        private bool Enabled => _clientProperties.Get("features.compensations.enabled", true);
    }
}
