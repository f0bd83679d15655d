/*
 * Wraps the continues-purchase service calls so that each one yields a CardConfig, or null when
 * the service returns null. Only the enabled flag comes from client properties. Service exceptions
 * are not caught and reach the caller.
 */
using Solrivex.Common.Services;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Payment.Dto;
using JetBrains.Annotations;
using System;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Solrivex.Features.ContinuesPurchase.Services
{
    public class ContinuesPurchaseManager : IContinuesPurchaseManager
    {
        private readonly IContinuesPurchaseService _continuesPurchaseService;
        private readonly IClientProperties _clientProperties;

        public ContinuesPurchaseManager(IContinuesPurchaseService continuesPurchaseService, IClientProperties clientProperties)
        {
            _continuesPurchaseService = continuesPurchaseService;
            _clientProperties = clientProperties;
        }

        /// <summary>
        /// Read on every access, so a change to the client property takes effect without
        /// reconstructing the manager.
        /// </summary>
        public bool Enabled => _clientProperties.Get("features.continuesPurchase.enabled", false);

        [ItemCanBeNull]
        public async Task<CardConfig> GetConfig()
        {
            // ConfigureAwait(false) lets the method continue on any thread, so callers must not
            // assume it resumes on the UI context.
            var config = await _continuesPurchaseService.GetContinuesPurchaseCard().ConfigureAwait(false);
            if (config != null)
            {
                return new CardConfig(config.CardData);
            }
            return null;
        }

        [ItemCanBeNull]
        public async Task<CardConfig> CollectReward()
        {
            // Unlike the other two calls, the collect response itself is wrapped rather than its
            // CardData.
            var collectResponse = await _continuesPurchaseService.CollectContinuesPurchase().ConfigureAwait(false);
            if (collectResponse != null)
            {
                return new CardConfig(collectResponse);
            }
            return null;
        }

        [ItemCanBeNull]
        public async Task<CardConfig> RejectReward()
        {
            // Rejecting the reward is done by raising the purchase goal, and the card data it
            // returns becomes the new config.
            var config = await _continuesPurchaseService.IncreaseContinuesPurchaseGoal().ConfigureAwait(false);
            if (config != null)
            {
                return new CardConfig(config.CardData);
            }
            return null;
        }
    }
}
