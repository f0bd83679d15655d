/*
 * Handles finished purchases whose item type or alternative option is coin-based, refreshing
 * whatever the bought extra items affect before a success popup. ShouldHandleTransaction decides
 * eligibility; HandleTransaction runs side effects per item kind by starting operations in the
 * root context, some awaited and some not. A purchased turbo wins booster reward replaces the
 * usual success popup with a turbo-win popup and resumes balance updates. Every other path ends by
 * trying PurchaseSuccessfulOperation in the caller's context.
 */
namespace Solrivex.Features.PaymentSituations.Services
{
	using System.Linq;
	using System.Threading.Tasks;
	using Common;
	using Solrivex.Common.Flows;
	using Solrivex.Common.Operations;
	using Solrivex.Common.Services;
	using Contests.Services;
	using Login.Initialization;
	using Network.Api.Common.Dto;
	using Network.Api.Payment.Dto;
	using UI;
	using UplayedFeatures;


	public class CoinsSuccessHandler : IPaymentSuccessHandler
	{
		private readonly IContextHolder _contextHolder;
		private readonly IUnlockMachinesService _unlockMachinesService;
		private readonly IContestEventsNotifier _contestEventsNotifier;
		private readonly TurboWinHolder _turboWinHolder;
		private readonly IBalanceUpdater _balanceUpdater;


		public CoinsSuccessHandler(IContextHolder contextHolder, IUnlockMachinesService unlockMachinesService,
								   IContestEventsNotifier contestEventsNotifier, TurboWinHolder turboWinHolder,
								   IBalanceUpdater balanceUpdater)
		{
			_contextHolder = contextHolder;
			_unlockMachinesService = unlockMachinesService;
			_contestEventsNotifier = contestEventsNotifier;
			_turboWinHolder = turboWinHolder;
			_balanceUpdater = balanceUpdater;
		}


		public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
		{
			// Matches five purchase item types, or an alternative option of type coins or
			// coins_and_extra; e.g. piggy_bank_break with no alternative option returns true.
			return finishedPurchase.PurchaseTransaction.PurchaseItemType == "coins" 					||
													finishedPurchase.PurchaseTransaction.PurchaseItemType == "coins_and_extra" 	||
													finishedPurchase.PurchaseTransaction.PurchaseItemType == "level_100_plus_coins" ||
													finishedPurchase.PurchaseTransaction.PurchaseItemType == "highest_balance_coins" ||
													finishedPurchase.PurchaseTransaction.PurchaseItemType == "piggy_bank_break" ||
													(finishedPurchase.AlternativeOption != null &&
												   (finishedPurchase.AlternativeOption.Type == "coins" ||
														finishedPurchase.AlternativeOption.Type == "coins_and_extra"));
		}

		public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
		{
			// A level_100_plus_coins purchase starts a lobby arena re-init without awaiting it and
			// resets the current level at once.
			if (finishedPurchase.PurchaseTransaction.PurchaseItemType == "level_100_plus_coins")
			{
				_contextHolder.RootContext.StartOperation<InitLobbyArenaOperation>().ConfigureAwait(false);
				_unlockMachinesService.ResetCurrentLevel();
			}

			if (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems != null)
			{
				// Each extra item check is independent, so one purchase can trigger several
				// refreshes.
				if (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(
						(ExtraPurchaseItemDTO item) => item.Type == "contest_booster" ||
													item.Type == "contest_booster_free_period"))
				{
					_contestEventsNotifier.OnContestBoosterPurchased();
				}

				if (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(
						(ExtraPurchaseItemDTO item) => item.Type == "free_spins" ||
													item.Type == "daily_bonus_wheel_free_period"))
				{
					// Only this refresh is awaited among the extra item checks, so later steps
					// wait for it; the unpayed features and compensations refreshes below are
					// started without awaiting.
					await _contextHolder.RootContext.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
				}

				if (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(
						(ExtraPurchaseItemDTO item) => item.Type == "machine_free_spins" ||
													item.Type == "machine_free_spins_free_period"))
				{
					_contextHolder.RootContext.StartOperation<UpdateUnpayedFeaturesOperation>().ConfigureAwait(false);
				}

				if (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Any(
						(ExtraPurchaseItemDTO item) => item.Type == "choose_free_spin"))
				{
					_contextHolder.RootContext.StartOperation<Compensations.Initialization.InitCompensationsOperation>()
								  .ConfigureAwait(false);
				}

				// Extra rewards are examined only when ExtraPurchaseItems is not null, since this
				// check sits inside that block.
				if (finishedPurchase.ExtraRewards != null)
				{
					if (finishedPurchase.ExtraRewards.Any((UserRewardDTO item) =>
						item.Currency == "turbo_wins_booster_config" && item.Status == "PURCHASED"))
					{
						// Turbo win info is refreshed and awaited before TurboWinInfo is read just
						// below.
						await _contextHolder.RootContext.StartOperation<UpdateTurboWinOperation>().ConfigureAwait(false);

						// With no turbo win value no popup is shown here, yet balance updates
						// still resume and the success popup is still skipped.
						if (_turboWinHolder.TurboWinInfo?.Value != null)
						{
							await _contextHolder.RootContext.TryStartInContext<ShowFinalTurboWinPopupOperation>(context, finishedPurchase)
										 .ConfigureAwait(false);
						}

						_balanceUpdater.ResumeUpdate(true);
						// This path never starts PurchaseSuccessfulOperation.
						return;
					}
				}
			}

			// Reached by every purchase that did not take the turbo wins return, including ones
			// with no extra items.
			await
				_contextHolder.RootContext.TryStartInContext<PurchaseSuccessfulOperation>(context, finishedPurchase)
					   .ConfigureAwait(false);
		}
	}
}
