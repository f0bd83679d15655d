/*
 * Fills an inbox reward view from the service's current campaign state. The base class receives
 * the URL getter, resolved from the lifetime scope, and the resource loader. FillInboxRewardItem
 * shows the coin total when state.Coins holds a numeric "coins" entry, then looks for the first
 * completed-campaign reward that is not coins. If such a reward exists, a gift node of that reward
 * type is built from the resource URL. The node gets parameters merged from the reward DTO and any
 * JSON inside it and is placed in the first gift holder. Otherwise only the coins event is sent.
 */
using Autofac;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.InboxReward;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Inbox
{
    public class SpinnerWinnerInboxRewardViewConfiguration : InboxRewardViewConfigurationBase<SpinnerWinnerFeature>
    {
        private readonly ISpinnerWinnerService _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        public SpinnerWinnerInboxRewardViewConfiguration([NotNull] ISpinnerWinnerService featureManager,
                                                         [NotNull] IInboxRewardResourceLoader inboxRewardResourceLoader,
                                                         [NotNull] IBundleItemParameterHelper parameterHelper,
                                                         ILifetimeScope lifetimeScope)
            : base(lifetimeScope.Resolve<SpinnerWinnerInboxRewardUrlGetter>(), inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }

        /// <summary>
        /// Dereferences State and State.Coins directly, so both must be non-null.
        /// SpinnerWinnerInboxRewardUrlGetter yields no URL unless both are present.
        /// </summary>
        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            var state = _featureManager.State;
            if (state.Coins.TryGetValue("coins", out var coinsObj) &&
                DoubleConverter.TryConvert(coinsObj.ToString(), out double coins))
            {
                var coinsCount = coins;
                // The total is rounded to a whole number before formatting; for example, 1234.6
                // becomes 1235.
                view.CoinsText.Text = NumberFormatter.FormatCoinsShortTwoDigits((double)System.Math.Round(coinsCount));

                // A null RewardsForCompletedCampaign counts as no extra reward and leads to the
                // coins-only branch.
                var rewardItem = state.RewardsForCompletedCampaign?.FirstOrDefault(p => p.RewardType != CurrencyType.Coins.GetDescription());
                if (rewardItem != null)
                {
                    // This event is sent even if the gift node below cannot be created.
                    view.Gifts.SendEventIfNeeded("gifts_coins");
                    var type = rewardItem.RewardType;
                    // Values are turned into strings so they can be merged with parameters
                    // extracted from JSON.
                    var rewardDtoDictionary = rewardItem.RewardDTO.ToDictionary(p => p.Key, p => p.Value.ToString());

                    var giftNode = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, type);
                    if (giftNode != null)
                    {
                        var bundleParams = new List<MapEntryStringValueDTO>();
                        // Any reward value may hold JSON with nested parameters, and everything
                        // the helper extracts is gathered before merging.
                        foreach (var rewardPair in rewardDtoDictionary)
                        {
                            bundleParams.AddRange(_parameterHelper.TryExtractParamsFromJson(rewardPair.Value));
                        }
                        
                        foreach (var mapEntryStringValueDto in bundleParams)
                        {
                            // Keys already in the reward DTO win, and extracted parameters only
                            // fill gaps. For a key extracted more than once, the first value is
                            // kept.
                            if (!rewardDtoDictionary.ContainsKey(mapEntryStringValueDto.Key))
                            {
                                rewardDtoDictionary.Add(mapEntryStringValueDto.Key, mapEntryStringValueDto.Value);
                            }
                        }
                            
                        // The node is initialized before parameters are applied and before it
                        // joins the view tree.
                        giftNode.Initialize();
                        _parameterHelper.SetupParameters(type, giftNode, rewardDtoDictionary);
                        view.GiftHolder_0.AddChild(giftNode);

                        // The search runs after the node is added, so an "amount" text inside the
                        // new gift view can be found. If there is none, the count text is skipped.
                        var amountTextRenderer = view.GiftHolder_0.FindById<TextRendererNode>("amount");
                        if (amountTextRenderer != null)
                        {
                            // The merged dictionary is turned back into a DTO list for the count
                            // helper.
                            amountTextRenderer.Text = _parameterHelper.GetCountText(rewardDtoDictionary.Select(pair=>new MapEntryStringValueDTO{Key = pair.Key, Value = pair.Value}).ToList());
                        }
                    }
                }
                else
                {
                    // No non-coin reward was found, so only the coins event is raised.
                    view.Gifts.SendEventIfNeeded("coins");
                }
            }
        }
    }
}
