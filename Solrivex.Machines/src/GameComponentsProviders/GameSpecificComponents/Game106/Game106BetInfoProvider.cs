/*
 * Tracks the bet that frozen reels were won on and offers it back to the player through the
 * session's bet list and an overlay. The constructor loads the bet info scene and hooks session
 * events and state machine states. Init, a new bet list and the end of free spins run SetBets,
 * which restores the saved bet into the list. Stop records or clears the saved bet depending on
 * FrozenWild groups. A bet index change shows or hides the overlay, and each accelerating spin
 * hides it and may clear the frozen reels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Common;
using Solrivex.Features.Contests.Services;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Vector2D = Pulse.Vector2D;
using ReelEngine.Actions.Infra;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game106
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game106BetInfoProvider : IDisposable
    {
        private readonly ServiceContainer _container;
        private SlotSession _slotSession;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly ReelsEngine _reelEngine;
        protected Node _root;
        protected Node _scene;

        /// <summary>
        /// True from the moment "show" or "promptly" is sent to the bet_info panel until
        /// HideBetInfo sends "hide".
        /// </summary>
        private bool _isShowed;
        /// <summary>
        /// Saved total bet, or -1 when none; SetCurrentBet keeps _currentNoLinesBet in step, but
        /// FreezeReelOnRegularSpins writes this field alone.
        /// </summary>
        protected double _currentBet;
        /// <summary>
        /// Per-line share of _currentBet, -1 when none; it is compared with MachinesInfo.Bets
        /// entries, which hold per-line values.
        /// </summary>
        protected double _currentNoLinesBet;
        /// <summary>
        /// Per-line bet taken from a LastBet or NextBet group's TotalJackPotWin, -1 when none.
        /// </summary>
        protected double _lastBet;

        CompositeContestController _contestController;

        public Game106BetInfoProvider(ServiceContainer container)
        {
            _isShowed = false;
            _currentBet = -1;
            _currentNoLinesBet = -1;
            _lastBet = -1;
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<SlotSession>();
            _root = container.GetService<ISlotGame>().GameNode;
            _slotSession.BetIndexChanged += ShowBetInfo;
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), "bet_info_scene.scene");
            _scene.Initialize();
            // The largest draw order sorts the overlay after every sibling under the game node.
            _scene.DrawOrder = int.MaxValue;
            _scene.Visible = true;
            _scene.Active = true;
            _root.AddChild(_scene);

            var contestStateTrackingController = container.GetService<IContestStateTrackingController>();

            _gameStateMachine.Init.Exited += OnInit;
            // The new action runs before the previous Accelerate enter action. It hides the
            // overlay. When the session's total bet differs from the saved one, outside free spins
            // or as they finish, it clears the frozen reels so they do not carry over to another
            // bet.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new FuncIntervalAction(() =>
            {
                HideBetInfo();
                if (_slotSession.TotalBet != GetCurrentBet() && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"))
                    _reelEngine.FrozenReels.Clear();
            }, true), _gameStateMachine.Accelerate.EnterAction);
            // Init.Entering, NewBetAvailable and EndFreeSpinsPopup.Exited all run SetBets, which
            // never reads its list argument.
            _gameStateMachine.Init.Entering += () => SetBets(null);
            _slotSession.NewBetAvailable += SetBets;
            _gameStateMachine.EndFreeSpinsPopup.Exited += () => SetBets(null);
            // GetLastBet runs on Init.Entered, after the SetBets call made on Init.Entering.
            _gameStateMachine.Init.Entered += GetLastBet;
            _gameStateMachine.Stop.Entered += () => FreezeReelOnRegularSpins();
        }

        /// <summary>
        /// Reads the NextBet group when free spins have just finished and the LastBet group
        /// otherwise. A saved per-line bet below the machine's smallest bet drops the session to
        /// its minimum bet. A saved bet at or above the minimum is inserted into the list and
        /// selected.
        /// </summary>
        private void SetBets(List<InternalBet> obj)
        {
            List<SpecialSymbolGroup> ssg;
            if (_gameStateMachine != null && _gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                ssg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ? null : _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "NextBet").ToList();
            else
                ssg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ? null : _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "LastBet").ToList();
            // A null TotalJackPotWin yields 0 here.
            if (ssg != null && ssg.Count != 0) _lastBet = ssg.FirstOrDefault().TotalJackPotWin.GetValueOrDefault();

            // Runs whether or not frozen reels exist, so a saved bet under the list minimum always
            // falls back to the minimum bet.
            if (_currentNoLinesBet != -1)
            {
                var betInfo = CreateCurrentBetBasedOnResponse(_currentNoLinesBet, -1);
                if (!_slotSession.MachinesInfo.Bets.Contains(betInfo) && betInfo.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    _slotSession.SetMinBet(false);
                    _slotSession.ChangeBetIndex(0);
                }
            }

            // Only with frozen reels present is the saved bet added. For example, bets 1, 2 and 5
            // with a saved 3 become 1, 2, 3, 5, with 3 selected.
            if (IsSymbolsExist() && _currentNoLinesBet != -1)
            {
                InternalBet betInfo = CreateCurrentBetBasedOnResponse(_currentNoLinesBet, -1);
                // The bet is inserted in sorted order and stays selected; a step of 0 announces it.
                if (!_slotSession.MachinesInfo.Bets.Contains(betInfo) && betInfo.Bet >= _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    var nb = _slotSession.MachinesInfo.Bets;
                    // The copy is sorted and handed to UpdateBets, so the session's own list is
                    // not sorted in place.
                    var nbets = new List<InternalBet>();
                    foreach (var b in nb)
                    {
                        nbets.Add(b);
                    }
                    nbets.Add(betInfo);
                    nbets.Sort((x, y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(nbets);
                    _slotSession.UpdateFeatureBetTypes();
                    _slotSession.SetBet(betInfo);
                    SetCurrentBet(betInfo.Bet * _slotSession.CurrentLine);
                    _slotSession.ChangeBetIndex(0);
                }
                else if (!_slotSession.MachinesInfo.Bets.Contains(betInfo) && betInfo.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    _slotSession.SetMinBet(false);
                    _slotSession.ChangeBetIndex(0);
                }
            }

            // Runs last, so when a last bet exists its SetBet overrides the selection made above.
            if (_lastBet != -1)
            {
                var newBet = CreateCurrentBetBasedOnResponse(_lastBet, -1);
                if (!_slotSession.MachinesInfo.Bets.Contains(newBet) && newBet.Bet >= _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    var nb = _slotSession.MachinesInfo.Bets;
                    var nbets = new List<InternalBet>();
                    foreach (var b in nb)
                    {
                        nbets.Add(b);
                    }
                    nbets.Add(newBet);
                    nbets.Sort((x, y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(nbets);
                    _slotSession.UpdateFeatureBetTypes();
                }
                else if (!_slotSession.MachinesInfo.Bets.Contains(newBet) && newBet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    // For example, a smallest bet of 1 and a restored 0.5 select 1 instead.
                    newBet = CreateCurrentBetBasedOnResponse(_slotSession.MachinesInfo.Bets[0].Bet, -1);
                }
                _slotSession.SetBet(newBet);
                SetCurrentBet(newBet.Bet * _slotSession.CurrentLine);
                // A step of 0 keeps the restored bet selected and announces it.
                _slotSession.ChangeBetIndex(0);
            }
        }
        /// <summary>
        /// Total bet, or -1 when none is saved.
        /// </summary>
        public double GetCurrentBet()
        {
            return _currentBet;
        }

        /// <summary>
        /// Stores the total bet and its per-line share. For example, 20 over 10 lines gives 2.
        /// -1 stays -1.
        /// </summary>
        public void SetCurrentBet(double currBet)
        {
            _currentBet = currBet;
            _currentNoLinesBet = currBet == -1 ? -1 : currBet / _slotSession.CurrentLine;
        }

        /// <summary>
        /// Seeds the saved total from the LastBet group. A per-line value of 2 over 10 lines stores
        /// 20; a missing group or a value of 0 stores -1.
        /// </summary>
        private void GetLastBet()
        {
            var ssg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ? null : _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "LastBet").ToList();
            if (ssg != null && ssg.FirstOrDefault() != null && ssg.FirstOrDefault().TotalJackPotWin != 0)
                SetCurrentBet(ssg.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * _slotSession.CurrentLine);
            else
            {
                SetCurrentBet(-1);
            };
        }

        /// <summary>
        /// With FrozenWild groups on a regular spin, the session's current total becomes the saved
        /// bet. Otherwise the saved and last bets are both cleared to -1.
        /// </summary>
        protected virtual void FreezeReelOnRegularSpins()
        {
            var ssg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ? null : _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "FrozenWild").ToList();
            if ((ssg == null || ssg.Count == 0) || _gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                _lastBet = -1;
                _currentBet = -1;
            }
            else
            {
                _currentBet = _slotSession.TotalBet;
            }
        }

        /// <summary>
        /// Switches the Panel_states tooltip for a running contest; OnContestEnded restores the
        /// default tooltip.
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
        /// The contest controller is looked up only after Init exits. ShowBetInfo(false) then sets
        /// the overlay's starting state.
        /// </summary>
        private void OnInit()
        {
            _contestController = _container.GetService<GameOperation>().Controller.GetChild <CompositeContestController>();
            _contestController.OnContestStarted += OnContestStarted;
            _contestController.OnContestEnded += OnContestEnded;
            ShowBetInfo(false);
        }

        /// <summary>
        /// If the saved per-line bet is not in the list, the saved bet resets to the session total.
        /// Example: a saved 20 over 10 lines is 2, found in bets 1, 2, 5. With frozen reels, moving
        /// to 50 shows the panel, and moving back to 20 hides it.
        /// </summary>
        private void ShowBetInfo(bool userTriggered)
        {
            bool isCurrentBetInBets = false;
            double defaultBet = _slotSession.TotalBet;
            double temp = GetCurrentBet() / _slotSession.CurrentLine; ;
            foreach (var bet in _slotSession.MachinesInfo.Bets)
            {
                if (GetCurrentBet()/ _slotSession.CurrentLine == bet.Bet)
                {
                    isCurrentBetInBets = true;
                    defaultBet = GetCurrentBet();
                }
            }

            if (!isCurrentBetInBets)
            {
                SetCurrentBet(defaultBet);
            }

            if (!_isShowed && IsSymbolsExist() && _slotSession.TotalBet != defaultBet && (isCurrentBetInBets))
            {
                var betInfoFrame = _scene.FindById<Node>("bet_info");
                // While the panel's hide animation is still running, "promptly" is sent instead of
                // "show".
                if(!betInfoFrame.StateMachine.FindStateById("hide").EnterAction.IsDone)
                    betInfoFrame.StateMachine.SendEvent(new ParamEvent<string>("promptly"));
                else
                    betInfoFrame.StateMachine.SendEvent(new ParamEvent<string>("show"));
                _isShowed = true;
            }
            else
            {
                // Hides only when the player is back on the saved bet.
                if (_slotSession.TotalBet == GetCurrentBet())
                {
                    HideBetInfo();
                }
            }
        }

        /// <summary>
        /// True while the reel engine holds any frozen reel; SetBets and ShowBetInfo act on the
        /// saved bet only then.
        /// </summary>
        public bool IsSymbolsExist()
        {
            return _reelEngine.FrozenReels.Count != 0;
        }

        private void HideBetInfo()
        {
            // Sends "hide" only when shown, so repeated calls do nothing.
            if (_isShowed)
            {
                var betInfoFrame = _scene.FindById<Node>("bet_info");
                betInfoFrame.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                _isShowed = false;
            }
        }

        /// <summary>
        /// Detaches the contest, session and Init handlers and drops the scene reference.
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

            if (_gameStateMachine?.Init != null)
                _gameStateMachine.Init.Entered -= GetLastBet;

            _scene = null;

            if (_gameStateMachine?.Init != null)
                _gameStateMachine.Init.Exited -= OnInit;
        }

        /// <summary>
        /// Wraps a per-line bet in an InternalBet; every caller here passes -1 as the effective
        /// bet. Example: with Xtreme bets 50 and 100, a bet of 60 is flagged and 40 is not.
        /// </summary>
        private InternalBet CreateCurrentBetBasedOnResponse(double bet, double effectiveBet)
        {
            var result = new InternalBet
            {
                Bet = bet,
                EffectiveBet = effectiveBet,
            };

            var xtremeBetInfo = _container.GetService<SlotSession>().MachinesInfo?.XtremeBetInfo;
            if (xtremeBetInfo?.Bets != null)
            {
                // Any bet at or above the smallest Xtreme bet is marked as Xtreme.
                var minXtremeBet = xtremeBetInfo.Bets.Min(arg => arg.Bet);

                if (result.Bet >= minXtremeBet)
                {
                    result.IsXtremeBet = true;
                }
            }

            return result;
        }
    }
}
