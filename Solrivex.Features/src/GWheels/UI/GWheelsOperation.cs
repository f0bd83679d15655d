/*
 * Drives the wheel popup: on creation it passes the bonus and payment data to the controller, and
 * back either leaves the free wheel for a paid one or closes the popup. Completing after a
 * purchase with extra items moves new collectibles to the inbox in the background.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Pulse.Scene;
using System.Threading.Tasks;
using Solrivex.Features.InboxCollectibles.Services;

namespace Solrivex.Features.GWheels.UI
{
	[SuspendAll]
	public class GWheelsOperation : PopupOperation<GWheelsController, GWheelsView, VoidType>
	{
		private readonly DailyBonusWheelInfoDTO _dailyBonusInfo;
		private readonly PaymentPageDTO _paymentPage;
		public int? InitialWheelIndex { get; }
		readonly IInboxCollectiblesService _inboxCollectiblesService;
		public GWheelsOperation(DailyBonusWheelInfoDTO dailyBonusInfo, PaymentPageDTO paymentPage,
			int? initialWheelIndex,
		IOperationContext context, IControllerFactory controllerFactory,
			IInboxCollectiblesService inboxCollectiblesService) :
			base(context, controllerFactory)
		{
			_dailyBonusInfo = dailyBonusInfo;
			_paymentPage = paymentPage;
			InitialWheelIndex = initialWheelIndex;
			_inboxCollectiblesService = inboxCollectiblesService;
		}

		#region BaseOperation overrides

		protected override void OnCreated()
		{
			Controller.SetMegaBonusInfo(_dailyBonusInfo, _paymentPage);
		}

		public override bool HandleBackKey()
		{
			// Every path returns true, so the back key is always consumed here, even without a
			// view or controller.
			if (View == null || Controller == null)
			{
				return true;
			}

			if (!IsCompleted)
			{
				// While close is not touchable, back is swallowed without closing.
				if (!View.CloseBtn.IsTouchable)
				{
					return true;
				}

				// From the first wheel with paid wheels to show, back jumps to the controller's
				// initial wheel instead of closing.
				if (View.CurrentWheelIndex == 0 &&
					Controller.NeedShowPaidWheels)
				{
					View.FromFreeToIndex(Controller.GetInitialWheelIndex());
					View.NeedDisplayRetentionBar(false);
					View.NeedDisplayBundles(Controller.DisplayBundles);
					View.UpdateBundles();
				}
				else
				{
					Complete(VoidType.Value);
					// The celebration task is not awaited.
					Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
				}
			}

			return true;
		}

		public override void Complete(VoidType result)
		{
			base.Complete(result);
			// Migrate new collectibles to inbox if any available
			if (Controller.MegaBonusSpinsPurchased && Controller.FinishedPurchase?.PurchaseTransaction?.ExtraPurchaseItems != null) {
				// Not awaited, so Complete returns before inbox processing ends.
				Task.Run(async () => {
					await _inboxCollectiblesService.ProcessAndDisplay("shop");
				});
			}
		}

		#endregion
	}
}
