/*
 * Drives this variant's main popup on top of the shared popup controller base. It chooses which
 * child operations to start for the info, win and "are you sure" steps, so each one opens this
 * variant's screens. It also always hides the paid multiplier. Purchases made from the popup are
 * handled by this variant's success handler type.
 */
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.WheelOfWins.UI;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;
using Solrivex.Network.Api.Common.Dto;
using static Solrivex.FeaturePlugins.WheelOfWinsHrr.WheelOfWinsHrrConstants.ClientProperties;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.UI
{
	public class WheelOfWinsHrrPopupController : WheelOfWinsPopupControllerBase<WheelOfWinsHrrPopupOperation, WheelOfWinsHrrPopupView>
	{
		public WheelOfWinsHrrPopupController(
			WheelOfWinsHrrPopupView view,
			WheelOfWinsHrrPopupOperation operation,
			IWheelOfWinsHrrClientEvents featureClientEvents,
			IWheelOfWinsHrrManager featureManager,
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

		/// <summary>
		/// Fixed to true, so the paid multiplier stays hidden in this variant whatever the base
		/// would otherwise decide.
		/// </summary>
		public override bool ForceHidePaidMultiplier => true;

		protected override Task StartInfoPopup()
		{
			// Starts as a child of the popup's operation context, so the info popup runs inside
			// the popup's flow.
			return Operation.Context.StartChildOperation<WheelOfWinsHrrInfoOperation>();
		}

		/// <summary>
		/// The spin result and the paid flag pass straight through as the win operation's first two
		/// constructor arguments.
		/// </summary>
		protected override Task StartWinOperation(WheelOfWinsRewardDTO spinResult, bool isPaid)
		{
			return Operation.Context.StartChildOperation<WheelOfWinsHrrWinOperation>(
				spinResult,
				isPaid
			);
		}

		/// <summary>
		/// The awaited child operation is returned, and its bool result is left for the caller to
		/// read. ConfigureAwait(false) means the continuation is not forced back onto the captured
		/// context.
		/// </summary>
		protected override async Task<IOperation<bool>> StartSureOperation()
		{
			return await Operation.Context
				.StartChildOperation<WheelOfWinsHrrSureOperation>()
				.ConfigureAwait(false);
		}

		/// <summary>
		/// The success handler type, not the recovery handler type that the feature reports as its
		/// payment success handler.
		/// </summary>
		protected override System.Type PurchaseHandlerType =>
			typeof(WheelOfWinsHrrPurchaseSuccessHandler);
	}
}
