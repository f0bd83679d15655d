/*
 * Holds the current piggy bank data and turns changes in its fill level into animations, toasts or
 * scheduled popups. Spin results reach it through a nested listener that calls UpdateState.
 * UpdateState compares the fill ratio with configured thresholds and fires a handler only when the
 * threshold band changes. A 500 ms timer reloads the data once the active promotion has ended and
 * repeats the full notification at a configured interval; ticks are skipped while paused, and the
 * timer is suspended during a reload. The constructor registers the listener, the resume watcher
 * and the spin pause processor, and Dispose unregisters them and stops the timer.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.PiggyBank.Initialization;
using Solrivex.Features.PiggyBank.Toasts;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Solrivex.Features.PiggyBank.Operations;

namespace Solrivex.Features.PiggyBank.Services {
	public class PiggyBankManager : IPiggyBankManager, IRefreshService, IDisposable, IAppResumeListener
	{
		private readonly IClientProperties _clientProperties;
		private readonly IToastShower _toastShower;
		private readonly ISlotApiWatcher _slotApiWatcher;
		private readonly IBalanceUpdater _balanceUpdater;
		private readonly ITopButtonsProvider _topButtonsProvider;
		private readonly IContextHolder _contextHolder;
		private readonly IAppResumeWatcher _appResumeWatcher;
		private readonly IStoredProperties _storedProperties;
		private readonly IBonusService _bonusService;
		private readonly IFeatureUnlockLevels _featureUnlockLevels;
		private readonly ISpinPauseProcessorRegistry _spinPauseProcessorRegistry;
		private readonly PiggyBankManager.PiggyBankSpinListener _listener;

		/// <summary>
		/// Set by OnPaused, cleared by OnPauseCancelled and OnAppResume; while true, timer ticks do
		/// nothing.
		/// </summary>
		private bool _paused = false;
		/// <summary>
		/// Threshold band seen at the last check, which UpdateState uses to detect a band change;
		/// Initialize reseeds it so that newly loaded data does not itself trigger notifications.
		/// </summary>
		private double _lastThreshold;
		/// <summary>
		/// Fill ratio after the previous UpdateState, used to detect an upward crossing of the
		/// ShowAgainFullness level.
		/// </summary>
		private double _lastRealPercent;
		/// <summary>
		/// Time of the last full notification; starting at MinValue lets the first timer check pass
		/// the interval test at once.
		/// </summary>
		private DateTime _fullThreshHoldeTime = DateTime.MinValue;
		/// <summary>
		/// Seconds between repeated full notifications from the timer. It is read once at
		/// construction, and 0 disables repeats.
		/// </summary>
		private int _piggyFullToastInterval;
		private readonly PiggyBankSpinPauseProcessor _piggyBankSpinPauseProcessor;

		public PiggyBankManager(
			IClientProperties clientProperties,
			IToastShower toastShower,
			ISlotApiWatcher slotApiWatcher,
			IBalanceUpdater balanceUpdater,
			ITopButtonsProvider topButtonsProvider,
			IContextHolder contextHolder,
			IAppResumeWatcher appResumeWatcher,
			IStoredProperties storedProperties,
			IBonusService bonusService,
			IFeatureUnlockLevels featureUnlockLevels,
			ISpinPauseProcessorRegistry spinPauseProcessorRegistry,
			IFlowCoordinator flowCoordinator)
		{
			_clientProperties = clientProperties;
			_toastShower = toastShower;
			_slotApiWatcher = slotApiWatcher;
			_balanceUpdater = balanceUpdater;
			_topButtonsProvider = topButtonsProvider;
			_contextHolder = contextHolder;
			_appResumeWatcher = appResumeWatcher;
			_storedProperties = storedProperties;
			_bonusService = bonusService;
			_featureUnlockLevels = featureUnlockLevels;
			_spinPauseProcessorRegistry = spinPauseProcessorRegistry;
			_piggyFullToastInterval = _clientProperties.Get<int>("piggyBank.toasts.piggyFull.interval", 0);
			StartTrackingTimer();
			_listener = new PiggyBankManager.PiggyBankSpinListener(this);
			_slotApiWatcher.RegisterListener(_listener);
			_appResumeWatcher.RegisterListener(this);
			_piggyBankSpinPauseProcessor = new PiggyBankSpinPauseProcessor(this, flowCoordinator, storedProperties);
			spinPauseProcessorRegistry.RegisterSpinPauseProcessor(_piggyBankSpinPauseProcessor);
		}

		public PiggyBankInfoDTO PiggyBank { get; set; }
		public PiggyBankDisplayModeDTO PiggyBankDisplayMode { get; private set; }
		public DateTime DateUpdate { get; private set; }

		public event Action PiggyBankStateChanged = () => { };
		public event Action PiggyBankBroke = () => { };

        /// <summary>
        /// False until Initialize supplies data with a payment option, so the timer and UpdateState
        /// do nothing before then.
        /// </summary>
        public bool Enabled => _clientProperties.Get<bool>("features.piggyBank.enabled", false) && PiggyBank != null && PiggyBank.PaymentOption != null;
        public bool Locked => _featureUnlockLevels.IsFeatureLocked("PIGGY_BANK_OPEN");
        public int UnlockLevel => _featureUnlockLevels.GetUnlockLevel("PIGGY_BANK_OPEN");

        /// <summary>
        /// Replaces the data, stamps DateUpdate as the base for TimeToUpdate and raises the change
        /// event. If the feature is still locked once unlock levels are ready, it records that the
        /// bank was opened from the level map and that the tutorial was shown.
        /// </summary>
        public async Task Initialize(PiggyBankInfoDTO piggyBank, PiggyBankDisplayModeDTO piggyBankDisplayMode)
		{
			PiggyBank = piggyBank;
			PiggyBankDisplayMode = piggyBankDisplayMode;
			DateUpdate = DateTime.Now;
			PiggyBankStateChanged();
			_lastThreshold = ThresholdPercent;
			
			await _featureUnlockLevels.InitializationTask.ConfigureAwait(false);
			if (Locked)
			{
				await _storedProperties.SavePropertySafe("piggyBank.opendFromLevelMap", "true").ConfigureAwait(false);
				_storedProperties.SaveProperty("piggyBank.tutorialShown", "true").ConfigureAwait(false);
			}
		}
		
		private bool IsOpenedFromLevelMap =>
			_storedProperties.GetClientProperty<string>("piggyBank.opendFromLevelMap", "false") == "true";
		private bool NotificationPopupsShown =>
			_storedProperties.GetClientProperty<string>("piggyBank.notificationPopupsShown", "false") == "true"; 

		/// <summary>
		/// DateUpdate plus the promotion's remaining time; data updated at T with 90000 ms left
		/// reloads at T plus 90 s. With no promotion it returns MaxValue, so the timer never
		/// reloads, and a missing TimeToEndMS counts as 0, which makes the reload due at once.
		/// </summary>
		public DateTime TimeToUpdate
		{
			get
			{
				PiggyBankPromotionDTO activePromotion = GetActivePromotion();
				if (activePromotion == null)
					return DateTime.MaxValue;
				return DateUpdate.AddMilliseconds(activePromotion.TimeToEndMS.GetValueOrDefault());

			}
		}

		/// <summary>
		/// Returns 0 instead of throwing when the data or its payment option is missing.
		/// </summary>
		public double GetCoinsSafe()
		{
			if (PiggyBank?.PaymentOption == null)
				return 0;
			return PiggyBank.PaymentOption.EndValue;
		}
        
		public PiggyPromotion GetActivePromotionType()
		{
			PiggyBankPromotionDTO promotion = GetActivePromotion();
			return PiggyBankExtensions.PromotionTypeEnum(promotion);
		}

		public PiggyBankPromotionDTO GetActivePromotion()
		{
			return PiggyBankExtensions.GetActivePromotion(PiggyBank);
		}

		public void OnPiggyBankBroke()
		{
			PiggyBankBroke();
		}
        
		/// <summary>
		/// Returns false unless "piggyBank.canBeInInbox" is set. "show_always" and unrecognized
		/// modes return true. "show_only_full" and "default" (also used when no mode is loaded)
		/// return true only when the current amount has reached the maximum; the lifted comparison
		/// returns false if either amount is null.
		/// </summary>
		public async Task<bool> CanShowInboxItem()
		{
			var piggyBankDisplayModeDto = PiggyBankDisplayMode;
			var displayMode = piggyBankDisplayModeDto?.DisplayMode ?? "default";
			var canBeInInbox = _clientProperties.Get<bool>("piggyBank.canBeInInbox", false);
			if (!canBeInInbox) return false;

			switch (displayMode)
			{
				case "show_always":
				{
					return true;
				}
				case "show_only_full":
				case "default":
				{
					return PiggyBank?.State?.MaxAmount <= PiggyBank?.State?.CurrentAmount;
				}
				default:
				{
					return true;
				}
			}
		}
		
		/// <summary>
		/// Reinitializes only when the server returns data and a display mode is already known; the
		/// current display mode is kept.
		/// </summary>
		public async Task SetPiggyBankMultiplier(bool enable)
		{
			var infoDto = await _bonusService.SetPiggyBankMultipleMode(enable).ConfigureAwait(false);
			if (infoDto != null && PiggyBankDisplayMode != null)
			{
				await Initialize(infoDto, PiggyBankDisplayMode).ConfigureAwait(false);
			}
		}


		/// <summary>
		/// Stops ticks and returns a disposable that restarts them, so no second reload can start
		/// while one is being awaited.
		/// </summary>
		private IDisposable SuspendTimer() {
			_timer?.Stop();
			return new DisposeAction(ResumeTimer);
		}

		private void ResumeTimer() {
			_timer?.Start();
		}

		private void StartTrackingTimer()
		{
			// Idempotent: a second call does not create another timer.
			if (_timer != null) return;

			_timer = new GameTimer(500, 500);
			_timer.Elapsed += OnTimerElapsed;
			_timer.Start();
		}

		private void StopTrackingTimer()
		{
			if (_timer == null) return;

			_timer.Elapsed -= OnTimerElapsed;
			_timer.Stop();
			_timer = null;
		}

		/// <summary>
		/// ProcessTimer is not awaited, so the tick returns at once; SuspendTimer keeps ticks from
		/// overlapping a reload.
		/// </summary>
		private void OnTimerElapsed()
		{
			if (_paused) return;
			ProcessTimer();
		}

		private async Task ProcessTimer()
		{
			if (!Enabled)
				return;
			var realPercent = RealPercent;
			// A due reload takes priority over the full repeat. With interval 60, a full bank
			// repeats its notification once more than 60 s have passed since _fullThreshHoldeTime,
			// and OnFullThreshold then resets that time.
			if (DateTime.Now >= TimeToUpdate)
			{
				using (SuspendTimer())
				{
					await _contextHolder.RootContext.StartOperation<InitPiggyBankOperation>().ConfigureAwait(false);
				}
			}
			else if (realPercent >= 1 && _piggyFullToastInterval > 0 && (DateTime.Now - _fullThreshHoldeTime).TotalSeconds > _piggyFullToastInterval)
			{
				OnFullThreshold(1);
			}
		}

		private GameTimer _timer;

		
		public void Dispose()
		{
			_spinPauseProcessorRegistry.UnregisterSpinPauseProcessor(_piggyBankSpinPauseProcessor);
			_slotApiWatcher.UnregisterListener(_listener);
			StopTrackingTimer();
			_appResumeWatcher.UnregisterListener(this);
		}

		/// <summary>
		/// Fill ratio, and 0 when the state is missing or the maximum is not positive; for example
		/// 450 of 500 gives 0.9. The ratio can exceed 1.
		/// </summary>
		public double RealPercent
		{
			get
			{
				if (PiggyBank?.State == null || PiggyBank.State.MaxAmount.GetValueOrDefault() <= 0) return 0;
				return PiggyBank.State.CurrentAmount.GetValueOrDefault() / PiggyBank.State.MaxAmount.GetValueOrDefault();
			}
		}

		/// <summary>
		/// Passes one capturing handler for every band, so the result is the band's lower bound: 1,
		/// the third, second or first threshold, or 0.
		/// </summary>
		public double ThresholdPercent
		{
			get
			{
				double res = 0;
				Action<double> act = d => res = d;
				ProcessThreshold(act, act, act, act, act);
				return res;
			}
		}

		/// <summary>
		/// Checks bands from the top down and calls exactly one handler. The comparisons are
		/// strict, so with the defaults a ratio of exactly 0.9 falls into the second band (0.75),
		/// 0.95 into the third (0.9) and anything at or above 1 into full.
		/// </summary>
		private void ProcessThreshold(Action<double> emptyHandler, Action<double> firstThresholdHandler,
			Action<double> secondThresholdHandler, Action<double> thirdThresholdHandler, Action<double> fullHandler)
		{
			var realPercent = RealPercent;
			if (realPercent >= 1)
				fullHandler(1);
			else
			{
				var thirdThreshold = _clientProperties.Get<double>("piggyBank.thresholds.third", .9);
				if (realPercent > thirdThreshold)
					thirdThresholdHandler(thirdThreshold);
				else
				{
					var secondThreshold =
						_clientProperties.Get<double>("piggyBank.thresholds.second", .75);
					if (realPercent > secondThreshold)
						secondThresholdHandler(secondThreshold);
					else
					{
						var firstThreshold = _clientProperties.Get<double>("piggyBank.thresholds.first", .5);
						if (realPercent > firstThreshold)
							firstThresholdHandler(firstThreshold);
						else 
							emptyHandler(0);
					}
				}
			}
		}
		
		/// <summary>
		/// Popups replace toasts only after the bank was opened from the level map and before
		/// notification popups are marked as shown.
		/// </summary>
		private bool ShouldUsePopupNotificationsOnThresholds()
		{
			return IsOpenedFromLevelMap && !NotificationPopupsShown;
		}

		/// <summary>
		/// Ignores spin updates while disabled, so the stored state and the previous-ratio fields
		/// stay unchanged.
		/// </summary>
		private void UpdateState(PiggyBankStateDTO piggyBankState)
		{
			if (!Enabled || PiggyBank == null)
				return;
			PiggyBank.State = piggyBankState;
			
			var showAgainFullness = _clientProperties.Get<int>("piggyBank.ShowAgainFullness", 0);
			// Fires only on an upward crossing. With a value of 80, moving from 0.78 to 0.82 fires
			// once; a value of 0 never fires, because the previous ratio times 100 is never below
			// 0.
			if (_lastRealPercent * 100 < showAgainFullness && RealPercent * 100 >= showAgainFullness)
			{
				_contextHolder.RootContext.StartChildOperation<PiggyBankShowTutorialTooltipOperation>();
			}

			// Any band change, including a drop, fires the handler for the new band; a drop into
			// the empty band uses the no-op handler.
			if (Math.Abs(_lastThreshold - ThresholdPercent) > 0.00001)
			{
				ProcessThreshold(t => { }, OnFirstThreshold, OnSecondThreshold, OnThirdThreshold, OnFullThreshold);
				_lastThreshold = ThresholdPercent;
			}
			_lastRealPercent = RealPercent;

		}

		/// <summary>
		/// The animation, toast or popup needs top buttons, but the timestamp and the state event
		/// are always updated, so the repeat interval restarts even when nothing is shown.
		/// </summary>
		private void OnFullThreshold(double obj)
		{
			if (_topButtonsProvider.TopButtons != null)
			{
				_balanceUpdater.PiggyBankAnim(ThresholdPercent, true);
				if (!ShouldUsePopupNotificationsOnThresholds())
				{
					_toastShower.QueryToast(new PiggyFullToast(_topButtonsProvider.TopButtons));
				}
				else
				{
					_piggyBankSpinPauseProcessor.ScheduleFullPopup();
				}
			}

			_fullThreshHoldeTime = DateTime.Now;
			PiggyBankStateChanged();
		}

		private void OnThirdThreshold(double obj)
		{
			_balanceUpdater.PiggyBankAnim(ThresholdPercent, true);
			if (!ShouldUsePopupNotificationsOnThresholds())
			{
				_toastShower.QueryToast(new PiggyAlmostFullToast(_topButtonsProvider.TopButtons));
			}
			else
			{
				_piggyBankSpinPauseProcessor.ScheduleAlmostFullPopup();
			}
		}

		/// <summary>
		/// This band has no popup variant, so in popup mode only the animation plays.
		/// </summary>
		private void OnSecondThreshold(double obj)
		{
			_balanceUpdater.PiggyBankAnim(ThresholdPercent, true);
			if (!ShouldUsePopupNotificationsOnThresholds())
			{
				_toastShower.QueryToast(
					new PiggyBalanceToast(_topButtonsProvider.TopButtons, PiggyBank.State.CurrentAmount.GetValueOrDefault()));
			}
		}

		private void OnFirstThreshold(double obj)
		{
			_balanceUpdater.PiggyBankAnim(ThresholdPercent, true);
		}

		public void OnPaused()
		{
			_paused = true;
		}

		public void OnPauseCancelled()
		{
			_paused = false;
		}
        
		/// <summary>
		/// Runs one timer pass right away, so an expired promotion reloads on resume, and only then
		/// clears the pause.
		/// </summary>
		public async Task OnAppResume()
		{
			await ProcessTimer().ConfigureAwait(false);
			_paused = false;
		}

		public async Task Refresh()
		{
			await _contextHolder.RootContext.StartChildOperation<InitPiggyBankOperation>().ConfigureAwait(false);
		}

		/// <summary>
		/// Forwards the piggy bank state carried by each kind of spin result to UpdateState and
		/// returns an already completed task.
		/// </summary>
		private class PiggyBankSpinListener : SlotsApiListenerBase
		{
			private readonly PiggyBankManager _manager;

			public PiggyBankSpinListener(PiggyBankManager manager)
			{
				_manager = manager;
			}

			public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
			{
				_manager.UpdateState(result.PiggyBankState);
				return Task.FromResult(true);
			}

			public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
			{
				_manager.UpdateState(result.PiggyBankState);
				return Task.FromResult(true);
			}

			public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
			{
				_manager.UpdateState(result.PiggyBankState);
				return Task.FromResult(true);
			}
		}
	}
}
