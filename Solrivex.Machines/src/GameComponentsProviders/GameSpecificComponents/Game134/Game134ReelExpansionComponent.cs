/*
 * Runs the reel-expansion presentation of a slot game by wrapping enter actions of the game state
 * machine and sending string events to the "green_screen", "panel" and "wilds_prizes_add" nodes.
 * The constructor chains extra steps after the original enter actions of Accelerate, FreeSpins,
 * FreeSpinsRecovery and EndFreeSpinsPopup, and hooks StopExpandAction to both stop states. Each
 * builder reads the current spin response, picks a target state name, and returns a sequence that
 * sends the event and then waits for that state's enter animation to finish. The ways count shown
 * by the total-win controller follows the expansion group's symbol id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game134
{
    public class Game134ReelExpansionComponent
    {
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _gameNode;
        private IFadeReelsProvider _fadeReelsProvider;
        private Random _rnd;
        private ServiceContainer _container;
        private SlotSession _slotSession;

        private Game134TotalWinController _totalWinController;
        /// <summary>
        /// Resolved on first use rather than in the constructor. If the provider's controller is
        /// not a Game134TotalWinController, the as-cast gives null and nothing is cached, so each
        /// later call looks it up again.
        /// </summary>
        public Game134TotalWinController TotalWinController => _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller as Game134TotalWinController);
        /// <summary>
        /// Holds the last sequence built by ExpandReelsInBaseGame, so StopExpandAction can end it
        /// if a stop arrives mid-animation.
        /// </summary>
        private AbstractAction _expandAction;

        public Game134ReelExpansionComponent(ServiceContainer c)
        {
            _container = c;
            _slotSession = c.GetService<SlotSession>();
            _rnd = new Random();
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = c.GetService<ISlotGame>().GameNode;
            _fadeReelsProvider = c.GetService<IFadeReelsProvider>();

            // Each original enter action stays first in its new sequence, so the game's own entry
            // behaviour finishes before the expansion steps. The LazyAction wrappers receive
            // delegates, so the current response is read when the state is entered, not here.
            var original = _gameStateMachine.Accelerate.EnterAction;
            // On Accelerate the reels are first reset to the base layout, and then super free-spin
            // prizes may be added.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(original, new LazyAction(RestoreReelsInBaseGame), new LazyAction(AddPrizesOnReels));
            var original1 = _gameStateMachine.FreeSpins.EnterAction;
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(original1, new LazyAction(() => ExpandReelsInFS()));
            var original2 = _gameStateMachine.FreeSpinsRecovery.EnterAction;
            // Recovery passes true, which skips the started-event check and sends the "recovery"
            // states instead of the switch-off animation.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(original2, new LazyAction(() => ExpandReelsInFS(true)));


            var original3 = _gameStateMachine.EndFreeSpinsPopup.EnterAction;
	        _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(original3, new LazyAction(RestoreReelsAfterFS));
	        // Both the normal and the immediate stop jump the expansion straight to its final
	        // look.
	        _gameStateMachine.ImmediatelyStop.Entered += StopExpandAction;
			_gameStateMachine.Stop.Entered += StopExpandAction;

            // After acceleration, -1 entries in the view reels are overwritten in place on the
            // shared response, so later readers of ViewReels see real symbol ids.
            _gameStateMachine.WaitAccelerationComplete.Exited += () =>
            {
                if (_gameStateMachine.CurrentResponse.ViewReels != null && _gameStateMachine.CurrentResponse.ViewReels.Any(i => i.Contains(-1)))
                {
                    for (int k = 0; k < _gameStateMachine.CurrentResponse.ViewReels.Count; k++)
                    {
                        for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels[k].Count; i++)
                        {
                            // Random.Next(8, 12) excludes its upper bound, so each -1 becomes an
                            // id from 8 to 11.
                            if (_gameStateMachine.CurrentResponse.ViewReels[k][i] == -1)
                            {
                                bool condition = _rnd.Next(100) > 90;
                                if (condition)
                                {
                                    _gameStateMachine.CurrentResponse.ViewReels[k][i] = _rnd.Next(8, 12);
                                }
                                else
                                {
									_gameStateMachine.CurrentResponse.ViewReels[k][i] = _rnd.Next(8, 12);
								}
                            }
                        }
                    }
                }
            };
        }

        public void StopExpandAction()
        {
            // Ending the running sequence first keeps its remaining waits and events from playing
            // after the final state below is set.
            if (_expandAction != null && !_expandAction.IsDone)
                _expandAction.End();

            var resp = _gameStateMachine.CurrentResponse;
            if (resp.SpecialSymbolGroups == null ||
                !resp.SpecialSymbolGroups.Any(g => g.Type == "ReelsExpantion"))
                return;

            var greenScreen = _gameNode.FindById("green_screen");
            var reelsExpGroup = resp.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReelsExpantion");

            // A free spin whose event is not "started" goes to "recovery". Otherwise the state is
            // built from the symbol id, so SymbolId 4 gives "show_4_stop".
            var state = resp.IsFreeSpins && resp.FreeSpinsInfo.Event != "started" ? "recovery" : $"show_{reelsExpGroup.SymbolId}_stop";
            // Symbol id 3 maps to 243 ways, 4 to 576, and any other id to 1125.
            var ways = reelsExpGroup.SymbolId == 3 ? 243 : reelsExpGroup.SymbolId == 4 ? 576 : 1125;
            TotalWinController.SetWaysCount(ways);

            greenScreen.StateMachine.SendEvent(new ParamEvent<string>(state));
        }

		public AbstractAction ExpandReelsInBaseGame()
		{
			var resp = _gameStateMachine.CurrentResponse;
            var list = new List<AbstractAction>();
            // Without an expansion group the result is a zero-length action, so callers can still
            // place it in a sequence.
            if (resp.SpecialSymbolGroups == null || !resp.SpecialSymbolGroups.Any(g => g.Type == "ReelsExpantion"))
                return new EmptyIntervalAction(0);
	
			var greenScreen = _gameNode.FindById("green_screen");

			var reelsExpGroup = resp.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReelsExpantion");
            var state = $"show_{reelsExpGroup.SymbolId}";
            var ways = reelsExpGroup.SymbolId == 3 ? 243 : reelsExpGroup.SymbolId == 4 ? 576 : 1125;

            // The steps are an initial 500 delay, then one instant step that updates the ways
            // count and sends the show event, then a wait as long as the show state's enter
            // animation.
            list.Add(new EmptyIntervalAction(500));
            list.Add(new FuncIntervalAction(() => { TotalWinController.SetWaysCount(ways); greenScreen.StateMachine.SendEvent(new ParamEvent<string>(state));}, true));
			// The target state's enter action must be an AbstractIntervalAction. Otherwise the
			// as-cast gives null and reading Duration throws while the sequence is being built.
			list.Add(new EmptyIntervalAction((greenScreen.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction).Duration));
            _expandAction = new SequenceAction(list);
			return _expandAction;
		}

        public AbstractAction ExpandReelsInFS(bool isRecovery = false)
        {
            var resp = _gameStateMachine.CurrentResponse;
            // Outside recovery, only the free spin whose event is "started" plays the switch-off
            // animation; every other spin gets a zero-length action.
            if (!isRecovery && resp.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);

            // The null-conditional stops a missing group list from throwing. The group is then
            // null and the icon falls back to 3.
            var reelsExpGroup = resp.SpecialSymbolGroups?.FirstOrDefault(g => g.Type == "ReelsExpantion");

            var list = new List<AbstractAction>();
            var greenScreen = _gameNode.FindById("green_screen");
            var panel = _gameNode.FindById("panel");
            // Rebuy info forces icon 3 whatever the group holds. For example, with no rebuy and a
            // group SymbolId of 5, the state is "show_5_off". In recovery the icon value has no
            // effect, because both states become "recovery".
            var iconId = isRecovery ? 0 : resp.FreeSpinReBuyInfo != null ? 3 : reelsExpGroup == null ? 3 : reelsExpGroup.SymbolId;
            var state = isRecovery ? "recovery" : $"show_{iconId}_off";
            var panelState = isRecovery ? "recovery" : "hide";
			list.Add(new FuncIntervalAction(() =>  {
                greenScreen.StateMachine.SendEvent(new ParamEvent<string>(state));
                panel.StateMachine.SendEvent(new ParamEvent<string>(panelState));
            }, true));
            list.Add(new EmptyIntervalAction((greenScreen.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction).Duration));
            return new SequenceAction(list);
        }

        public AbstractAction RestoreReelsInBaseGame()
        {
            var resp = _gameStateMachine.CurrentResponse;
            var list = new List<AbstractAction>();
            // Free spins, and base spins without an expansion group, leave the reels as they are.
            if (resp.IsFreeSpins || resp.SpecialSymbolGroups == null || !resp.SpecialSymbolGroups.Any(g => g.Type == "ReelsExpantion"))
                return new EmptyIntervalAction(0);

            var greenScreen = _gameNode.FindById("green_screen");
            var reelsExpGroup = resp.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "ReelsExpantion");
			var state = $"default";

			// Resets the displayed ways to 243, the same value symbol id 3 maps to, together with
			// the "default" green screen state.
			list.Add(new FuncIntervalAction(() => { TotalWinController.SetWaysCount(243); greenScreen.StateMachine.SendEvent(new ParamEvent<string>(state)); }, true));
			list.Add(new EmptyIntervalAction((greenScreen.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction).Duration));
            return new SequenceAction(list);
		}

        public AbstractAction RestoreReelsAfterFS()
        {
            var list = new List<AbstractAction>();
            var greenScreen = _gameNode.FindById("green_screen");
            var panel = _gameNode.FindById("panel");
            var state = $"default";
            // After a 600 delay the green screen returns to "default", and the panel hidden on
            // free-spin entry is shown again.
            list.Add(new EmptyIntervalAction(600));
            list.Add(new FuncIntervalAction(() => {
                greenScreen.StateMachine.SendEvent(new ParamEvent<string>(state));
                panel.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }, true));
            list.Add(new EmptyIntervalAction((greenScreen.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction).Duration));
            return new SequenceAction(list);
        }

        public AbstractAction AddPrizesOnReels()
        {
            var list = new List<AbstractAction>();

            // Proceeds only for a free spin whose info name contains "super" and whose event is
            // "started". When IsFreeSpins is false, the OR short-circuits before
            // FreeSpinsInfo.Event is read.
            if (!(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("super")) ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return new EmptyIntervalAction(0);
            }

            var addPrizeNode = _gameNode.FindById("wilds_prizes_add");

            // The prize labels are filled as soon as the action is built, before its animation
            // step runs.
            var prizesTexts3 = _gameNode.FindAllById<BitmapTextNode>("prize_txt_3");
            var prizesTexts4 = _gameNode.FindAllById<BitmapTextNode>("prize_txt_4");
            var prizesTexts5 = _gameNode.FindAllById<BitmapTextNode>("prize_txt_5");
            var random = new Random();
            foreach (var prizesText in prizesTexts3)
            {
                // The three label groups use multipliers of 1 to 3, 4 to 6 and 7 to 9, and each
                // label draws its own. With a bet of 100, a prize_txt_3 label shows 100, 200 or
                // 300 in the formatter's notation.
                prizesText.Text = NumberFormatter.FormatLongCoins1K(_slotSession.CurrentBet.Bet * random.Next(1, 4), false, 0);
            }

            foreach (var prizesText in prizesTexts4)
            {
				prizesText.Text = NumberFormatter.FormatLongCoins1K(_slotSession.CurrentBet.Bet * random.Next(4, 7), false, 0);
            }

            foreach (var prizesText in prizesTexts5)
            {
                prizesText.Text = NumberFormatter.FormatLongCoins1K(_slotSession.CurrentBet.Bet * random.Next(7, 10), false, 0);
            }

            // The reels are faded only while "anim_normal" plays; the last step turns the fade off
            // and returns the node to "default".
            list.Add(new FuncIntervalAction(() => { _fadeReelsProvider.EnableFade(true); addPrizeNode.StateMachine.SendEvent(new ParamEvent<string>("anim_normal")); }, true));
            list.Add(new EmptyIntervalAction((addPrizeNode.StateMachine.FindStateById("anim_normal").EnterAction as AbstractIntervalAction).Duration));
            list.Add(new FuncIntervalAction(() => { _fadeReelsProvider.EnableFade(false); addPrizeNode.StateMachine.SendEvent(new ParamEvent<string>("default")); }, true));
            return new SequenceAction(list);
        }
    }
}
