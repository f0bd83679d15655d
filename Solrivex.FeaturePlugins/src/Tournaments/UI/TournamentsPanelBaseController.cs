/*
 * Base controller that turns the tournaments manager's state into states of the tournament side
 * panel. Initialization hooks the panel click and the manager's EndFeature event to UpdateView,
 * then runs UpdateView once. UpdateView decides whether the panel is hidden; otherwise it sets the
 * uncollected-gift count, the active or regular panel, the place cups, the progress bar and the
 * gift look. Each frame, the view's OnUpdate refreshes the timer text and timer style and switches
 * between the main and gifts sides. The two sides keep their schedule in the manager's
 * MainSideShownLastTime. OnStop removes the per-frame handler.
 */
using System;
using Pulse;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Tournament.Dto;
using MetroLog;


namespace Solrivex.FeaturePlugins.Tournaments.UI {

  public abstract class TournamentsPanelBaseController<TOperation, TView> : OperationControllerBase<TOperation, TView>
    where TOperation : IOperation
    where TView : TournamentsPanelBaseView {

    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsPanelBaseController<TOperation, TView>>();


    private readonly ITournamentsClientEvents _clientEvents;
    private readonly IFlowCoordinator _flowCoordinator;
    private readonly ITournamentsManager _featureManager;
    private readonly IAppState _appState;
    private readonly IBalanceIndicatorPresenter _balanceIndicatorPresenter;

    public bool IsMinimized { get; set; }
    /// <summary>
    /// Place-cup state prefixes in place order. SetupPlace appends "static" or "empty" to each, and
    /// it treats the final entry as the cup for places the list does not cover.
    /// </summary>
    protected readonly List<string> _prefixPlaceStates = new List<string>{
      "cup_1_",
      "cup_2_",
      "cup_3_",
      "cup_another_"
    };


    protected TournamentsPanelBaseController(TView view, TOperation operation, ITournamentsClientEvents clientEvents, IFlowCoordinator flowCoordinator, ITournamentsManager featureManager, IAppState appState, IBalanceIndicatorPresenter balanceIndicatorPresenter)
      : base(view, operation) {
      _clientEvents = clientEvents;
      _flowCoordinator = flowCoordinator;
      _featureManager = featureManager;
      _appState = appState;
      _balanceIndicatorPresenter = balanceIndicatorPresenter;
    }


    protected override async Task OnInitializeAsync() {
      await base.OnInitializeAsync().ConfigureAwait(false);

      SetupEventHandler(
        act => View.panelBtnClicked += act,
        act => View.panelBtnClicked -= act,
        Clicked
      );

      SetupEventHandler(
        act => _featureManager.EndFeature += act,
        act => _featureManager.EndFeature -= act,
        UpdateView
      );

      View.OnUpdate += OnUpdate;
      await UpdateView();
    }


    protected override void OnStop() {
      base.OnStop();

      View.OnUpdate -= OnUpdate;
    }


    /// <summary>
    /// Runs every frame from the view's update. It refreshes the timer text, which also picks the
    /// panel side, and the timer style. It starts the hide check without awaiting it.
    /// </summary>
    protected virtual void OnUpdate() {
      FillTimer(_featureManager.TimeToEnd);
      ChangeLastHourTimerState();
      TaskEx.FireAndForget(TryToHideIndicator(), Log);
    }


    /// <summary>
    /// Hides only when TimeToEnd is negative. At exactly zero this per-frame check leaves the panel
    /// as it is, while UpdateView already treats zero seconds as hidden.
    /// </summary>
    private async Task TryToHideIndicator() {
      if (_featureManager.TimeToEnd.TotalMilliseconds >= 0)
        return;

      HandleHiddenEven(true);
    }


    private void ChangeLastHourTimerState() {
      TimeSpan remainingTime = _featureManager.TimeToEnd;
      // More than one hour left keeps the default timer, and one hour or less gives the last-day
      // style; for example, 59 minutes sends "last_day_timer". The event is sent every frame.
      View.TimerStates.SendEventIfNeeded(remainingTime.TotalHours > 1 ? "default_timer" : "last_day_timer");
    }


    private void FillTimer(TimeSpan remainingTime) {
      TryToShowIndicatorSide();
      View.TimerText.Text = TimeUtils.FormatFeatureTimer(remainingTime, "");
    }


    /// <summary>
    /// With no collectable round, the main side is shown and its timestamp is reset to now.
    /// Otherwise the sides alternate through MainSideShownLastTime. Once it plus MainSideDuration
    /// has passed, the primary side is shown and the timestamp moves PrimarySideDuration into the
    /// future. The main side returns only after that time passes. Example: with 5000 and 3000 ms,
    /// gifts show for 3 s, then main for 5 s.
    /// </summary>
    private void TryToShowIndicatorSide() {
      TournamentPersonalStateDto personal = _featureManager.State?.Personal;

      if (personal == null)
        return;

      var cups = personal.BalanceCups ?? 0;
      // A round is collectable when it is not rewarded and its cumulative goal is at most the
      // balance. A missing SumGoal counts as 0.
      var hasNotCollected = personal.PersonalRounds.Any(p => p.Rewarded != true && !((p.SumGoal ?? 0) > cups));
      if (!hasNotCollected) {
        _featureManager.MainSideShownLastTime = DateTime.Now;
        TryToShowMainSide();
        return;
      }

      int periodDuration = _featureManager.MainSideDuration;
      if (_featureManager.MainSideShownLastTime.AddMilliseconds(periodDuration) < DateTime.Now) {
        TryToShowPrimarySide();
        return;
      }

      if (_featureManager.MainSideShownLastTime < DateTime.Now)
        TryToShowMainSide();
    }


    /// <summary>
    /// Sets the timer area to its button form and schedules the main side to return after
    /// PrimarySideDuration. The panel animates to the gifts side only from one of the three active
    /// states, through ContextMarshaller on View.Game.
    /// </summary>
    public void TryToShowPrimarySide() {
      SetupTimerButton(_featureManager.State, true, false);

      int periodDuration = _featureManager.PrimarySideDuration;
      _featureManager.MainSideShownLastTime = DateTime.Now.AddMilliseconds(periodDuration);
      
      if (!View.PanelStates.StateIn("panel_active", "panel_activate_anim", "panel_gifts_to_active"))
        return;

      ContextMarshaller.Marshal(View.Game, () => {
        View.PanelStates.SendEventIfNeeded("panel_active_to_gifts");
      });
    }


    /// <summary>
    /// Sets the timer area back to its timer form. The panel animates back to active only when it
    /// is on, or moving to, the gifts side.
    /// </summary>
    public void TryToShowMainSide() {
      SetupTimerButton(_featureManager.State, false, false);

      if (!View.PanelStates.StateIn("panel_gifts", "panel_active_to_gifts"))
        return;

      ContextMarshaller.Marshal(View.Game, () => {
        View.PanelStates.SendEventIfNeeded("panel_gifts_to_active");
      });
    }


    /// <summary>
    /// Reports the click, runs the tournaments popup flow and waits for it to finish, then
    /// refreshes the panel from the manager's state.
    /// </summary>
    protected virtual async Task Clicked() {
      _clientEvents.IndicatorEvent(TournamentsPanelEventValue.Clicked);
      await _flowCoordinator.ExecuteFlow(new FlowDescription("tournaments.popup", new FlowActionDescription("tournaments.popup")));
      await UpdateView();
    }


    protected async Task UpdateView() {
      var state = _featureManager.State;

      // Hidden when the feature is disabled, there is no state, no time is left (zero or fewer
      // seconds), or the active machine is in the all-features-disabled group. When there is no
      // active machine, that last test does not apply.
      var isHidden = !_featureManager.Enabled || state == null ||
                     _featureManager.TimeToEnd.TotalSeconds <= 0 ||
                     (_appState.ActiveMachine != null && SlotGroups.SlotWithAllFeaturesDisabled.Contains(_appState.ActiveMachine.Id));

      HandleHiddenEven(isHidden);
      if (isHidden)
        return;

      var cups = state.Personal?.BalanceCups ?? 0;
      // Counts reached but unrewarded rounds. A null SumGoal makes the lifted comparison false, so
      // such a round is not counted here.
      var uncollectedGiftsCount = state.Personal?.PersonalRounds.Count(p => p.SumGoal <= cups && p.Rewarded != true) ?? 0;

      SetupUncollectedGiftsIndicator(uncollectedGiftsCount);
      SetupCurrentPanelState(state);
      SetupIndicatorProgress(cups, state.Personal?.PersonalRounds);
      SetupGiftState(cups, state.Personal?.PersonalRounds);
    }


    private void HandleHiddenEven(bool isHidden) {
      if (isHidden) {
        HideIndicator();
      } else {
        ShowIndicator();
      }
    }


    /// <summary>
    /// Needs at least two rounds. The last-gift look is used once the balance reaches the last
    /// round's cumulative goal; for example, a SumGoal of 500 with 520 cups gives the last-gift
    /// state.
    /// </summary>
    protected void SetupGiftState(long balanceCups, List<TournamentPersonalRoundDto> personalRounds) {
      if (personalRounds == null || personalRounds.Count <= 1)
        return;

      var lastGiftModel = personalRounds.LastOrDefault();
      var isLastGift = (lastGiftModel.SumGoal ?? 0) <= balanceCups;
      if (isLastGift) {
        View.giftsStates_gift_last();
      } else {
        View.giftsStates_gift_regular();
      }
    }
    
    
    /// <summary>
    /// A joined player without a place is logged and the panel is left unchanged. The prize for the
    /// place falls back to LooserPrize when no tournament prize matches it.
    /// </summary>
    private void SetupCurrentPanelState(TournamentDto state) {
      var tournament = state?.Tournament;
      if (tournament == null || state.Personal == null)
        return;

      var minCupsToJoin = tournament.MinCupsToJoin ?? 0;
      var cups = state.Personal.BalanceCups ?? 0;
      // Joining needs at least MinCupsToJoin cups, matching SetupTimerButton.
      var isJoin = cups >= minCupsToJoin;
      if (isJoin) {
        if (state.Place == null) {
          Log.Error("Player place is not set");
          return;
        }

        View.panelStates_panel_active();

        var place = state.Place ?? 0;
        var prize = tournament.TournamentPrizes.FirstOrDefault(p => p.Place == place) ?? tournament.LooserPrize;
        var hasPrize = _featureManager.HasPrize(prize);
        SetupPlace(place, hasPrize);
      } else {
        View.panelStates_panel_regular();
      }
    }


    /// <summary>
    /// The button form is chosen only when isShow is set, a round is collectable and the player has
    /// joined; otherwise the timer form is chosen. isStatic selects the direct state over the
    /// transition. Each event is sent only from the opposite state or its transition.
    /// </summary>
    private void SetupTimerButton(TournamentDto state, bool isShow, bool isStatic) {
     
      if (state?.Personal == null)
        return;

       var cups = state.Personal.BalanceCups ?? 0;
      var isAvailableToCollected = state.Personal.PersonalRounds.Any(p => p.Rewarded != true && !((p.SumGoal ?? 0) > cups));
      var isJoin = cups >= (state.Tournament?.MinCupsToJoin ?? 0);

      if (isShow && isAvailableToCollected && isJoin) {

        var eventState = isStatic ? "panel_btn" : "panel_timer_to_btn";
        if (View.TimerPanelStates.StateIn("panel_timer", "panel_btn_to_timer")) {
          View.TimerPanelStates.SendEventIfNeeded(eventState);
        }

      } else {

        var eventState = isStatic ? "panel_timer" : "panel_btn_to_timer";
        if (View.TimerPanelStates.StateIn("panel_btn", "panel_timer_to_btn")) {
          View.TimerPanelStates.SendEventIfNeeded(eventState);
        }
      }
    }
    
    
    /// <summary>
    /// Uses the first round whose cumulative SumGoal is at least the balance. Example: Goal 100,
    /// SumGoal 300 and 250 cups give a previous total of 200, 50 local cups and progress 0.5. An
    /// exactly reached round gives 1, which is reset to 0. Past the last round, progress is 1.
    /// </summary>
    protected void SetupIndicatorProgress(long cups, List<TournamentPersonalRoundDto> personalRounds) {
      if (personalRounds == null) {
        return;
      }
      
      var curPersonalRound = personalRounds.FirstOrDefault(p => (p.SumGoal ?? 0) >= cups);
      
      float progress;
      if (curPersonalRound != null) {
        var curGoal = curPersonalRound.Goal ?? 0;
        var sumGoal = curPersonalRound.SumGoal ?? 0;
        var prevGoal = sumGoal - curGoal;
        var localCups = cups - prevGoal;
        
        progress = (1f * localCups) / curGoal;
        
        if(Math.Abs(progress - 1f) < 0.0001)
        {
          progress = 0;
        }
      }
      else {
        progress = 1; // последний приз
      }
      
      View.IndicatorProgress.Numeric.Value = progress;
    }


    /// <summary>
    /// Cup i (1-based) is static when i equals the place and the place has a prize. The last cup is
    /// also static when the place has no prize or is not below the list size. Example: place 2 with
    /// a prize lights cup 2 only; place 7 with a prize, or place 2 without one, lights only the
    /// last cup.
    /// </summary>
    protected void SetupPlace(int place, bool hasPrizesForCurrentPlace) {
      View.UserPlaceText.Text = place.ToString();
      for (var i = 0; i < _prefixPlaceStates.Count; i++) {
        var lite = !((_prefixPlaceStates.Count > place && hasPrizesForCurrentPlace) || i + 1 != _prefixPlaceStates.Count) || i + 1 == place && hasPrizesForCurrentPlace ? "static" : "empty";
        var state = _prefixPlaceStates[i] + lite;
        View.CupsAnimStates.SendEventIfNeeded(state);
      }
    }


    /// <summary>
    /// Shows the count in short coin format and passes it to the balance indicator presenter for
    /// the badge state.
    /// </summary>
    private void SetupUncollectedGiftsIndicator(int uncollectedGiftsCount) {
      View.Value.Text = NumberFormatter.FormatCoinsShort2RoundDown(uncollectedGiftsCount);
      _balanceIndicatorPresenter.ChangeBalanceIndicatorState(View.Indicator, uncollectedGiftsCount, false);
    }

    
    public bool IsHidden { get; set; }


    public void HideIndicator() {
      if (View.CollapsePanelStates.StateIn("hide"))
        return;

      View.collapsePanelStates_hide();
    }


    /// <summary>
    /// Acts only from the hidden state, expanding to the minimized or maximized form that
    /// IsMinimized selects.
    /// </summary>
    public void ShowIndicator() {
      if (!View.CollapsePanelStates.StateIn("hide"))
        return;

      if (IsMinimized) {
        View.collapsePanelStates_minimize();
      } else {
        View.collapsePanelStates_maximize();
      }
    }

  }

}
