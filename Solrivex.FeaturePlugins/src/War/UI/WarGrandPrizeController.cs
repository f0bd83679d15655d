/*
 * Drives the War grand-prize popup. On initialization it collects the round reward from the war
 * manager, decides whether to offer the sharing checkbox, writes the prize amount and lays out any
 * compensation gifts in numbered holder nodes. Both the OK button and the manager's EndFeature
 * event complete the operation and then optionally refresh celebrate-with-friends gifts. Only the
 * OK path first shares the prize when the checkbox is down and animates the balance panel. Reward
 * is set in OnInitializeAsync and read by the click path, so sharing and the balance animation
 * rely on that value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.War.ClientEvents;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.War.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarGrandPrizeController : OperationControllerBase<WarGrandPrizeOperation, WarGrandPrizeView>
    {

        private readonly IWarClientEvents                _featureClientEvents;
        private readonly IAuthorizationHolder            _authorizationHolder;
        private readonly ISharingManager                 _sharingManager;
        private readonly IAppSettings                    _appSettings;
        private readonly IWarManager                     _featureManager;
        private readonly DynamicBalancePanelHelper       _dynamicBalancePanelHelper;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper      _parameterHelper;
        private readonly IFeatureFactory                 _featureFactory;
        private readonly ICelebrateWithFriendsService    _celebrateWithFriendsService;

        /// <summary>
        /// Filled by OnInitializeAsync from CollectRoundReward and may be null, which is why most
        /// readers use null-conditional access and fall back to 0.
        /// </summary>
        public WarRewardDTO Reward { get; private set; }

        public WarGrandPrizeController(WarGrandPrizeView view, WarGrandPrizeOperation operation,
            IWarClientEvents featureClientEvents, IAuthorizationHolder authorizationHolder, ISharingManager sharingManager,
            IWarManager featureManager, DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IDefaultSceneLoaderConfiguration defaultSceneLoader, IBundleItemParameterHelper parameterHelper,
            IFeatureFactory featureFactory, IAppSettings appSettings,
            ICelebrateWithFriendsService celebrateWithFriendsService) : base(view, operation)
        {
            _featureClientEvents   = featureClientEvents;
            _authorizationHolder   = authorizationHolder;
            _sharingManager        = sharingManager;
            _featureManager        = featureManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _defaultSceneLoader        = defaultSceneLoader;
            _parameterHelper           = parameterHelper;
            _featureFactory            = featureFactory;
            _appSettings               = appSettings;
            _celebrateWithFriendsService = celebrateWithFriendsService;
            
            // The Displayed event is sent at construction, before the reward is collected in
            // OnInitializeAsync.
            _featureClientEvents.PopupEvent(WarPopupName.GrandPrize, WarPopupEventValue.Displayed);
            
            this.SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CloseClicked
            );

            // EndFeature leads to completion like the OK button but skips sharing and the balance
            // animation.
            this.SetupEventHandler(
                act => _featureManager.EndFeature += act,
                act => _featureManager.EndFeature -= act,
                EndFeature
            );
        }

        private async Task CloseClicked()
        {
            _featureClientEvents.PopupEvent(WarPopupName.GrandPrize, WarPopupEventValue.Click);
            
            // Sharing is attempted only when the checkbox node is down, and ShareIfNeeded then
            // rechecks the sharing conditions.
            if (View.ShareChb.Down)
            {
                await ShareIfNeeded();
            }

            // Animates the balance panel from the OK button's center with the grand prize, or 0
            // when the reward or its state is missing. Complete is awaited behind this call, so
            // the popup closes only after the animation finishes.
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), Reward?.State?.GrandPrize ?? 0, 125,
                                                  CoinType.Spiral);
            Operation.Complete(VoidType.Value);
            // The gift refresh runs after Complete, so the operation's result is already set.
            // ConfigureAwait(false) lets the continuation run off the calling context.
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        private async Task EndFeature()
        {
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        /// <summary>
        /// Awaits the reward before touching the view, and calls base last so the view is populated
        /// first.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            Reward = await _featureManager.CollectRoundReward();

            // The checkbox is offered only when sharing is enabled, the session is not stand-alone
            // and the reward has a non-blank gift token. Otherwise it is hidden.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone &&!string.IsNullOrWhiteSpace(Reward?.GiftToken))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            // A missing reward or state shows 0. The second argument 2 is passed to the formatter
            // as given.
            View.GrandPrizeTxt.Text = NumberFormatter.Format(Reward?.State?.GrandPrize ?? 0, 2);

            if (_featureManager.State != null)
            {
                // Flattens the gift lists of all reward compensations and skips entries whose
                // Gifts is null. gifts is null when RewardCompensations is null, which
                // SetupCompensation treats as no gifts.
                var gifts = _featureManager.State.RewardCompensations?.Where(p => p.Gifts != null).SelectMany(p => p.Gifts)
                                           .ToList();

                SetupCompensation(gifts);
            }

            await base.OnInitializeAsync();
        }

        /// <summary>
        /// For each gift, loads a universal_item scene for its currency, configures it and places
        /// it in the holder with id boosterHolder_i, where i is the gift's list index. A gift with
        /// no scene or no holder is skipped, but the index still advances. For example, with three
        /// gifts and no scene for the second, holders 0 and 2 are filled and the counter ends at 2.
        /// </summary>
        private void SetupCompensation(List<CompensationsGiftDTO> gifts)
        {
            if (gifts != null && gifts.Count > 0)
            {
                var boostersnum = 0;

                for (var i = 0; i < gifts.Count; i++)
                {
                    var gift = gifts[i];
                    var currencyType = gift.CurrencyType;

                    var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);

                    if (itemView != null)
                    {
                        itemView.Initialize();

                        // A null gift Value is passed as 0.
                        _parameterHelper.SetGeneralCollectibleItem(currencyType, itemView, gift.CurrencyParams,
                                                                   gift.Value.GetValueOrDefault());

                        var boosterHolder = View.FindById($"boosterHolder_{i}");

                        if (boosterHolder != null)
                        {
                            var amountNode = boosterHolder.FindById<BitmapTextNode>("amount");

                            amountNode.Text = _parameterHelper.GetCountText(gift);

                            // Attaching the item and hiding the amount are marshalled onto the
                            // game context, while the amount text above is set directly.
                            ContextMarshaller.Marshal(View.Game, () =>
                            {
                                boosterHolder.AddChild(itemView);

                                // The amount label is hidden if any feature lists this currency
                                // among its disabled-amount collectible types.
                                var disablingFeature = _featureFactory.GetFeatures().FirstOrDefault(feature =>
                                    feature.DisabledAmountCollectibleType != null &&
                                    feature.DisabledAmountCollectibleType.Contains(currencyType));

                                if (disablingFeature != null)
                                {
                                    amountNode.Hidden = true;
                                }
                            });

                            // Counts filled holders, not gifts.
                            boostersnum++;
                        }
                    }
                }

                // The event name carries the number of placed boosters, for example
                // grandPrizeController_booster_2. It is not sent when the gift list is null or
                // empty.
                View.GrandPrizeController.SendEventIfNeeded($"grandPrizeController_booster_{boostersnum}");
            }
        }

        protected override void OnStop()
        {
            // Closed pairs with the Displayed event sent in the constructor.
            _featureClientEvents.PopupEvent(WarPopupName.GrandPrize, WarPopupEventValue.Closed);
            base.OnStop();
        }

        public async Task CelebrateWithFriendsIfNeeded()
        {
            // Gifts are refreshed only when the service reports that notifications can be sent.
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false)
                                                  .ConfigureAwait(false);
            }
        }

        public async Task ShareIfNeeded()
        {
            // Shares only when sharing is enabled, the session is not stand-alone, a gift token
            // exists and the view reports the checkbox as checked. In that case it first sets the
            // Sharing app setting to true.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && Reward.GiftToken != null)
            {
                if (View.SharingChecked)
                {
                    _appSettings.Sharing = true;
                    // The shared sum is the updated user's balance delta, or 0 when that is null.
                    var sum = Reward.UpdatedUser.BalanceDelta ?? 0;
                    await _sharingManager.ShareWarPrize(Reward?.GiftToken, sum).ConfigureAwait(false);
                }
            }
        }
    }
}
