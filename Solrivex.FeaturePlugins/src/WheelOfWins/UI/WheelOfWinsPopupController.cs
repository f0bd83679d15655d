/*
 * Supplies the regular wheel's child operations and purchase handler to the shared popup
 * controller base. The constructor passes every dependency straight to the base. Each override
 * starts one of this feature's child operations through the popup operation's context: the info
 * popup, the win screen for a spin result, and the confirmation dialog. The purchase handler type
 * is returned for the base to use.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    /// <summary>
    /// Main popup of the regular wheel; spin, purchase and close logic live in the base, and this
    /// class picks the child popups and purchase handler of this feature.
    /// </summary>
    public class WheelOfWinsPopupController : WheelOfWinsPopupControllerBase<WheelOfWinsPopupOperation, WheelOfWinsPopupView>
    {
        public WheelOfWinsPopupController(
            WheelOfWinsPopupView view,
            WheelOfWinsPopupOperation operation,
            IWheelOfWinsClientEvents featureClientEvents,
            IWheelOfWinsManager featureManager,
            IBalanceUpdater balanceUpdater,
            IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService,
            IPriceFormatter priceFormatter,
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper,
            IAnalyticsService analyticsService,
            IFbLogger fbLogger,
            IFeatureFactory featureFactory,
            ICelebrateWithFriendsService celebrateWithFriendsService) : base(view, operation, featureClientEvents,
            featureManager, balanceUpdater, paymentSituationsFacade, paymentService, priceFormatter,
            defaultSceneLoader, parameterHelper, analyticsService, fbLogger, featureFactory,
            celebrateWithFriendsService)
        {
        }

        protected override Task StartInfoPopup()
        {
            return Operation.Context.StartChildOperation<WheelOfWinsInfoOperation>();
        }

        protected override Task StartWinOperation(WheelOfWinsRewardDTO spinResult, bool isPaid)
        {
            // The spin result and the paid flag are passed unchanged to the win operation.
            return Operation.Context.StartChildOperation<WheelOfWinsWinOperation>(spinResult, isPaid);
        }

        protected override async Task<IOperation<bool>> StartSureOperation()
        {
            // The started operation is returned to the base, which receives the confirmation's
            // result as a bool.
            return await Operation.Context.StartChildOperation<WheelOfWinsSureOperation>().ConfigureAwait(false);
        }

        /// <summary>
        /// The base receives a type, not an instance; this one points to the purchase success
        /// handler of the regular wheel.
        /// </summary>
        protected override Type PurchaseHandlerType => typeof(WheelOfWinsPurchaseSuccessHandler);
    }
}
