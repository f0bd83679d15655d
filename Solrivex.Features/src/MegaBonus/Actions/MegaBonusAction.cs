/*
 * Runs the "daily_bonus_new" flow step that may show the daily bonus wheels. Execute leaves early
 * if the flow data already holds the displayed flag or the ShouldExecute hook says no, then
 * refreshes the wheel info when it is stale and asks the second hook whether to go on. The wheels
 * are shown only when the info holds four wheels and a payment page is found; the flag is set
 * first so that later bonus actions in the same flow do nothing. Both hooks return true here and
 * are overridden by subclasses, and failures are logged rather than thrown to the flow.
 */
using System;
using System.Collections.Generic;

using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.GWheels.UI;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.MegaBonus.ClientEvents;
using Solrivex.Features.Shop;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.MegaBonus.Actions
{
	[FlowAction("daily_bonus_new")]
	public class MegaBonusAction : IFlowAction, IBreakableAction
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<MegaBonusAction>();

		private readonly FlowContext _flowContext;

		private readonly IBonusHolder _bonusHolder;

		private readonly IBonusService _bonusService;

		private readonly IAnalyticsService _analytics;

		private readonly IPaymentPageService _paymentPageService;

		private readonly FlowActionDescription _flowActionDescription;

		protected readonly IClientProperties _clientProperties;

		public bool CanBreak => true;

		public MegaBonusAction(FlowContext flowContext,
			FlowActionDescription flowActionDescription,
			IBonusHolder bonusHolder,
			IBonusService bonusService,
			IAnalyticsService analytics,
			IPaymentPageService paymentPageService,
			IClientProperties clientProperties)
		{
			_flowContext = flowContext;
			_bonusHolder = bonusHolder;
			_analytics = analytics;
			_paymentPageService = paymentPageService;
			_flowActionDescription = flowActionDescription;
			_clientProperties = clientProperties;
			_bonusService = bonusService;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			// The same key is written when the wheels are shown, so a second bonus action in one
			// flow context returns here.
			if (_flowContext.Data.ContainsKey("megabonus.displayed_in_campaign"))
			{
				return;
			}
			if (!ShouldExecute())
			{
				return;
			}
			// Any exception from the refresh, the hook or the wheels operation is logged and
			// swallowed, so the flow carries on.
			try
			{
				await UpdateMegaBonusInfoIfNeeded(environment).ConfigureAwait(continueOnCapturedContext: false);
				// The hook runs after the refresh, so it sees the updated info, which can still be
				// null.
				if (ShouldExecuteConsideringMegaBonusInfo(_bonusHolder.MegaBonusInfo))
				{
					await RunDailyBonusIfNeeded(environment).ConfigureAwait(continueOnCapturedContext: false);
				}
			}
			catch (Exception e)
			{
				Log.Error("Exception during daily bonus controller initialization", e);
			}
		}

		protected virtual bool ShouldExecuteConsideringMegaBonusInfo(Network.Api.Bonus.Dto.DailyBonusWheelInfoDTO megaBonusInfo)
		{
			return true;
		}

		protected virtual bool ShouldExecute()
		{
			return true;
		}

		private async Task RunDailyBonusIfNeeded(IExecutionEnvironment environment)
		{
			// Only exactly four wheels lead to a display; null info or any other count shows
			// nothing and sets no flag.
			if (_bonusHolder.MegaBonusInfo != null && _bonusHolder.MegaBonusInfo.Wheels.Count == 4)
			{
				Network.Api.Payment.Dto.PaymentPageDTO paymentPage = await TryGetPaymentPage();
				if (paymentPage != null)
				{
					_analytics.TrackEvent(new SeeMegaBonusTimeEvent(TrackEventUtil.GetTimeStamp() - TrackEventUtil.StartGameTime, TrackEventUtil.LoginTrigger, TrackEventUtil.LaunchTrigger, "daily_bonus_new"));
					// The flag is set before the operation starts, so it stays set even if
					// starting the operation throws.
					_flowContext.Data["megabonus.displayed_in_campaign"] = true;
					int? wheelIndex = GetWheelIndex();
					await environment.Context.StartOperation<GWheelsOperation>(_bonusHolder.MegaBonusInfo, paymentPage, wheelIndex);
				}
			}
		}

		/// <summary>
		/// Returns null when the param is absent; a value that is not an int makes the cast throw
		/// InvalidCastException, which Execute logs.
		/// </summary>
		private int? GetWheelIndex()
		{
			if (_flowActionDescription.Params.ContainsKey("megabonus.wheelIndex"))
			{
				return (int?)_flowActionDescription.Params["megabonus.wheelIndex"];
			}
			return null;
		}

		/// <summary>
		/// A page passed in the action params wins and no request is made; otherwise the DailyBonus
		/// page is fetched, and null is returned after logging to both the logger and analytics
		/// when it cannot be found or the request fails.
		/// </summary>
		private async Task<Network.Api.Payment.Dto.PaymentPageDTO> TryGetPaymentPage()
		{
			Network.Api.Payment.Dto.PaymentPageDTO paymentPage = null;
			if (_flowActionDescription.Params.ContainsKey("megabonus.gwheelsPaymentPage"))
			{
				paymentPage = (Network.Api.Payment.Dto.PaymentPageDTO)_flowActionDescription.Params["megabonus.gwheelsPaymentPage"];
			}
			else
			{
				try
				{
					Maybe<Network.Api.Payment.Dto.PaymentPageResponse> maybe = await _paymentPageService.ListPaymentPagesByTypes(new List<string>
					{
						PpType.DailyBonus.GetDescription()
					}).ConfigureAwait(continueOnCapturedContext: false);
					paymentPage = maybe.Value.GetPaymentPageByType(PpType.DailyBonus);
					if (paymentPage == null)
					{
						Log.Error("Error receiving payment page", null);
						_analytics.LogException(new Exception("Error receiving daily bonus pp"));
					}
				}
				catch (Exception e)
				{
					Log.Error("Exception retreiving daily bonus payment page", e);
					_analytics.LogException(e);
				}
			}
			return paymentPage;
		}

		/// <summary>
		/// Skipped entirely when "megabonus.dontRefresh" is present. A refresh runs when there is
		/// no info, no next-attempt time, or the bonus service asks for one; otherwise it runs only
		/// once the next free attempt time has passed.
		/// </summary>
		private async Task UpdateMegaBonusInfoIfNeeded(IExecutionEnvironment environment)
		{
			if (!_flowActionDescription.Params.ContainsKey("megabonus.dontRefresh"))
			{
				if (_bonusHolder.MegaBonusInfo != null && _bonusHolder.MegaBonusInfo.TimeToNextFreeAttempt.HasValue && !_bonusService.NeedRefreshDailyBonusState)
				{
					DateTime megaBonusRefresh = _bonusHolder.MegaBonusRefresh;
					// The next free attempt time is the last refresh time plus the delay in
					// milliseconds: a refresh at 12:00:00 with 90000 ms gives 12:01:30, so at
					// 12:02:00 the span is -30 s and a refresh runs, while at 12:01:00 it is +30 s
					// and none does.
					DateTime dateTime = megaBonusRefresh.Add(TimeSpan.FromMilliseconds(_bonusHolder.MegaBonusInfo.TimeToNextFreeAttempt.GetValueOrDefault()));
					// MegaBonusRefresh is compared with DateTime.UtcNow, so it must hold UTC for
					// this test to be right.
					TimeSpan timeSpan = dateTime - DateTime.UtcNow;
					if (timeSpan.TotalSeconds < 0.0 && _bonusHolder.MegaBonusInfo.TimeToNextFreeAttempt.HasValue)
					{
						await environment.Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(continueOnCapturedContext: false);
					}
				}
				else
				{
					await environment.Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(continueOnCapturedContext: false);
				}
			}
		}
	}
}
