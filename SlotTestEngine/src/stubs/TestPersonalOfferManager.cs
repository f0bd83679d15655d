/*
 * Manages personal offers for the slot test engine. It keeps the latest server offer response and
 * saves, per user, each active offer's start time and each trigger's cooldown in settings
 * sections. A one-second game timer drives expiry and delayed activation. Init must run before any
 * trigger, because it creates the timer and opens the sections. Triggers skip work while an offer
 * is active or the trigger's cooldown runs; zero-delay offers are validated through the payment
 * page service, and delayed ones wait in a list polled by the timer. While suspended or during
 * another validation, offers are pushed onto a stack, drained by ResumeOfferCreation or
 * CheckOffersForActivation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;
using Pulse;

namespace SlotTestEngine.stubs
{
	public class TestPersonalOfferManager : Solrivex.Features.PersonalOffers.Services.IPersonalOffersManager, Solrivex.Common.Services.IRefreshSupport, IDisposable
	{
		private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PersonalOfferManager");

		#region Lock Object

		/// <summary>
		/// Guards _timer and _personalOffersResponse; _delayedOffers and _activationQueue are
		/// locked on their own instances instead.
		/// </summary>
		private readonly object _syncLock = new object();

		#endregion

		/// <summary>
		/// Section names get the user id appended in Init, so each user has separate cooldown and
		/// active-offer data in this store.
		/// </summary>
		private const string PersonalOfferStore = "PO";
		private const string CooldownSection = "CD";
		private const string ActiveOfferSection = "AO";

		/// <summary>
		/// Offers with this payment option type are sorted ahead of the others by
		/// GetPersonalOffers(string).
		/// </summary>
		private const string PoTypeHighestBalance = "highest_balance_coins";
		private const string PoTypeCoins = "coins";
		/// <summary>
		/// A stack, so GetOfferToActivate pops the most recently queued offer first.
		/// </summary>
		private readonly Stack<PersonalOffer> _activationQueue = new Stack<PersonalOffer>();

		/// <summary>
		/// Each entry's StartTime is when the delay began, not when the offer starts;
		/// GetDelayedOfferToActivate compares it with DelayInSeconds.
		/// </summary>
		private readonly List<Solrivex.Features.PersonalOffers.Services.Offer> _delayedOffers = new List<Solrivex.Features.PersonalOffers.Services.Offer>();
		private readonly SlotGame _game;
		private readonly ISettingsManager _settingsManager;
		private readonly IUserInfoHolder _userInfoHolder;
		private readonly IPaymentPageService _paymentPageService;
		private readonly IAnalyticsService _analytics;

		#region Operation Private Fields

		private PersonalOfferResponse _personalOffersResponse;
		/// <summary>
		/// Null means stopped: the Stopped property reads only this field.
		/// </summary>
		private GameTimer _timer;
		private TaskFactory _taskFactory;
		private ISettingsSection _cooldownSection;
		private ISettingsSection _activeOfferSection;
		/// <summary>
		/// Set for the length of a server validation so ActivateOffer queues any offer that arrives
		/// meanwhile.
		/// </summary>
		private bool _activating;
		/// <summary>
		/// In-memory copy of the cooldowns, mirrored into _cooldownSection in the
		/// "(duration;yyyyMMdd-HHmmss)" form of Cooldown.ToString.
		/// </summary>
		private readonly Dictionary<Solrivex.Features.PersonalOffers.Services.TriggerType, Cooldown> _cooldownStarts = new Dictionary<Solrivex.Features.PersonalOffers.Services.TriggerType, Cooldown>();

		#endregion

		#region Operation Public Properties

		public Solrivex.Features.PersonalOffers.Services.Offer ActiveOffer { get; private set; }

		#endregion

		#region Operation Public Events

		public event Action<Solrivex.Features.PersonalOffers.Services.Offer> OfferReceived;
		public event Action<Solrivex.Features.PersonalOffers.Services.Offer> OfferFinished;

		#endregion

		/// <summary>
		/// Raises OfferReceived again for the current offer and starts its show operation; does
		/// nothing when no offer is active.
		/// </summary>
		public async Task NotifyActiveOffer(IOperationContext context = null)
		{
			var activeOffer = ActiveOffer;

			if (activeOffer != null)
			{
				await OnOfferReceived(activeOffer, context).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// This IOperationContext overload completes at once without activating anything; the
		/// IExecutionEnvironment overload below does the lookup.
		/// </summary>
		public Task ActivateOfferById(string id, IOperationContext context)
		{
			return Task.FromResult(0);
		}

		public Task ActivateOfferByTrigger(string subType, IOperationContext context)
		{
			return Task.FromResult(0);
		}

		public bool Suspended { get; private set; }

		/// <summary>
		/// Only stores dependencies; the settings sections and timer stay null until Init, so the
		/// activation paths need Init to have run.
		/// </summary>
		public TestPersonalOfferManager(SlotGame game, ISettingsManager settingsManager, IUserInfoHolder userInfoHolder, IPaymentPageService paymentPageService, IAnalyticsService analytics)
		{
			_game = game;
			_settingsManager = settingsManager;
			_userInfoHolder = userInfoHolder;
			_paymentPageService = paymentPageService;
			_analytics = analytics;

			LastRefresh = DateTime.MinValue;
		}

		 public DateTime LastRefresh { get; private set; }

	    /// <summary>
	    /// The timer stops first, so Stopped turns true and a validation still awaiting the server
	    /// returns without activating. StopActiveOffer raises OfferFinished but leaves the
	    /// persisted active-offer key as it is and sets no cooldown.
	    /// </summary>
	    public void ResetData()
		{
			StopTimer();

			_cooldownStarts.Clear();

			ValidatedOffer = null;

			ClearActivationQueue();
			ClearDelayedOffers();
			StopActiveOffer();

			lock (_syncLock)
			{
				_personalOffersResponse = new PersonalOfferResponse();
			}

			LastRefresh = DateTime.MinValue;
		}

		public void Init(PersonalOfferResponse response)
		{
			ClearActivationQueue();
			ClearDelayedOffers();

			var storage = _settingsManager.GetSettingsStore(PersonalOfferStore);
			_cooldownSection = storage.GetOrAddSection(CooldownSection + _userInfoHolder.User.UserId);
			_activeOfferSection = storage.GetOrAddSection(ActiveOfferSection + _userInfoHolder.User.UserId);

			// New data starts suspended: only paths passing ignoreSuspendedState activate until
			// ResumeOfferCreation.
			Suspended = true;

			// An active offer whose id is absent from the new response is finished, which also
			// starts its trigger cooldown from now.
			if (ActiveOffer != null && !ExistPersonalOfferWithId(response))
			{
				FinishActiveOffer();
			}

			lock (_syncLock)
			{
				_personalOffersResponse = response;
			}

			// InitTimer creates a timer only when none exists, so repeated Init calls never add a
			// second Elapsed handler.
			InitTimer();
			InitCooldown(Solrivex.Features.PersonalOffers.Services.TriggerType.FlashOffer);
			InitCooldown(Solrivex.Features.PersonalOffers.Services.TriggerType.Task);
			InitCooldown(Solrivex.Features.PersonalOffers.Services.TriggerType.CornerButtons);
			InitCooldown(Solrivex.Features.PersonalOffers.Services.TriggerType.CashTour);

			ProcessActiveOffers();
		}

		/// <summary>
		/// When stopped (before Init, or after ResetData or Dispose), a full Init runs; otherwise
		/// only the response is swapped, leaving cooldowns, sections and the active offer as they
		/// are.
		/// </summary>
		public void Refresh(PersonalOfferResponse personalOfferResponse)
		{
			if (Stopped)
			{
				Init(personalOfferResponse);
				return;
			}

			lock (_syncLock)
			{
				_personalOffersResponse = personalOfferResponse;
			}
		}

		private bool ExistPersonalOfferWithId(PersonalOfferResponse response)
		{
			// Callers check ActiveOffer first; a null response or null offer list counts as
			// missing.
			return response?.PersonalOffers != null && response.PersonalOffers.Any(po => po.Id == ActiveOffer.PersonalOffer.Id);
		}

		/// <summary>
		/// Every stored key starts as obsolete. Keys of offers in the response are deleted in all
		/// cases, and ActivateInternal writes the chosen one back. Keys of unknown offers survive
		/// only if their stored time is under a day old: 10 hours old is kept, while 30 hours old
		/// or unparsable is deleted.
		/// </summary>
		private void ProcessActiveOffers()
		{
			Solrivex.Features.PersonalOffers.Services.Offer offerToActivate = null;
			var obsoleteKeys = new List<string>();
			using (var editor = _activeOfferSection.GetEditor())
			{
				foreach (var idPersonalOffer in editor.ListKeys())
				{
					obsoleteKeys.Add(idPersonalOffer);

					var personalOffers = GetPersonalOffers();
					var personalOffer = personalOffers.FirstOrDefault(po => po.Id.ToString() == idPersonalOffer);
					if (personalOffer != null)
					{
						DateTime startTime;
						if (DateTime.TryParseExact(editor.GetSafe(idPersonalOffer, ""), "yyyyMMdd-HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out startTime))
						{
							// Example: started 100 s ago with DurationInSeconds 300 is restored;
							// at 300 s or more it is not. If several keys qualify, the last one
							// listed wins.
							if (startTime.AddSeconds(personalOffer.DurationInSeconds) > DateTime.Now)
							{
								TryUpdateValidatedOffer(personalOffer);
								offerToActivate = new Solrivex.Features.PersonalOffers.Services.Offer(personalOffer, startTime);
							}
						}
					}
					else
					{
						DateTime cooldown;
						if (DateTime.TryParseExact(editor.GetSafe(idPersonalOffer, ""), "yyyyMMdd-HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out cooldown))
						{
							if ((DateTime.Now - cooldown).TotalDays < 1)
							{
								obsoleteKeys.Remove(idPersonalOffer);
							}
						}
					}
				}

				foreach (var key in obsoleteKeys)
				{
					editor.DeleteKey(key);
				}
			}

			// Keeps the saved start time, so a restored offer runs on from where it stopped rather
			// than starting again.
			if (offerToActivate != null && ActiveOffer == null)
			{
				ActivateInternal(offerToActivate.PersonalOffer, offerToActivate.StartTime);
			}
		}

		private void TryUpdateValidatedOffer(PersonalOffer offer)
		{
			// Copies the payment option the server validated onto the restored offer when ids
			// match.
			if (_personalOffersResponse != null && _personalOffersResponse.ValidatedOffer != null && _personalOffersResponse.ValidatedOffer.Id == offer.Id)
			{
				offer.PaymentOption = _personalOffersResponse.ValidatedOffer.PaymentOption;
			}
		}

		/// <summary>
		/// Reads a value written by Cooldown.ToString. A missing key, a non-matching string or a
		/// bad date leaves the trigger without a cooldown; a duration too large for Int32 throws
		/// inside the try and is logged.
		/// </summary>
		private void InitCooldown(Solrivex.Features.PersonalOffers.Services.TriggerType trigger)
		{
			try
			{
				if (_cooldownSection.KeyExists(trigger.ToString()))
				{
					var cooldownStr = _cooldownSection.GetSafe(trigger.ToString(), "");
					var match = Regex.Match(cooldownStr, @"\((\d+);(\d{8}\-\d{6})\)");
					if (match.Success)
					{
						var duration = Convert.ToInt32(match.Groups[1].Value);
						var dateStart = DateTime.MinValue;
						if (!DateTime.TryParseExact(match.Groups[2].Value, "yyyyMMdd-HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateStart))
						{
							return;
						}

						_cooldownStarts[trigger] = new Cooldown(dateStart, duration);
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("Error while reading cooldown from file", ex);
			}
		}

		private void InitTimer()
		{
			lock (_syncLock)
			{
				if (_timer == null)
				{
					_taskFactory = new TaskFactory();
					_timer = new GameTimer(1000, 1000);
					_timer.Elapsed += TimerElapsed;
				}
			}
		}

		/// <summary>
		/// The handler removes itself while it works, so later ticks do not run it again before it
		/// finishes. The finally re-adds it only if the timer still exists, so a StopTimer during a
		/// tick keeps it stopped. Each tick does just one of: active-offer expiry, validated-offer
		/// activation or delayed-offer check.
		/// </summary>
		private async void TimerElapsed()
		{
			try
			{
				try
				{
					lock (_syncLock)
					{
						if (_timer == null)
						{
							return;
						}

						_timer.Elapsed -= TimerElapsed;
					}

					await SwitchContext.To(_taskFactory, TaskCreationOptions.DenyChildAttach);

					if (ActiveOffer != null)
					{
						CheckActiveOfferTimer();
					}
					else if (ValidatedOffer != null)
					{
						TryActivateValidatedOffer();
					}
					else
					{
						await CheckDelayedOffersTimers().ConfigureAwait(false);
					}
				}
				catch (Exception ex)
				{
					_analytics.LogException(ex);
				}
			}
			finally
			{
				lock (_syncLock)
				{
					if (_timer != null)
					{
						_timer.Elapsed += TimerElapsed;
					}
				}
			}
		}

		private void CheckActiveOfferTimer()
		{
			if (Stopped)
			{
				return;
			}

			var activeOffer = ActiveOffer;
			if (activeOffer != null)
			{
				// Example: started 120 s ago with DurationInSeconds 120 finishes now; at 119 s it
				// keeps running.
				if ((DateTime.Now - activeOffer.StartTime).TotalSeconds >= activeOffer.PersonalOffer.DurationInSeconds)
				{
					FinishActiveOffer();
				}
			}
		}

		/// <summary>
		/// Activates ready delayed offers one by one until none is ready. An activation clears the
		/// delayed list, which ends the loop; an offer queued while suspended is already removed
		/// from the list, so the loop moves on.
		/// </summary>
		private async Task CheckDelayedOffersTimers()
		{
			while (true)
			{
				if (Stopped)
				{
					break;
				}

				var personalOffer = GetDelayedOfferToActivate();
				if (personalOffer != null)
				{
					await ActivateOffer(personalOffer).ConfigureAwait(false);
				}
				else
				{
					break;
				}
			}
		}

		/// <summary>
		/// Returns the first entry in insertion order whose delay has passed and removes it under
		/// the list lock. Example: delay 30, added 31 s ago, is returned.
		/// </summary>
		private PersonalOffer GetDelayedOfferToActivate()
		{
			PersonalOffer personalOffer = null;
			lock (_delayedOffers)
			{
				Solrivex.Features.PersonalOffers.Services.Offer toRemove = null;
				foreach (var offer in _delayedOffers)
				{
					if ((DateTime.Now - offer.StartTime).TotalSeconds >= offer.PersonalOffer.DelayInSeconds)
					{
						personalOffer = offer.PersonalOffer;
						toRemove = offer;
						break;
					}
				}

				if (toRemove != null)
				{
					_delayedOffers.Remove(toRemove);
				}
			}

			return personalOffer;
		}

		private void StopActiveOffer()
		{
			var activeOffer = ActiveOffer;
			ActiveOffer = null;
			if (activeOffer != null)
			{
				OnOfferFinished(activeOffer);
			}
		}

		/// <summary>
		/// Unlike StopActiveOffer, this also deletes the persisted key and restarts the trigger
		/// cooldown from now.
		/// </summary>
		private void FinishActiveOffer()
		{
			var activeOffer = ActiveOffer;
			ActiveOffer = null;
			if (activeOffer != null)
			{
				if (_activeOfferSection.KeyExists(activeOffer.PersonalOffer.Id.ToString()))
				{
					_activeOfferSection.DeleteKey(activeOffer.PersonalOffer.Id.ToString());
				}

				OnOfferFinished(activeOffer);

				// Replaces the cooldown set at activation, which began at activation plus
				// duration, so finishing early also starts the cooldown early.
				ActivateCooldown(activeOffer, DateTime.Now);
			}
		}

		/// <summary>
		/// Candidates come highest-balance first, then by id. Zero-delay offers are tried in that
		/// order until one activates; delayed offers met before then get a delay entry unless
		/// already queued or delayed.
		/// </summary>
		public async Task LogTrigger(Solrivex.Features.PersonalOffers.Services.TriggerType trigger)
		{
			if (ActiveOffer != null)
			{
				return;
			}

			if (IsCooldownActive(trigger))
			{
				return;
			}

			var personalOffers = GetPersonalOffers(trigger);
			if (personalOffers.Count == 0)
			{
				return;
			}

			foreach (var personalOffer in personalOffers)
			{
				if (personalOffer.DelayInSeconds == 0)
				{
					var activated = await ActivateOffer(personalOffer).ConfigureAwait(false);
					if (activated)
					{
						break;
					}
				}
				else if (!IsQueuedForActivation(personalOffer) && !IsAlreadyDelayed(personalOffer))
				{
					StartDelayTimer(personalOffer);
				}
			}
		}

		private bool IsAlreadyDelayed(PersonalOffer personalOffer)
		{
			lock (_delayedOffers)
			{
				// Compares by Id, so a fresh PersonalOffer object with the same id counts as
				// delayed.
				return _delayedOffers.Exists(offer => offer.PersonalOffer.Id == personalOffer.Id);
			}
		}

		/// <summary>
		/// Runs even while suspended and shows the offer in the environment's context; the cooldown
		/// checked is that of the trigger converted from the offer's TriggerType string.
		/// </summary>
		public async Task ActivateOfferById(string id, IExecutionEnvironment environment)
		{
			if (ActiveOffer != null)
			{
				return;
			}

			var personalOffer = GetPersonalOffer(id);
			if (personalOffer == null)
			{
				return;
			}

			if (IsCooldownActive(Solrivex.Features.PersonalOffers.Services.Offer.ToTriggerEnum(personalOffer.TriggerType)))
			{
				return;
			}

			await ActivateOffer(personalOffer, true, environment.Context).ConfigureAwait(false);
		}

		/// <summary>
		/// Only the first offer of the sorted list is considered; the others are ignored.
		/// </summary>
		public async Task ActivateOfferByTrigger(string subType, IExecutionEnvironment environment)
		{
			if (ActiveOffer != null)
			{
				return;
			}

			var personalOffers = GetPersonalOffers(subType); // for now should be one and less per POapp 
			if (personalOffers == null || personalOffers.Count <= 0)
			{
				return;
			}

			if (IsCooldownActive(Solrivex.Features.PersonalOffers.Services.Offer.ToTriggerEnum(personalOffers[0].TriggerType)))
			{
				return;
			}

			await ActivateOffer(personalOffers[0], true, environment.Context).ConfigureAwait(false);
		}

		/// <summary>
		/// This overload returns false without doing anything; the single-argument LogTrigger holds
		/// the trigger logic.
		/// </summary>
		public Task<bool> LogTrigger(Solrivex.Features.PersonalOffers.Services.TriggerType trigger, bool ignoreSuspendedState = false, IOperationContext context = null)
		{
			return Task.FromResult(false);
		}

		/// <summary>
		/// Ignores suspension and handles at most one pending offer per call.
		/// </summary>
		public Task<bool> CheckOffersForActivation(IOperationContext context = null)
		{
			return CheckActivationQueue(true, context);
		}

		/// <summary>
		/// Activates the parked offer without asking the server again, starting it now.
		/// ValidatedOffer is cleared only after the show operation has been awaited.
		/// </summary>
		private async Task<bool> TryActivateValidatedOffer(bool ignoreSuspendedState = false, IOperationContext context = null)
		{
			if (Stopped)
			{
				return false;
			}

			if (!ignoreSuspendedState && Suspended)
			{
				return false;
			}

			ActivateInternal(ValidatedOffer, DateTime.Now);
			await OnOfferReceived(ActiveOffer, context).ConfigureAwait(false);
			ValidatedOffer = null;
			return true;
		}

		/// <summary>
		/// Validates straight away only when suspension allows it and no other validation is
		/// running; otherwise the offer is stacked and false is returned.
		/// </summary>
		private async Task<bool> ActivateOffer(PersonalOffer personalOffer, bool ignoreSuspendedState = false, IOperationContext context = null)
		{
			// Prevent async issues
			if ((ignoreSuspendedState || !Suspended) && !_activating)
			{
				return await ValidateAndTryActivate(personalOffer, ignoreSuspendedState, context).ConfigureAwait(false);
			}
			else
			{
				QueueForActivation(personalOffer);
				return false;
			}
		}

		/// <summary>
		/// A null result returns false and refreshes nothing. On a passing validation, the server's
		/// ValidatedOffer replaces the argument. If suspension began during the await and is not
		/// ignored, the offer is parked in ValidatedOffer for a later tick or resume.
		/// </summary>
		private async Task<bool> ValidateAndTryActivate(PersonalOffer personalOffer, bool ignoreSuspendedState, IOperationContext context = null)
		{
			var activated = false;
			try
			{
				_activating = true;
				var result = await _paymentPageService.TrackPersonalOfferSafe(personalOffer).ConfigureAwait(false);
				if (result != null)
				{
					// ValidationPassed is compared with true, so a null value counts as failed.
					if (result.ValidationPassed == true)
					{
						personalOffer = result.ValidatedOffer;
						if (personalOffer == null)
						{
							Log.Error("Personal offer validation passed = true, but validated offer is null");
							return false;
						}

						if (Stopped)
						{
							return false;
						}

						if (ignoreSuspendedState || !Suspended)
						{
							ActivateInternal(personalOffer, DateTime.Now);
							await OnOfferReceived(ActiveOffer, context).ConfigureAwait(false);
							activated = true;
						}
						else
						{
							ValidatedOffer = personalOffer;
						}
					}

					// Any non-null result, passed or not, becomes the new stored response.
					if (!Stopped)
					{
						Refresh(result);
					}
				}
			}
			finally
			{
				// Reset in finally so an exception from the service does not leave every later
				// offer queued.
				_activating = false;
			}

			return activated;
		}

		private bool Stopped
		{
			get
			{
				lock (_syncLock)
				{
					return _timer == null;
				}
			}
		}

		/// <summary>
		/// An offer the server has validated that is still waiting to be shown; the timer and
		/// CheckActivationQueue activate it before anything in the queue.
		/// </summary>
		public PersonalOffer ValidatedOffer { get; set; }

		/// <summary>
		/// Clears the queue and delayed list so nothing replaces this offer. Example: activated at
		/// T with duration 600 and cooldown 3600, its trigger stays blocked until T+4200 unless
		/// FinishActiveOffer rewrites the cooldown.
		/// </summary>
		private void ActivateInternal(PersonalOffer personalOffer, DateTime activationTime)
		{
			ClearActivationQueue();
			ClearDelayedOffers();

			ActiveOffer = new Solrivex.Features.PersonalOffers.Services.Offer(personalOffer, activationTime);
			_activeOfferSection.Set(personalOffer.Id.ToString(), OfferToString(activationTime));
			ActivateCooldown(ActiveOffer, activationTime.AddSeconds(personalOffer.DurationInSeconds));
		}

		/// <summary>
		/// Uses the same format that ProcessActiveOffers parses.
		/// </summary>
		private static string OfferToString(DateTime activationTime)
		{
			return activationTime.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture);
		}

		private void ClearDelayedOffers()
		{
			lock (_delayedOffers)
			{
				_delayedOffers.Clear();
			}
		}

		private void ClearActivationQueue()
		{
			lock (_activationQueue)
			{
				_activationQueue.Clear();
			}
		}

		private void QueueForActivation(PersonalOffer personalOffer)
		{
			lock (_activationQueue)
			{
				_activationQueue.Push(personalOffer);
			}
		}

		private bool IsQueuedForActivation(PersonalOffer personalOffer)
		{
			lock (_activationQueue)
			{
				// Uses PersonalOffer's own equality, not the Id comparison that IsAlreadyDelayed
				// uses.
				return _activationQueue.Contains(personalOffer);
			}
		}

		private void StartDelayTimer(PersonalOffer personalOffer)
		{
			lock (_delayedOffers)
			{
				_delayedOffers.Add(new Solrivex.Features.PersonalOffers.Services.Offer(personalOffer, DateTime.Now));
			}
		}
		
		public void SuspendOfferCreation()
		{
			Suspended = true;
		}

		/// <summary>
		/// The returned task is not awaited, so this returns before any queued activation finishes.
		/// </summary>
		public void ResumeOfferCreation()
		{
			Suspended = false;
			CheckActivationQueue(false);
		}

		/// <summary>
		/// Order: nothing while an offer is active, then a parked validated offer, then a single
		/// offer popped from the stack.
		/// </summary>
		private async Task<bool> CheckActivationQueue(bool ignoreSuspendedState, IOperationContext context = null)
		{
			if (ActiveOffer != null)
			{
				return false;
			}

			if (ValidatedOffer != null)
			{
				return await TryActivateValidatedOffer(ignoreSuspendedState, context).ConfigureAwait(false);
			}

			var offerToActivate = GetOfferToActivate();
			if (offerToActivate != null)
			{
				return await ActivateOffer(offerToActivate, ignoreSuspendedState, context).ConfigureAwait(false);
			}

			return false;
		}

		private PersonalOffer GetOfferToActivate()
		{
			lock (_activationQueue)
			{
				if (_activationQueue.Count > 0)
				{
					return _activationQueue.Pop();
				}
			}

			return null;
		}

		private bool IsCooldownActive(Solrivex.Features.PersonalOffers.Services.TriggerType trigger)
		{
			if (!_cooldownStarts.ContainsKey(trigger))
			{
				return false;
			}

			var cooldown = _cooldownStarts[trigger];
			// The boundary is inclusive: duration 60 is still active at 60 s and over at 61 s. A
			// start in the future, as set by ActivateInternal, gives negative elapsed time and
			// counts as active.
			return (DateTime.Now - cooldown.Start).TotalSeconds <= cooldown.Duration;
		}

		/// <summary>
		/// The argument is not used; whichever offer is active is finished.
		/// </summary>
		public void AcceptOffer(Solrivex.Features.PersonalOffers.Services.Offer offer)
		{
			FinishActiveOffer();
		}

		/// <summary>
		/// Keyed by the offer's trigger, so each trigger type has at most one cooldown and a newer
		/// one overwrites it.
		/// </summary>
		private void ActivateCooldown(Solrivex.Features.PersonalOffers.Services.Offer offer, DateTime dateStart)
		{
			var cooldown = new Cooldown(dateStart, offer.PersonalOffer.CooldownInSeconds);
			_cooldownStarts[offer.Trigger] = cooldown;
			_cooldownSection.Set(offer.Trigger.ToString(), cooldown.ToString());
		}

		/// <summary>
		/// With no context, the show operation starts as a child of the game's root context; in
		/// both cases it is awaited before this returns.
		/// </summary>
		private async Task OnOfferReceived(Solrivex.Features.PersonalOffers.Services.Offer offer, IOperationContext context = null)
		{
			if (OfferReceived != null)
			{
				OfferReceived(offer);
			}

			TrackEventUtil.POInitiator = POInitiator.Offer;

			if (context == null)
			{
				await _game.RootContext.StartChildOperation<LoadAndShowPersonalOfferOperation>(offer).ConfigureAwait(false);
			}
			else
			{
				await context.StartOperation<LoadAndShowPersonalOfferOperation>(offer).ConfigureAwait(false);
			}
			
		}

		private void OnOfferFinished(Solrivex.Features.PersonalOffers.Services.Offer offer)
		{
			if (OfferFinished != null)
			{
				OfferFinished(offer);
			}
		}

		private List<PersonalOffer> GetPersonalOffers()
		{
			lock (_syncLock)
			{
				// Returns the response's own list, not a copy; a missing response or list gives a
				// new empty list.
				return _personalOffersResponse == null || _personalOffersResponse.PersonalOffers == null ? new List<PersonalOffer>() : _personalOffersResponse.PersonalOffers;
			}
		}

		private List<PersonalOffer> GetPersonalOffers(string trigger)
		{
			// Example: ids 5 (coins), 3 (highest_balance_coins) and 2 (coins) sort as 3, 2, 5.
			return GetPersonalOffers().Where(offer => offer.TriggerType == trigger).OrderBy(offer => offer.PaymentOption.Type == PoTypeHighestBalance ? 0 : 1).ThenBy(offer => offer.Id).ToList();
		}

		private List<PersonalOffer> GetPersonalOffers(Solrivex.Features.PersonalOffers.Services.TriggerType type)
		{
			return GetPersonalOffers(Solrivex.Features.PersonalOffers.Services.Offer.ToServerTrigger(type));
		}

		private PersonalOffer GetPersonalOffer(string id)
		{
			return GetPersonalOffers().FirstOrDefault(offer => offer.Id.ToString() == id);
		}

		/// <summary>
		/// Duration is in seconds, measured from Start; ToString produces the text InitCooldown's
		/// regex reads back.
		/// </summary>
		private struct Cooldown
		{
			public readonly DateTime Start;
			public readonly int Duration;

			public Cooldown(DateTime start, int duration)
			{
				Start = start;
				Duration = duration;
			}

			public override string ToString()
			{
				return string.Format(CultureInfo.InvariantCulture, "({0};{1:yyyyMMdd-HHmmss})", Duration, Start);
			}
		}

		/// <summary>
		/// Only stops the timer; stored sections, cooldowns and event handlers are left as they
		/// are.
		/// </summary>
		public void Dispose()
		{
			StopTimer();
		}

		private void StopTimer()
		{
			lock (_syncLock)
			{
				if (_timer != null)
				{
					_timer.Elapsed -= TimerElapsed;
					// Clearing the field makes Stopped true and keeps TimerElapsed's finally from
					// re-adding the handler.
					_timer = null;
				}
			}
		}
	}
}
