/*
 * Keeps the client's copy of the puzzle headline state and exposes values derived from it
 * (remaining time, chip total, current map, tooltip flags) to the UI. Refresh and StartNextCycle
 * replace State as a whole. CollectDailyChips and chips reported in spin results through the
 * nested slot listener change it in place. Writers take _syncLock and raise InfoUpdated or
 * ChipReceived after releasing it. A 30-second timer retries loading while no state is held, a
 * restored connection triggers a reload, and Dispose undoes the hookups made by the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Puzzle;
using Solrivex.Network.Api.Puzzle.Dto;
using Solrivex.Network.Api.Slots;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;

namespace Solrivex.FeaturePlugins.PuzzleHl.Services
{
  public class PuzzleHlService : IPuzzleHlService, IDisposable
  {
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlService");

    readonly IClientProperties _clientProperties;
    readonly IDownloadableResourceManager _downloadableResourceManager;
    readonly PuzzleApiService _apiService;
    readonly ISessionHolder _sessionHolder;
    readonly ISlotApiWatcher _slotApiWatcher;
    readonly PuzzleHlSlotListener _slotListener;
    readonly IConnectionTypeProvider _connectionTypeProvider;
    readonly IStoredProperties _storedProperties;
    readonly IFeaturePatchManager _featurePatchManager;
    readonly AppPauseResumeAwareTimer _timer;
    readonly IAuthorizationHolder _authorizationHolder;

    /// <summary>
    /// Set when the connection type becomes Unknown and cleared on the next known type, which then
    /// triggers a reload.
    /// </summary>
    bool _connectionBroken;

    /// <summary>
    /// Headline name the server uses for this feature; spin results and a State carrying any other
    /// name are ignored.
    /// </summary>
    string ServerFeatureName => "PUZZLE_HEADLINE";
    /// <summary>
    /// Requires the feature flag, a bundle that is ready or marked for download, and no pending
    /// resource patch.
    /// </summary>
    public bool Enabled => FeatureEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded) && ResourcePatchReady;

    public PuzzleStateDTO State { get; private set; }
    /// <summary>
    /// Local time when State was last replaced; State.TimeToEnd is counted from this moment.
    /// </summary>
    DateTime _updateTime = DateTime.MinValue;

    /// <summary>
    /// Guards the replacement of State and _updateTime and the in-place edits of its chip fields.
    /// </summary>
    readonly object _syncLock = new object();
    public PuzzleMapDTO CurrentMap
    {
      get
      {
        // Returns null when disabled, without maps, without an index, or when the index is past
        // the end, e.g. index 2 with two maps.
        if (!Enabled || State?.Maps == null || !State.MapIndex.HasValue || State.Maps.Count <= State.MapIndex)
          return null;

        return State.Maps[State.MapIndex.GetValueOrDefault()];
      }
    }

    public bool FeatureEnabled => _clientProperties.Get("features.puzzleHl.enabled", false);

    public bool ResourceBundleShouldBeDownloaded => _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("PuzzleHl"), false);

    public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("PuzzleHl");

    bool ResourcePatchReady => !_featurePatchManager.HasPatch("PuzzleHl") || _featurePatchManager.IsPatchReady("PuzzleHl");

    public TimeSpan TimeToEnd
    {
      // Adds the server milliseconds to the receive time and subtracts now: 60000 ms received 15 s
      // ago gives 45 s. The result goes negative after the end, and a missing or non-positive
      // value gives zero.
      get => State == null || !(State.TimeToEnd > 0) ? TimeSpan.Zero : _updateTime.AddMilliseconds(State.TimeToEnd.GetValueOrDefault()) - DateTime.Now;
    }

    public int ChipCount
    {
      get
      {
        if (!Enabled)
          return 0;

        if (State?.Chips == null)
          return 0;

        // Total across all chip types, e.g. counts of 3 and 2 give 5.
        return State.Chips.Values.Sum();
      }
    }

    public double Qb => State?.TotalQualifyBet ?? 0;

    /// <summary>
    /// Both events start with an empty handler, so they can be raised without a null check.
    /// </summary>
    public event Action InfoUpdated = () => { };
    public event Action<int> ChipReceived = a => { };

    public bool NeedToShowMultiplierTooltip { get; private set; }
    public bool NeedToShowOnePieceLeftTooltip { get; private set; }

    public PuzzleHlService(
      IClientProperties clientProperties,
      IDownloadableResourceManager downloadableResourceManager,
      PuzzleApiService apiService,
      ISessionHolder sessionHolder,
      ISlotApiWatcher slotApiWatcher,
      IConnectionTypeProvider connectionTypeProvider,
      IStoredProperties storedProperties,
      IFeaturePatchManager featurePatchManager,
      AppPauseResumeAwareTimer timer,
      IAuthorizationHolder authorizationHolder)
    {
      _clientProperties = clientProperties;
      _downloadableResourceManager = downloadableResourceManager;
      _apiService = apiService;
      _sessionHolder = sessionHolder;
      _slotApiWatcher = slotApiWatcher;

      _slotListener = new PuzzleHlSlotListener(this);
      _slotApiWatcher.RegisterListener(_slotListener);
      _connectionTypeProvider = connectionTypeProvider;
      _storedProperties = storedProperties;
      _featurePatchManager = featurePatchManager;

      _timer = timer;
      _authorizationHolder = authorizationHolder;
      // First and repeat intervals are 30 s. The handler acts only while no state is loaded, so it
      // retries a failed or skipped load.
      _timer.Setup(30 * 1000, 30 * 1000, OnRefreshTimerElapsed, true);
      _connectionTypeProvider.ConnectionTypeChange += OnConnectionTypeChange;
    }

    async Task OnRefreshTimerElapsed()
    {
      if (Enabled && State == null)
      {
        await Refresh().ConfigureAwait(false);
      }
    }

    void OnConnectionTypeChange(ConnectionType connection)
    {
      if (connection == ConnectionType.Unknown)
      {
        _connectionBroken = true;
        return;
      }

      if (_connectionBroken) // restore previously broken connection
      {
        // The reload runs on the thread pool and is not awaited, so this handler returns at once.
        Task.Run(Refresh).ConfigureAwait(false);
      }

      _connectionBroken = false;
    }

    public bool IsTutorialNeeded(string stepName = null)
    {
      // This client property switch, on by default, turns off every tutorial step.
      if (!_clientProperties.Get("puzzleHl.tutorialEnabled", true))
      {
        return false;
      }

      if (!string.IsNullOrEmpty(stepName))
      {
        var propertyName = GetTutorialPropertyName(stepName);
        // A step counts as done once any value is stored under its key for the current cycle date.
        return _storedProperties.GetClientProperty<string>(propertyName) == null;
      }

      // Check all
      var list = new List<string>{"welcomePopup", "collectChipsPopup", "BalancePanel", "useChips", "grandPrize" };
      // Without a step name, a tutorial is needed if any of the five listed steps is unfinished.
      foreach (var step in list)
      {
        var property = this.GetTutorialPropertyName(step);
        var tutorialNeeded = _storedProperties.GetClientProperty<string>(property) == null;
        if (tutorialNeeded)
        {
          return true;
        }
      }
      return false;
    }
    
    public async Task SetTutorialCompleted(string stepName)
    {
      string storedPropertyName = GetTutorialPropertyName(stepName);
      await _storedProperties.SaveProperty(storedPropertyName, "true", BelongsTo.User).ConfigureAwait(false);
    }

    string GetTutorialPropertyName(string stepName)
    {
      // The key ends with the UTC date on which the current cycle ends, so a new end date gives
      // new keys and finished steps show again. With no state, TimeToEnd is zero and today's date
      // is used.
      return $"puzzleHl.tutorialShown.{stepName}.{DateTime.UtcNow.Add(TimeToEnd).Date:u}";
    }

    #region Api Requests
    public async Task Refresh()
    {
      // Without the feature or an authorization key the state is dropped, and InfoUpdated fires
      // only if there was a state to drop.
      if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
      {
        if (State != null)
        {
          State = null;
          InfoUpdated();
        }
        return;
      }

      try
      {
        var response = await _apiService.GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);

        // State and _updateTime are set together under the same lock that ProcessNewChips holds.
        lock (_syncLock)
        {
          State = response;
          _updateTime = DateTime.Now;
        }
        // Raised outside the lock, so handlers can read the service without holding it.
        InfoUpdated();
      }
      catch (NoInternetException)
      {
        //do nothing
      }
      catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
      {
        // Only these error types are logged. A lost connection silently keeps the previous state,
        // and any other exception reaches the caller.
        Log.Error("Error on refresh Puzzle State", e);
      }
    }

    public async Task<string> CollectDailyChips()
    {
      // Returned to the caller: the chip type that was on offer, or null if the call failed,
      // returned nothing, or there was no state.
      string chipType = null;

      try
      {
        var result = await _apiService.CollectDailyBonus(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);

        if (result != null)
        {
          lock (_syncLock)
          {
            if (State != null)
            {
              chipType = State.DailyFreeChipType;

              // Clearing the offer drops the inbox count to zero and stops the gift view from
              // being created; the chip totals are taken from the server result.
              State.DailyFreeChipType = null;
              State.DailyFreeChips = null;
              State.Chips = result.Chips;
            }
          }
          InfoUpdated();
        }
      }
      catch (NoInternetException)
      {
        //do nothing
      }
      catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
      {
        Log.Error("Error on collect Puzzle daily chips", e);
      }

      return chipType;
    }

    public async Task<PuzzleProgressResultDTO> Progress(int puzzleId)
    {
      try
      {
        return await _apiService.Progress(new PuzzleProgressRequest{ PuzzleId = puzzleId, Session = _sessionHolder.SessionToken}).ConfigureAwait(false);
      }
      catch (Exception e) when (e is ServerException exception)
      {
        // Server errors with these messages become typed exceptions, and any other is rethrown
        // with its original stack.
        switch (exception.Error.Message)
        {
          case "puzzle_already_opened": throw new PuzzleAlreadyOpenedException(exception);
          case "puzzle_id_invalid": throw new PuzzleIdNotValidException(exception);
          default: throw;
        }
      }
    }

    public async Task StartNextCycle()
    {
      // Unlike Refresh, this method does not check for an authorization key.
      if (!Enabled)
      {
        if(State != null)
        {
          State = null;
          InfoUpdated();
        }

        return;
      }

      try
      {
        var response = await _apiService.StartNextCycle(new BaseRequest { Session = _sessionHolder.SessionToken}).ConfigureAwait(false);

        lock (_syncLock)
        {
          State = response;
          _updateTime = DateTime.Now;
        }

        // The new cycle brings a new map and progress, so both tooltip flags are recomputed before
        // listeners hear of the change.
        InitMultiplierTooltip(false);
        InitOnePieceLeftTooltip(false);

        InfoUpdated();
      }
      catch (NoInternetException)
      {
        //do nothing
      }
      catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
      {
        Log.Error("Error on start next Puzzle cycle", e);
      }
    }

    #endregion

    public bool ProcessNewChips(string chipType, int amount)
    {
      lock (_syncLock)
      {
        // Rejects chips when there is no state, after the cycle has ended, for a non-positive
        // amount, or when the state belongs to another headline.
        if (State == null || TimeToEnd.TotalSeconds <= 0 || amount <= 0 || State.HeadlineName != ServerFeatureName)
          return false;

        // Creates the chip dictionary on first use.
        State.Chips = State.Chips ?? new Dictionary<string, int>();

        // Adds to an existing count or starts a new one, e.g. 4 held plus 3 received gives 7.
        if (State.Chips.ContainsKey(chipType))
        {
          State.Chips[chipType] += amount;
        }
        else
        {
          State.Chips[chipType] = amount;
        }
      }

      // Raised after the lock is released, and only when the chips were accepted.
      ChipReceived(amount);

      return true;
    }

    public void InitMultiplierTooltip(bool reset)
    {
      // A reset, or having no state, just clears the flag.
      if (State == null || reset)
      {
        NeedToShowMultiplierTooltip = false;
        return;
      }

      var steps = new List<int>();
      // Collects the indexes of map steps whose rewards carry a multiplier option.
      for (int i = 0; i < CurrentMap.Steps.Count; i++)
      {
        var step = CurrentMap.Steps[i];
        if (step.Rewards.Any(p => p.RewardOptions != null && p.RewardOptions.ContainsKey("multiplier")))
          steps.Add(i);
      }

      NeedToShowMultiplierTooltip = steps.Any(s =>
      {
        // True only when s + 1 minus progress equals 1, i.e. for the step whose index equals
        // progress. A multiplier at index 3 with progress 3 gives 1 and shows; with progress 2 it
        // gives 2 and does not.
        var remainedSteps = (s + 1) - State.MapProgress.GetValueOrDefault();
        return remainedSteps > 0 && remainedSteps <= 1;
      });
    }

    public void InitOnePieceLeftTooltip(bool reset)
    {
      // Set when progress has reached the last step index: with 5 steps, a progress of 4 or more
      // shows it.
      NeedToShowOnePieceLeftTooltip =
        reset == false &&
        State?.MapProgress != null &&
        State.MapProgress >= CurrentMap.Steps.Count - 1;
    }

    public int NextStepMultiplier
    {
      get
      {
        // Progress counts finished steps, so it is also the index of the next step; a missing
        // progress reads as 0.
        var step = (int)State.MapProgress.GetValueOrDefault();
        var nextStep = CurrentMap.Steps[step];
        var nextReward = nextStep.Rewards.FirstOrDefault(p => p.RewardOptions != null && p.RewardOptions.ContainsKey("multiplier"));
        if (nextReward != null)
        {
          // The option value is cast to int, which truncates, so 2.5 becomes 2. A missing or
          // unconvertible multiplier gives 1.
          if (DoubleConverter.TryConvert(nextReward.RewardOptions["multiplier"], out var multiplier))
          {
            return (int)multiplier;
          }
        }
        return 1;
      }
    }

    #region Dispose
    public void Dispose()
    {
      // Undoes the constructor's timer, slot listener and connection event hookups.
      _timer.Stop();
      _slotApiWatcher.UnregisterListener(_slotListener);
      _connectionTypeProvider.ConnectionTypeChange -= OnConnectionTypeChange;
    }

    /// <summary>
    /// Feeds chip awards and capsule-mode results from regular, tutorial and modular spins into the
    /// service.
    /// </summary>
    class PuzzleHlSlotListener : SlotsApiListenerBase
    {
      readonly PuzzleHlService _puzzleHlService;

      public PuzzleHlSlotListener(PuzzleHlService puzzleHlService)
      {
        _puzzleHlService = puzzleHlService;
      }

      public override bool NeedToWait<TGame>(SpinResultResponse<TGame> result)
      {
        // Asks for the spin result to be waited on when it carries a chip award for this headline.
        return result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _puzzleHlService.ServerFeatureName;
      }

      public override Task OnSpin<TGame>(SpinRequest request, SpinResultResponse<TGame> result)
      {
        // Chips for this headline are added locally. A missing amount becomes 0, which
        // ProcessNewChips rejects.
        if (result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _puzzleHlService.ServerFeatureName)
        {
          _puzzleHlService.ProcessNewChips(result.CashInVegasInfo.ChipType, result.CashInVegasInfo.Amount.GetValueOrDefault());
        }

        if (result.CapsuleModeInfo != null)
        {
          // A capsule-mode result triggers a full state reload, which is not awaited here.
          _puzzleHlService.Refresh();
        }

        // Completes at once instead of deferring to the base, unlike the tutorial and modular
        // handlers.
        return Task.FromResult(true);
      }

      public override Task OnTutorialSpin<TGame>(SpinRequest request, SpinResultResponse<TGame> result)
      {
        if (result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _puzzleHlService.ServerFeatureName)
        {
          _puzzleHlService.ProcessNewChips(result.CashInVegasInfo.ChipType, result.CashInVegasInfo.Amount.GetValueOrDefault());
        }

        if (result.CapsuleModeInfo != null)
        {
          _puzzleHlService.Refresh();
        }

        return base.OnTutorialSpin(request, result);
      }

      public override Task OnModularSpin<TGame>(SpinRequest request, ModularSpinResultResponse<TGame> result)
      {
        if (result.CashInVegasInfo != null && result.CashInVegasInfo.ChipType != null && result.CashInVegasInfo.HeadlineName == _puzzleHlService.ServerFeatureName)
        {
          _puzzleHlService.ProcessNewChips(result.CashInVegasInfo.ChipType, result.CashInVegasInfo.Amount.GetValueOrDefault());
        }

        if (result.CapsuleModeInfo != null)
        {
          _puzzleHlService.Refresh();
        }

        return base.OnModularSpin(request, result);
      }
    }

    #endregion
  }

  /// <summary>
  /// Raised by PuzzleHlService.Progress when the server reports the puzzle id as invalid.
  /// </summary>
  class PuzzleIdNotValidException : BaseApiException
  {
    public PuzzleIdNotValidException(ServerException e) : base(e)
    {
    }

    public PuzzleIdNotValidException(string message) : base(message: message)
    {
    }
  }
}
