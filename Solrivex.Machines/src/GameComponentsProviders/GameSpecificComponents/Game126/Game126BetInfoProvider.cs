/*
 * Remembers a bet taken from server responses, adds it to the session's bet list, and shows or
 * hides a "bet_info" panel in a scene attached to the game node when the player's total bet
 * differs from it. The constructor wires the handlers. SetBets runs on Init entering, after the
 * end-free-spins popup and whenever the session reports new bets, reading "LastBet" or "NextBet"
 * special symbol groups and selecting the resulting bet. GetLastBet on Init entered and
 * FreezeReelOnRegularSpins on Stop entered set or clear the remembered total, which ShowBetInfo
 * compares with the session's total on Init exit and on each bet index change. On Accelerate entry
 * the panel hides, and if the bet moved outside an unfinished free-spins round, frozen reels get
 * their stopped entities switched to the icon_10 node and the frozen list is emptied.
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
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game126
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Owns the loaded scene and the subscriptions made in its constructor; Dispose detaches the
    /// session, contest and some Init handlers.
    /// </summary>
    internal class Game126BetInfoProvider : IDisposable
    {
        readonly ServiceContainer            _container;
        private SlotSession _slotSession;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly ReelsEngine       _reelEngine;
        protected Node                       _root;
        protected Node                       _scene;
        /// <summary>
        /// Set only after a show or promptly event is sent, so HideBetInfo sends hide at most once
        /// per showing and ShowBetInfo does not re-show an open panel.
        /// </summary>
        private bool                         _isShowed;
        protected double _currentBet;
        protected double _currentNoLinesBet;
        /// <summary>
        /// Per-line bet derived in SetBets from a LastBet or NextBet group, or -1 when there is
        /// none; FreezeReelOnRegularSpins resets it to -1.
        /// </summary>
        protected double _lastBet;
        CompositeContestController contestController;
        private IMultiSceneIconResourceProvider _iconResourceProvider;

        public Game126BetInfoProvider(ServiceContainer container)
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
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // The panel scene is loaded, initialised and added under the game node before any
            // handler that calls FindById on it can run.
            _scene = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(
                _slotContentManagerProvider.GetSlotContentManager(),
                "bet_info_scene.scene");

            _scene.Initialize();
            // The highest possible draw order, so no sibling node sorts after the panel.
            _scene.DrawOrder = int.MaxValue;
            _scene.Visible = true;
            _scene.Active = true;

            _root.AddChild(_scene);
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;


            IContestStateTrackingController _contestsService = container.GetService<IContestStateTrackingController>();

            _gameStateMachine.Init.Exited += OnInit;

            // The new step goes first in a sequence that ends with the previous EnterAction, so
            // the existing Accelerate behaviour still runs after the hide and reel reset.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new AbstractAction[]
            {
                new FuncIntervalAction(() =>
                {
                    HideBetInfo();
                    // The reset runs only when the session total no longer equals the remembered
                    // bet and the response is not free spins, or its free spins event is
                    // "finished".
                    if(_slotSession.TotalBet != GetCurrentBet() && (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")){
                        if (_reelEngine.FrozenReels.Count != 0)
                            UnPrepareReelAllReels();
                        _reelEngine.FrozenReels.Clear();
                    }
                }, true),
                _gameStateMachine.Accelerate.EnterAction });

            // SetBets reads only the current response and the session, so these handlers pass
            // null.
            _gameStateMachine.Init.Entering  += () => SetBets(null);
            _slotSession.NewBetAvailable     += SetBets;
            _gameStateMachine.EndFreeSpinsPopup.Exited += () => SetBets(null);
            _gameStateMachine.Init.Entered += GetLastBet;
            _gameStateMachine.Stop.Entered += FreezeReelOnRegularSpins;
        }

        /// <summary>
        /// For every frozen reel index and every row from 0 up to and including LineCount, each
        /// stopped entity gets DrawableIndex 10 and the first node returned for "icon_10" as its
        /// IconNode.
        /// </summary>
        private void UnPrepareReelAllReels()
        {
            foreach(int ind in _reelEngine.FrozenReels)
            {
                for (int j = 0; j <= _reelEngine.ReelConfig.LineCount; j++)
                {
                    List<Pulse.Entities.Entity> entitiesArray = _reelEngine.GetReelStopedEntities(ind, j, true);
                    foreach(var entity in entitiesArray)
                    {                        
                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 10);
                        Node icon = _iconResourceProvider.GetIconNodes(string.Format("icon_{0}", 10)).FirstOrDefault();

                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), icon);
                    }
                }
            }
        }


        /// <summary>
        /// Runs in stages that can each change the session. A response whose free spins just
        /// finished is read for a "NextBet" group, any other for "LastBet". The first group's
        /// TotalJackPotWin divided by CurrentLine becomes _lastBet, e.g. 50 over 25 lines gives 2.
        /// The remembered per-line bet and then _lastBet are matched against MachinesInfo.Bets,
        /// whose first entry is treated as the minimum.
        /// </summary>
        void SetBets(List<InternalBet> obj)
        {
            List<SpecialSymbolGroup> specialSymbolGroup;
            if (_gameStateMachine != null && _gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "NextBet").ToList() : null;
            else
                specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "LastBet").ToList() : null;
            if (specialSymbolGroup != null && specialSymbolGroup.Count > 0)
                _lastBet = (specialSymbolGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() / _slotSession.CurrentLine);
            // A remembered per-line bet missing from the list and below the smallest listed bet
            // drops the session to its minimum bet.
            if (_currentNoLinesBet != -1)
            {
                InternalBet currentInternalBet = CreateCurrentBetBasedOnResponse(_currentNoLinesBet, -1);
                if (!_slotSession.MachinesInfo.Bets.Contains(currentInternalBet) && currentInternalBet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    _slotSession.SetMinBet(false);
                    _slotSession.ChangeBetIndex(0, false);
                }                
            }
            // While activator groups are active, a missing bet at or above the minimum is
            // inserted. The list is copied, extended and sorted ascending by Bet, e.g. 1, 2, 5
            // plus 3 gives 1, 2, 3, 5, and then pushed back with UpdateBets before feature bet
            // types are refreshed.
            if (IsSymbolsExist() && _currentNoLinesBet != -1)
            {
                InternalBet currentInternalBet = CreateCurrentBetBasedOnResponse(_currentNoLinesBet, -1);
                if (!_slotSession.MachinesInfo.Bets.Contains(currentInternalBet) && currentInternalBet.Bet >= _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    IList<InternalBet> list = _slotSession.MachinesInfo.Bets;
                    var finalBetList = new List<InternalBet>();
                    foreach (var elem in list)
                    {
                        finalBetList.Add(elem);
                    }
                    finalBetList.Add(currentInternalBet);
                    finalBetList.Sort((x, y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(finalBetList);
                    _slotSession.UpdateFeatureBetTypes();

                    _slotSession.SetBet(currentInternalBet);
                    SetCurrentBet(currentInternalBet.Bet * _slotSession.CurrentLine);
                    // The bet is set through SetBet just before; a step of 0 keeps it selected.
                    _slotSession.ChangeBetIndex(0, false);
                }
                else if (!_slotSession.MachinesInfo.Bets.Contains(currentInternalBet) && currentInternalBet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    _slotSession.SetMinBet(false);
                    _slotSession.ChangeBetIndex(0, false);
                }
                
            }
            if (_lastBet != -1)
            {
                InternalBet currentInternalBet = CreateCurrentBetBasedOnResponse(_lastBet, -1);
                if (!_slotSession.MachinesInfo.Bets.Contains(currentInternalBet) && currentInternalBet.Bet >= _slotSession.MachinesInfo.Bets[0].Bet && IsSymbolsExist())
                {
                    IList<InternalBet> list = _slotSession.MachinesInfo.Bets;
                    var finalBetList = new List<InternalBet>();
                    foreach (var elem in list)
                    {
                        finalBetList.Add(elem);
                    }
                    finalBetList.Add(currentInternalBet);
                    finalBetList.Sort((x, y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(finalBetList);
                    _slotSession.UpdateFeatureBetTypes();
                }
                else if (!_slotSession.MachinesInfo.Bets.Contains(currentInternalBet) && currentInternalBet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
                {
                    currentInternalBet = CreateCurrentBetBasedOnResponse(_slotSession.MachinesInfo.Bets[0].Bet, -1);
                }
                else if (!_slotSession.MachinesInfo.Bets.Contains(currentInternalBet) && currentInternalBet.Bet >= _slotSession.MachinesInfo.Bets.Last().Bet && !IsSymbolsExist())
                {
                    currentInternalBet = CreateCurrentBetBasedOnResponse(_slotSession.MachinesInfo.Bets.Last().Bet, -1);
                }
                _slotSession.SetBet(currentInternalBet);
                SetCurrentBet(currentInternalBet.Bet * _slotSession.CurrentLine);
                _slotSession.ChangeBetIndex(0, false);
            }
        }

        /// <summary>
        /// Returns a total bet, or -1 when none is remembered.
        /// </summary>
        public double GetCurrentBet()
        {
            return _currentBet;
        }

        public void SetCurrentBet(double currBet)
        {
            _currentBet = currBet;
            // _currentBet holds a total bet and _currentNoLinesBet the per-line bet derived from
            // it; -1 stays -1.
            _currentNoLinesBet = currBet == -1 ? -1 : currBet / _slotSession.CurrentLine;
        }

        /// <summary>
        /// A non-zero TotalJackPotWin on the first "LastBet" group becomes the remembered total
        /// bet; otherwise the remembered bets are cleared to -1.
        /// </summary>
        void GetLastBet()
        {
            List<SpecialSymbolGroup> specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "LastBet").ToList() : null;

            if (specialSymbolGroup != null && specialSymbolGroup.FirstOrDefault() != null && specialSymbolGroup.FirstOrDefault().TotalJackPotWin != 0)
            {
                SetCurrentBet(specialSymbolGroup.FirstOrDefault().TotalJackPotWin.GetValueOrDefault());
            }
            else
            {
                SetCurrentBet(-1);
            }
        }

        /// <summary>
        /// Prefers "ActivatorReelState_base" groups and falls back to "ActivatorReelState_free".
        /// While any group still counts as active, the remembered total follows the session's
        /// TotalBet. This assignment bypasses SetCurrentBet, so _currentNoLinesBet keeps its
        /// earlier value. Without active groups, both remembered bets return to -1.
        /// </summary>
        protected virtual void FreezeReelOnRegularSpins()
        {
            List<SpecialSymbolGroup> specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "ActivatorReelState_base").ToList() : null;
            if (specialSymbolGroup == null || !specialSymbolGroup.Any())
                specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "ActivatorReelState_free").ToList() : null;
            if (specialSymbolGroup == null || !specialSymbolGroup.Any())
                return;
            foreach (SpecialSymbolGroup specialSymbolGroup1 in specialSymbolGroup)
            {
                int? collectCount = specialSymbolGroup1.CollectCount;
                int num = 0;
                // True when CollectCount is null or non-zero; only an explicit 0 leaves a group
                // inactive.
                if (!(collectCount.GetValueOrDefault() == num & collectCount.HasValue))
                {
                    _currentBet = _slotSession.TotalBet;
                    return;
                }
            }

            if(_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                _lastBet = -1;
                _currentBet = -1;
            }
            else
            {
                _lastBet = -1;
                _currentBet = -1;
            }
        }
        
        void OnContestStarted()
        {
            // Switches the "Panel_states" node's state machine to its contest tooltip;
            // OnContestEnded sends "tooltip_default" back.
            _scene.FindById<Node>("Panel_states").StateMachine.SendEvent(new ParamEvent<string>("tooltip_contest"));
        }

        void OnContestEnded()
        {
            _scene.FindById<Node>("Panel_states").StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
        }

        /// <summary>
        /// The contest controller is resolved here rather than in the constructor, so it stays null
        /// until Init exits, and Dispose checks for that.
        /// </summary>
        void OnInit()
        {
            contestController = _container.GetService<GameOperation>().Controller.GetChild<CompositeContestController>();

            contestController.OnContestStarted += OnContestStarted;
            contestController.OnContestEnded += OnContestEnded;
            ShowBetInfo(false);
        }

        /// <summary>
        /// The remembered total counts as valid only if its per-line value equals a listed Bet,
        /// e.g. 50 over 25 lines is 2, which must be in the list. An invalid remembered bet is
        /// overwritten with the session's current total.
        /// </summary>
        void ShowBetInfo(bool userTriggered)
        {
            bool currentBetCorrect = false;
            double current_bet = _slotSession.TotalBet;
            double new_bet = GetCurrentBet() / _slotSession.CurrentLine;
            foreach (InternalBet bet in _slotSession.MachinesInfo.Bets)
            {
                if (GetCurrentBet()/_slotSession.CurrentLine == bet.Bet)
                {
                    currentBetCorrect = true;
                    current_bet = GetCurrentBet();
                }
            }
            if(!currentBetCorrect)
            {
                SetCurrentBet(current_bet);
            }

            // Shows the panel only when it is not already shown, activator groups are active, the
            // session total differs from a valid remembered bet, and no free-spins round is
            // running unless its event is "finished".
            if (!_isShowed && IsSymbolsExist() && _slotSession.TotalBet != current_bet && currentBetCorrect
                && (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")))
            {
                Node betInfo = _scene.FindById<Node>("bet_info");
                BaseState s = betInfo.StateMachine;
                // If the hide state's enter action is still running, "promptly" is sent instead of
                // "show".
                if (!s.FindStateById("hide").EnterAction.IsDone)
                    s.SendEvent(new ParamEvent<string>("promptly"));
                else
                    s.SendEvent(new ParamEvent<string>("show"));
                _isShowed = true;
            }
            else
            {
                // When the panel is not shown, it hides only once the session total matches the
                // remembered bet again.
                if (_slotSession.TotalBet == GetCurrentBet())
                {
                    HideBetInfo();
                }
            }
        }

        /// <summary>
        /// Uses the same base-then-free group lookup as FreezeReelOnRegularSpins. Returns true as
        /// soon as one group has a CollectCount that is null or non-zero, and false when there are
        /// no groups.
        /// </summary>
        public bool IsSymbolsExist()
        {
            List<SpecialSymbolGroup> specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "ActivatorReelState_base").ToList() : null;
            if (specialSymbolGroup == null || !specialSymbolGroup.Any())
                specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "ActivatorReelState_free").ToList() : null;
            if (specialSymbolGroup == null || !specialSymbolGroup.Any())
                return false;
            foreach (SpecialSymbolGroup specialSymbolGroup1 in specialSymbolGroup)
            {
                int? collectCount = specialSymbolGroup1.CollectCount;
                int num = 0;
                if (!(collectCount.GetValueOrDefault() == num & collectCount.HasValue))
                {
                    return true;
                }
            }
            return false;
        }

        void HideBetInfo()
        {
            if (_isShowed)
            {
                Node betInfo = _scene.FindById<Node>("bet_info");
                betInfo.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                _isShowed = false;
            }
        }

        /// <summary>
        /// Clears the scene reference without removing the node from the game node.
        /// </summary>
        public void Dispose()
        {
            if (contestController != null)
            {
                contestController.OnContestStarted -= OnContestStarted;
                contestController.OnContestEnded -= OnContestEnded;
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
        /// Every caller passes -1 as the effective bet.
        /// </summary>
        private InternalBet CreateCurrentBetBasedOnResponse(double bet, double effectiveBet)
        {
            InternalBet currentBet = new InternalBet()
            {
                Bet = bet,
                EffectiveBet = effectiveBet
            };

            var session = _container.GetService<SlotSession>();
            var info = session?.MachinesInfo;
            var xtremeBetInfo = info?.XtremeBetInfo;
            // Without a session, machines info or Xtreme bet list, the bet is never flagged. Min
            // needs a non-empty list, and an empty one throws InvalidOperationException. For
            // example, Xtreme bets of 10 and 20 flag any bet of 10 or more.
            if (xtremeBetInfo?.Bets != null)
            {
                var minimumXtremeBetValue = xtremeBetInfo.Bets.Min(arg => arg.Bet);
                // A bet equal to the smallest Xtreme bet counts as Xtreme.
                if (currentBet.Bet >= minimumXtremeBetValue)
                {
                    currentBet.IsXtremeBet = true;
                }
            }

            return currentBet;
        }
    }
}
