/*
 * Drives the popup that offers a Facebook connect. The connect button runs a child
 * FConnectOperation and, on success, records analytics and completes the operation; the close
 * button completes it directly. A cancelled connect is tracked and leaves the popup open, while
 * any other failure is tracked and rethrown.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.BeSocial.ClientEvents;
using Solrivex.Features.Login;

namespace Solrivex.Features.KingOfSlot
{
	public class CloseToBeatKingController : OperationControllerBase<CloseToBeatKingOperation, CloseToBeatKingView>
	{
		private readonly IAnalyticsService _analytics;
		private readonly IFbLogger _fbLogger;
		private readonly IBeSocialClientEvents _beSocialClientEvents;

		public CloseToBeatKingController(
			CloseToBeatKingView view,
			CloseToBeatKingOperation operation,
			IAnalyticsService analytics,
			IFbLogger fbLogger,
			IBeSocialClientEvents beSocialClientEvents) : 
				base(view, operation)
		{
			_analytics = analytics;
			_fbLogger = fbLogger;
			_beSocialClientEvents = beSocialClientEvents;
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// The async connect handler is registered with both subscribe and unsubscribe
			// delegates, whereas CloseClicked is subscribed directly and must be removed by hand
			// in OnStop.
			SetupEventHandler(
				act => View.ConnectBtnClicked += act,
				act => View.ConnectBtnClicked -= act,
				ConnectClicked);

			View.CloseBtnClicked += CloseClicked;
		}
		private async Task ConnectClicked()
		{
			try
			{
				await Operation.Context.StartChildOperation<FConnectOperation>().ConfigureAwait(false);

				_analytics.TrackEvent("Fconnect", "FromSettings");
				_beSocialClientEvents.TrackSuccess("king_of_slot_popup");
				_fbLogger.LogRegistrationCompleted("facebook");

				// Completion comes only after all three tracking calls, so a failing
				// FConnectOperation skips both tracking and completion.
				Operation.Complete(VoidType.Value);
			}
			catch (FacebookUserCancelledException)
			{
				// Cancellation is swallowed and the operation is not completed, so the player can
				// retry or close.
				_beSocialClientEvents.TrackCancelled("king_of_slot_popup");
			}
			catch (Exception ex)
			{
				_beSocialClientEvents.TrackFail("king_of_slot_popup", ex.ToString());
				// Rethrow keeps the original exception and stack once the failure has been
				// tracked.
				throw;
			}
		}

		private void CloseClicked()
		{
			Operation.Complete(VoidType.Value);
		}

		protected override void OnStop()
		{
			base.OnStop();
			// Pairs with the direct subscription made in OnInitialize.
			View.CloseBtnClicked -= CloseClicked;
		}
	}
}
