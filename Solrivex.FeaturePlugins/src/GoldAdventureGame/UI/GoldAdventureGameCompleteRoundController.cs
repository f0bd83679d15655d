/*
 * Controller for the round-complete popup. On initialize it fills free-spin texts and, in round 3,
 * the reward compensation. It sets the reel module count and wild icons from the game service's
 * current state. The start button, or the operation's back key, reports Closed and completes the
 * popup.
 */
using System.Linq;
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameCompleteRoundController : OperationControllerBase<GoldAdventureGameCompleteRoundOperation, GoldAdventureGameCompleteRoundView>
    {
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;

        public GoldAdventureGameCompleteRoundController(GoldAdventureGameCompleteRoundView view,
            GoldAdventureGameCompleteRoundOperation operation,
            IGoldAdventureGameService goldAdventureGameService,
            IGoldAdventureGameClientEvents goldAdventureGameClientEvents,
            IDefaultSceneLoaderConfiguration defaultSceneLoader, IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory)
            : base(view, operation)
        {
            _goldAdventureGameService = goldAdventureGameService;
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _featureFactory = featureFactory;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Wired through SetupActionEventHandler, so the handler is a plain method rather than
            // a task.
            SetupActionEventHandler(act => View.startBtnClicked += act, act => View.startBtnClicked -= act, OnStartBtnClicked);
            View.Modes_show();
            
            // Every node with id freeSpinsText gets the current free-spin count, with null shown
            // as 0.
            View.FindAllById<BitmapTextNode>("freeSpinsText").DoForEach(t => t.Text = NumberFormatter.Format(_goldAdventureGameService.State.CurrentFreeSpinsCount ?? 0));

            // Last round is 3
            if (_goldAdventureGameService.State.Map.RoundNumber == 3)
            {
                // In any other round the win controller is not switched by this method.
                SetupCompensation(_goldAdventureGameService.State.RewardCompensation);
            }

            // Shows one module more than the round number: round 2 gives "3_reel", and a null
            // round gives "1_reel".
            View.SetModulesCount((_goldAdventureGameService.State.Map.RoundNumber ?? 0) + 1);
            View.SetWilds(_goldAdventureGameService.State.WildReels, _goldAdventureGameService.State.MultiplierToPosition);
        }

        /// <summary>
        /// Uses only the first gift: it loads a "universal_item" scene for the gift's currency
        /// type, sets it up and shows it with its count in the booster slot. If there is no gift or
        /// the scene cannot be loaded, the regular win layout is shown instead.
        /// </summary>
        private void SetupCompensation(CompensationDTO compensation)
        {
            if (compensation?.Gifts != null && compensation.Gifts.Count > 0)
            {
                var collectableType = compensation.Gifts[0].CurrencyType;
                var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", collectableType);
                if (itemView != null)
                {
                    itemView.Initialize();
                    _parameterHelper.SetGeneralCollectibleItem(collectableType, itemView, compensation.Gifts[0].CurrencyParams,
                        compensation.Gifts[0].Value ?? 0);

                    // The view changes are made on the game's context, after the item has been
                    // loaded and set up.
                    ContextMarshaller.Marshal(View.Game, () =>
                    {
                        View.BoosterCount.Text = _parameterHelper.GetCountText(compensation.Gifts[0]);
                        View.BoosterHolder.AddChild(itemView);
                        View.winController_one_booster_Sync(false);
                        
                        // If any feature lists this collectible type as one whose amount is
                        // disabled, the count text is hidden.
                        var matchingFeature = _featureFactory.GetFeatures()
                            .FirstOrDefault(feature => feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(collectableType));
                        if (matchingFeature!=null)
                        {
                            View.BoosterCount.Hidden = true;
                        }
                    });
                    // Returning here skips the regular layout below.
                    return;
                }
            }
            View.winController_regular_Sync(true);
        }

        protected override void OnStart()
        {
            base.OnStart();
            _goldAdventureGameClientEvents.CompeteRoundPopup(GoldAdventureGamePopupValue.Displayed);
        }

        private void OnStartBtnClicked()
        {
            _goldAdventureGameClientEvents.CompeteRoundPopup(GoldAdventureGamePopupValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
