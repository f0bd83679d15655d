/*
 * Shows the HotReels collect-prize popup. It first collects the round reward, but only when the
 * last task's progress exactly equals its goal. Collecting reads the manager's state, awaits
 * CollectRoundReward, and builds one collectible item view for each gift that is neither coins nor
 * choose-free-spins, using the scene loaders HotReelsFeature registered. CollectReward is awaited
 * before base.InternalExecute, and InitControllerAndView passes the stored state, reward and views
 * to the controller. The back key closes the popup unless the view is blocking events.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.Network.Api.CrmCampaign.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    [SuspendAll]
    public class HotReelsCollectPrizeOperation : PopupOperation<HotReelsCollectPrizeController, HotReelsCollectPrizeView, VoidType>
    {
        private readonly IHotReelsManager _hotReelsManager;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _parameterHelper;

        /// <summary>
        /// These stay null, and _collectiblesView stays empty, when no reward was collected, so
        /// SetupReward then receives nulls.
        /// </summary>
        private CRMRoundRewardResponse _reward = null;
        private CRMCampaignStateResponse _rewardedState = null;
        private List<Node> _collectiblesView = new List<Node>();

        public HotReelsCollectPrizeOperation(IOperationContext context, IControllerFactory controllerFactory,
                                IHotReelsManager hotReelsManager, IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
                                IBundleItemParameterHelper parameterHelper)
            : base(context, controllerFactory)
        {
            _hotReelsManager = hotReelsManager;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _parameterHelper = parameterHelper;
        }

        protected override async Task InternalExecute()
        {
            // Collection is skipped when there are no tasks or the last task is not at its goal.
            // For example, progress 7 of goal 10 shows the popup with no reward.
            var lastRound = _hotReelsManager.State.Tasks.LastOrDefault();
            if (lastRound != null && lastRound.Progress == lastRound.Goal)
            {
                await CollectReward();
            }

            await base.InternalExecute();
        }

        protected override void InitControllerAndView(out HotReelsCollectPrizeController controller, out HotReelsCollectPrizeView view)
        {
            base.InitControllerAndView(out controller, out view);

            controller.SetupReward(_rewardedState, _reward, _collectiblesView);
        }

        public Node GetGeneralCollectibleView(string currencyType, string currencyParams, double amount, IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration)
        {
            // The scene is looked up by the collectible scene type and the currency type. When no
            // scene loads, null is returned, and CollectReward adds that null to the view list.
            var collectibleView = defaultSceneLoaderConfiguration.LoadDefaultScene(HotReelsConstants.SceneTypes.CollectibleItem, currencyType);
            if (collectibleView != null)
            {
                collectibleView.Initialize();
                _parameterHelper.SetGeneralCollectibleItem(currencyType, collectibleView, currencyParams, amount);
            }

            return collectibleView;
        }

        private async Task CollectReward()
        {
            // The state is read before CollectRoundReward is awaited. The reward is stored only
            // after every view has been built.
            _rewardedState = _hotReelsManager.State;
            var reward = await _hotReelsManager.CollectRoundReward();
            foreach (var rewardCollectible in reward.Collectibles)
            {
                foreach (var gift in rewardCollectible.Gifts)
                {
                    // Coins and choose-free-spin gifts get no item views; every other gift gets one view per gift.
                    if (gift.CurrencyType != CurrencyType.Coins.GetDescription() && gift.CurrencyType != CurrencyType.ChooseFreeSpins.GetDescription())
                    {
                        _collectiblesView.Add(GetGeneralCollectibleView(gift.CurrencyType, gift.CurrencyParams, gift.Value, _defaultSceneLoaderConfiguration));
                    }
                }
            }

            _reward = reward;
        }

        public override bool HandleBackKey()
        {
            // While the view blocks events, the key is consumed and nothing else happens.
            // Otherwise the popup completes and the celebrate task is started without being
            // awaited.
            if (View.BlockEvents)
            {
                return true;
            }

            Complete(VoidType.Value);
            Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            return true;
        }
    }
}
