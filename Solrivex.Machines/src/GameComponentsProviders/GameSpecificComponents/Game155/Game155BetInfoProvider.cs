/*
 * Shows a bet-info panel when sticky symbols on the reels belong to a bet other than the one now
 * selected, and keeps that bet selectable in the session's bet list. The constructor loads the
 * panel scene on top of the game node and hooks session events and game-state transitions, and the
 * bet tied to the symbols lives in _currentBet, with -1 meaning none. On Init and after the
 * free-spins end popup, SetBets reads a "LastBet" or "NextBet" amount from the response, inserts
 * it into the sorted bet list if missing and selects it. Stop records the bet of held positions,
 * and entering Accelerate hides the panel and resets sticky features when the bet was changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Contests.Services;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game155BetInfoProvider : IDisposable
    {
        private readonly ServiceContainer _container;
        private SlotSession _slotSession;
        private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly ReelsEngine _reelEngine;
        protected Node _root;
        protected Node _scene;
        /// <summary>
        /// True while the bet_info panel has been sent to show; ShowBetInfo and HideBetInfo check
        /// it so each sends its event only once per change.
        /// </summary>
        private bool _isShowed = false;
        /// <summary>
        /// Bet tied to the sticky symbols, with -1 meaning none; ShowBetInfo and AccelerateAction
        /// compare it with the session's TotalBet.
        /// </summary>
        protected double _currentBet = -1;
        /// <summary>
        /// Set together with _currentBet by SetCurrentBet but not cleared by
        /// FreezeReelOnRegularSpins, so SetBets can still find this bet after a stop without held
        /// positions.
        /// </summary>
        protected double _currentNoLinesBet = -1;
        /// <summary>
        /// Bet read from a "LastBet" or "NextBet" group and scaled by BetMultiplier, with -1
        /// meaning none; a stop without held positions resets it.
        /// </summary>
        protected double _lastBet = -1;
	    private CompositeContestController _contestController;
        private readonly IGame155StickyPrize _stickyWildsController;
        private readonly Game155FrameFeatureController _frameController;
        private readonly Game155PrizeFeatureHelper _prizeController;
        public Game155BetInfoProvider(ServiceContainer container)
        {
            _container = container;
            _stickyWildsController = container.GetService<IGame155StickyPrize>();
            _frameController = container.GetService<Game155FrameFeatureController>();
            _prizeController = container.GetService<Game155PrizeFeatureHelper>();
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<SlotSession>();
            _root = container.GetService<ISlotGame>().GameNode;
            _slotSession.BetIndexChanged += ShowBetInfo;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // The panel scene is loaded once, drawn above every sibling under the game node and
            // kept visible and active for the provider's lifetime.
            _scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "bet_info_scene.scene");
            _scene.Initialize();
            _scene.DrawOrder = int.MaxValue;
            _scene.Visible = true;
            _scene.Active = true;
            _root.AddChild(_scene);
            var _contestTracking = container.GetService<IContestStateTrackingController>();
            _gameStateMachine.Init.Exited += OnInit;
            // AccelerateAction is passed as a factory rather than called here, and its action runs
            // before whatever enter action the state already had; a missing one is replaced by an
            // empty action so the sequence never holds null.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(AccelerateAction),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction());
            // Bets are synced again when Init is entering, whenever the session reports new bets
            // and after the end-of-free-spins popup closes.
            _gameStateMachine.Init.Entering += ()=> SetBets(null);
            _slotSession.NewBetAvailable += SetBets;
            _gameStateMachine.EndFreeSpinsPopup.Exited += () => SetBets(null);
            _gameStateMachine.Init.Entered += GetLastBet;
            // Stop decides whether the current bet stays tied to held positions.
            _gameStateMachine.Stop.Entered += ()=> FreezeReelOnRegularSpins();
        }

        /// <summary>
        /// Built each time Accelerate is entered. The panel is always hidden, but sticky wilds,
        /// frames and each reel's prize counter are reset only when the spin uses a bet other than
        /// the one the symbols belong to, sticky symbols exist, and the response is not in free
        /// spins or its free spins have just finished.
        /// </summary>
        private AbstractAction AccelerateAction()
        {
            var actions = new List<AbstractAction>();
            HideBetInfo();
            if (_slotSession.TotalBet != GetCurrentBet() && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished") && IsSymbolsExist())
            {
                actions.Add(_stickyWildsController.DisableFeature(true));
                actions.Add(_frameController.RemoveAllFrames());
                for (var i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    actions.Add(_prizeController.EnableCounter(i, 0));
                }
            }

            // An empty interval action lets the state proceed when nothing has to be reset.
            if (actions.Count == 0) return new EmptyIntervalAction();
            return new SequenceAction(actions);
        }
        /// <summary>
        /// Makes the session's bet list contain the bets the response and the stored state refer
        /// to, then selects the restored one; the list argument is not read.
        /// </summary>
        private void SetBets(List<InternalBet> obj)
        {
            List<SpecialSymbolGroup> lastBetSp;
            // Just after free spins finish the amount comes from the "NextBet" group, otherwise
            // from "LastBet"; it is TotalJackPotWin times BetMultiplier, so 2.5 with a multiplier
            // of 100 gives a _lastBet of 250.
            if (_gameStateMachine != null && _gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                lastBetSp = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "NextBet")?.ToList();
            else
                lastBetSp = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "LastBet")?.ToList();
            if (lastBetSp != null && lastBetSp.Count > 0)
                _lastBet = lastBetSp.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * _slotSession.BetMultiplier;
            // A stored bet below the lowest listed bet cannot be offered, so the session falls
            // back to its minimum bet.
            if (_currentNoLinesBet != -1)
            {
                InternalBet curr = CreateCurrentBetBasedOnResponse(_currentNoLinesBet, -1);
#pragma warning disable 0618
                if (!_slotSession.MachinesInfo.Bets.Contains(curr) && curr.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    _slotSession.SetMinBet(false);
                    _slotSession.ChangeBetIndex(0, false);
                }
            }
            // With sticky symbols present, a missing bet at or above the minimum is added so the
            // player can stay on the bet the symbols belong to. Example: listed bets 1, 2, 5 and a
            // stored bet of 3 give 1, 2, 3, 5 with 3 selected.
            if (IsSymbolsExist() && _currentNoLinesBet != -1)
            {
                InternalBet curr = CreateCurrentBetBasedOnResponse(_currentNoLinesBet, -1);
                if (!_slotSession.MachinesInfo.Bets.Contains(curr) && curr.Bet >= _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    var tmpBets = new List<InternalBet>();
                    foreach (var bet in _slotSession.MachinesInfo.Bets)
                    {
                        tmpBets.Add(bet);
                    }

                    tmpBets.Add(curr);
                    // Sorting by Bet keeps the list ascending, so Bets[0] stays the minimum that
                    // the checks here rely on.
                    tmpBets.Sort((x, y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(tmpBets);
                    _slotSession.UpdateFeatureBetTypes();
                    _slotSession.SetBet(curr);
                    SetCurrentBet(curr.Bet);
                    // A step of 0 keeps the inserted bet selected and announces it.
                    _slotSession.ChangeBetIndex(0, false);
                }
                else if (!_slotSession.MachinesInfo.Bets.Contains(curr) && curr.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    _slotSession.SetMinBet(false);
                    _slotSession.ChangeBetIndex(0, false);
                }
            }
            // A restored last bet is inserted the same way when missing, and one below the lowest
            // listed bet is replaced by that lowest bet; whether inserted, already listed or
            // replaced, it is then selected and becomes the current bet.
            if (_lastBet != -1)
            {
                InternalBet last = CreateCurrentBetBasedOnResponse(_lastBet, -1);
                if (!_slotSession.MachinesInfo.Bets.Contains(last) && last.Bet >= _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    var tmpBets = new List<InternalBet>();
                    foreach (var bet in _slotSession.MachinesInfo.Bets)
                    {
                        tmpBets.Add(bet);
                    }

                    tmpBets.Add(last);
                    tmpBets.Sort((x, y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(tmpBets);
                    _slotSession.UpdateFeatureBetTypes();
                }
                else if (!_slotSession.MachinesInfo.Bets.Contains(last) && _lastBet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    last = CreateCurrentBetBasedOnResponse(_slotSession.MachinesInfo.Bets[0].Bet, -1);
                }
                _slotSession.SetBet(last);
                SetCurrentBet(last.Bet);
                // A step of 0 keeps the restored bet selected and announces it.
                _slotSession.ChangeBetIndex(0, false);
            }
        }

        /// <summary>
        /// Returns -1 when no bet is tied to sticky symbols.
        /// </summary>
        public double GetCurrentBet()
        {
            return _currentBet;
        }

        /// <summary>
        /// Sets both the bet compared against TotalBet and the one SetBets works from.
        /// </summary>
        public void SetCurrentBet(double currBet)
        {
            _currentBet = currBet;
            _currentNoLinesBet = currBet;
        }

        /// <summary>
        /// Runs when Init is entered: takes the current bet from the response's first "LastBet"
        /// group scaled by BetMultiplier, or clears it to -1 when that group is missing or holds 0.
        /// </summary>
        private void GetLastBet()
        {
            var lastBetSp =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "LastBet")
                    ?.ToList();
            if (lastBetSp != null && lastBetSp.FirstOrDefault() != null && lastBetSp.FirstOrDefault().TotalJackPotWin != 0)
            {
                SetCurrentBet(lastBetSp.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * _slotSession.BetMultiplier);
            }
            else
            {
                SetCurrentBet(-1);
            }
        }

        /// <summary>
        /// Runs when Stop is entered. A regular spin whose response holds "HoldPositions" ties the
        /// current bet to the bet just played; any other spin, including free spins, clears both
        /// the current and the last bet.
        /// </summary>
        protected virtual void FreezeReelOnRegularSpins()
        {
            var holdPos =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "HoldPositions")
                    ?.ToList();
            if (holdPos != null && holdPos.Count > 0 && !_gameStateMachine.CurrentResponse.IsFreeSpins)
                _currentBet = _slotSession.TotalBet;
            else
            {
                _lastBet = -1;
                _currentBet = -1;
            }
        }

        /// <summary>
        /// The two contest handlers switch the Panel_states tooltip between its contest and default
        /// states.
        /// </summary>
        private void OnContestStarted()
        {
            _scene.FindById<Node>("Panel_states").StateMachine.SendEvent(new ParamEvent<string>("tooltip_contest"));
        }

        private void OnContestEnded()
        {
            _scene.FindById<Node>("Panel_states").StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
        }

        /// <summary>
        /// Runs when Init exits: the contest controller is looked up only at this point and
        /// subscribed, then the panel is refreshed.
        /// </summary>
        private void OnInit()
        {
			_contestController = _container.GetService<GameOperation>().Controller.GetChild<CompositeContestController>();
			_contestController.OnContestStarted += OnContestStarted;
			_contestController.OnContestEnded += OnContestEnded;
            ShowBetInfo(false);
        }

        /// <summary>
        /// Decides whether the panel should be visible. A stored current bet that matches a listed
        /// bet is kept; otherwise it is replaced by TotalBet, which then always leads to hiding.
        /// Example: listed bets 1, 2, 5, current bet 2, TotalBet 5 and sticky symbols present show
        /// the panel; switching back to 2 hides it.
        /// </summary>
        private void ShowBetInfo(bool userTriggered)
        {
            var equalsMinBet = false;
	        var betToShow = _slotSession.TotalBet;
            foreach (var bet in _slotSession.MachinesInfo.Bets)
            {
                if (GetCurrentBet() == bet.Bet)
                {
                    equalsMinBet = true;
                    betToShow = GetCurrentBet();
                }
            }

            if (!equalsMinBet)
            {
                SetCurrentBet(betToShow);
            }

            if (!_isShowed && IsSymbolsExist() && _slotSession.TotalBet != betToShow && equalsMinBet)
            {
                var panel = _scene.FindById<Node>("bet_info");
                if (!panel.StateMachine.FindStateById("hide").EnterAction.IsDone)
                    panel.StateMachine.SendEvent(new ParamEvent<string>("promptly"));
                else
                    panel.StateMachine.SendEvent(new ParamEvent<string>("show"));
                _isShowed = true;
            }
            else
            {
                if (_slotSession.TotalBet == GetCurrentBet())
                {
                    HideBetInfo();
                }
            }
        }
        /// <summary>
        /// The reset, insert and show decisions here all depend on whether the sticky-prize
        /// controller reports a symbol.
        /// </summary>
        public bool IsSymbolsExist()
        {
            return _stickyWildsController.IsSymbolExists();
        }

        /// <summary>
        /// Sends "hide" when the show animation has finished and "default" when it has not, then
        /// clears _isShowed; does nothing if the panel is not marked as shown.
        /// </summary>
        private void HideBetInfo()
        {
            if (_isShowed)
            {
                var betIndicator = _scene.FindById<Node>("bet_info");
                if (betIndicator.StateMachine.FindStateById("show").EnterAction.IsDone)
                    betIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                else
                    betIndicator.StateMachine.SendEvent(new ParamEvent<string>("default"));
                _isShowed = false;
            }
        }

        /// <summary>
        /// Removes the contest, session and Init handlers and drops the scene reference.
        /// </summary>
        public void Dispose()
        {
            if (_contestController != null)
            {
                _contestController.OnContestStarted -= OnContestStarted;
                _contestController.OnContestEnded -= OnContestEnded;
            }

            if (_slotSession != null)
            {
                _slotSession.BetIndexChanged -= ShowBetInfo;
                _slotSession.NewBetAvailable -= SetBets;
            }

            if(_gameStateMachine?.Init!=null) _gameStateMachine.Init.Entered -= GetLastBet;
            _scene = null;
            if(_gameStateMachine?.Init!=null) _gameStateMachine.Init.Exited -= OnInit;
        }

        /// <summary>
        /// Builds a bet value from a raw amount; every caller here passes -1 as the effective bet.
        /// Example: with Xtreme bets 500 and 1000, an amount of 500 or more is flagged Xtreme,
        /// while 400 is not.
        /// </summary>
        private InternalBet CreateCurrentBetBasedOnResponse(double bet, double effectiveBet)
        {
            var betInfoFromResponce = new InternalBet {Bet = bet, EffectiveBet = effectiveBet};
            var machinesInfo = _container.GetService<SlotSession>().MachinesInfo;
            var xtremeBetInfo = machinesInfo?.XtremeBetInfo;
            if (xtremeBetInfo != null && xtremeBetInfo.Bets != null)
            {
                var minXtremeBet = xtremeBetInfo.Bets.Min(arg => arg.Bet);

                // A bet equal to the lowest Xtreme bet counts as Xtreme.
                if (betInfoFromResponce.Bet >= minXtremeBet)
                {
                    betInfoFromResponce.IsXtremeBet = true;
                }
            }

            return betInfoFromResponce;
        }
    }
}
