/*
 * Builds the prize models used by tournament screens. A model carries a round's goal and
 * cumulative goal, and an ordered reward list: a coin reward first when the prize is above 0.01,
 * then one reward per additional prize in input order. Each public entry point fixes one of two
 * visual styles. The cut style uses the main coin item view and the universal_item_cut scene; the
 * universal style uses the collection coin view and the universal_item scene. Reward icons are
 * loaded by currency type and configured from the prize's JSON parameters.
 */
using System.Collections.Generic;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Tournament.Dto;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Tournaments.Services
{
    public class TournamentsPrizeModelCreator : ITournamentsPrizeModelCreator
    {
        private readonly IViewFactory _viewFactory;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;

        public TournamentsPrizeModelCreator(IViewFactory viewFactory,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper)
        {
            _viewFactory = viewFactory;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
        }

        /// <summary>
        /// Cut-style entry point; see CreateTournamentsModel for how the list is built.
        /// </summary>
        public TournamentsPrizeModel CreateTournamentsModelWithCutRewards(double? prize,
            long goal, long sumGoal, List<TournamentAdditionalPrizeDto> additionalRewards)
        {
            return CreateTournamentsModel(prize,
                goal, sumGoal, additionalRewards, true);
        }

        public TournamentsPrizeModel CreateTournamentsModelWithUniversalRewards(double? prize,
            long goal, long sumGoal, List<TournamentAdditionalPrizeDto> additionalRewards)
        {
            return CreateTournamentsModel(prize,
                goal, sumGoal, additionalRewards, false);
        }

        private TournamentsPrizeModel CreateTournamentsModel(double? prize,
            long goal, long sumGoal, List<TournamentAdditionalPrizeDto> additionalRewards, bool isCutRewards)
        {
            var result = new TournamentsPrizeModel
            {
                Goal = goal,
                SumGoal = sumGoal,
                Rewards = new List<TournamentsReward>()
            };

            // A null prize compares as false, so no coin reward is added, and neither is one of
            // 0.01 or less. Because a non-null prize is guaranteed inside this block,
            // GetValueOrDefault returns the actual prize.
            if (prize > 0.01)
            { 
                // The cast to Node gives both branches of the conditional one common type.
                var rewardNode = isCutRewards
                    ? (Node) _viewFactory.CreateView<TournamentsItemscoinsItem_mainViewBase>(null)
                    : _viewFactory.CreateView<TournamentsItemscoinsItem_collection_rewardViewBase>(null);

                var count = NumberFormatter.FormatLongCoins1K(prize.GetValueOrDefault(), false);

                // The coin reward keeps AdditionalReward null and IsCoins true; these flags tell
                // it apart from additional prizes.
                result.Rewards.Add(new TournamentsReward
                {
                    RewardNode = rewardNode,
                    Count = count,
                    IsCoins = true
                });
            }

            // Additional prizes use the same style as the coin reward, and they are appended after
            // it.
            var additionalRewardsList = isCutRewards
                ? CreateCutTournamentRewards(additionalRewards)
                : CreateUniversalTournamentRewards(additionalRewards);
            result.Rewards.AddRange(additionalRewardsList);

            return result;
        }

        public List<TournamentsReward> CreateCutTournamentRewards(List<TournamentAdditionalPrizeDto> additionalRewards)
        {
            return CreateTournamentRewards(additionalRewards, true);
        }

        private List<TournamentsReward> CreateUniversalTournamentRewards(List<TournamentAdditionalPrizeDto> additionalRewards)
        {
            return CreateTournamentRewards(additionalRewards, false);
        }

        private List<TournamentsReward> CreateTournamentRewards(List<TournamentAdditionalPrizeDto> additionalRewards, bool isCutRewards)
        {
            var result = new List<TournamentsReward>();

            // A null list gives an empty result rather than an exception.
            if (additionalRewards == null)
                {
                    return result;
                }

                foreach (var additionalReward in additionalRewards)
                {
                    // The icon node follows the requested style; a null node is still added as a
                    // reward.
                    var rewardNode = isCutRewards 
                        ? CreateCutRewardNode(additionalReward) 
                        : CreateUniversalRewardNode(additionalReward);

                    var parameterList = _bundleItemParameterHelper.TryExtractParamsFromJson(additionalReward.CurrencyParams);
                    // The count text comes from the parsed CurrencyParams rather than from a
                    // numeric field.
                    var count = _bundleItemParameterHelper.GetCountText(parameterList);

                    result.Add(new TournamentsReward
                    {
                        RewardNode = rewardNode,
                        Count = count,
                        IsCoins = false,
                        AdditionalReward = additionalReward
                    });
                }

                return result;
        }

        public Node CreateCutRewardNode(TournamentAdditionalPrizeDto additionalReward)
        {
            return CreateRewardNode(additionalReward, "universal_item_cut");
        }

        public Node CreateUniversalRewardNode(TournamentAdditionalPrizeDto additionalReward)
        {
            return CreateRewardNode(additionalReward, "universal_item");
        }

        private Node CreateRewardNode(TournamentAdditionalPrizeDto additionalReward, string sceneType)
        {
            // The loaded node is cast to GameComponent before Initialize, and the null-conditional
            // skips initialisation when no scene exists for the currency type.
            var gameNode = _defaultSceneLoaderConfiguration.LoadDefaultScene(
                sceneType,
                additionalReward.CurrencyType);
            ((GameComponent) gameNode)?.Initialize();

            var parameterList = _bundleItemParameterHelper.TryExtractParamsFromJson(
                additionalReward.CurrencyParams);
            // Parameters are applied after Initialize, so they act on the initialised node.
            _bundleItemParameterHelper.SetupParameters(additionalReward.CurrencyType, gameNode, parameterList, false);

            return gameNode;
        }
    }

    /// <summary>
    /// One entry in a prize model's reward list: the icon node, its display count text, whether it
    /// is the coin prize, and the additional prize it came from, which is left unset for coins.
    /// </summary>
    public class TournamentsReward
    {
        public string Count { get; set; }
        public Node RewardNode { get; set; }
        public bool IsCoins { get; set; }
        public TournamentAdditionalPrizeDto AdditionalReward { get; set; }
    }
}
