/*
 * Keeps an on-screen free-spins multiplier in step with the spin response. One lazily built
 * refresh step is put in front of the enter actions of the FreeSpinsRecovery, Bonus and
 * BeginFreeSpins states. It takes the multiplier from the "CircusStateInfo" group's collect count,
 * shows the "multiplier" scene when the value is above 1, and writes the value into the text node.
 * When the end-of-free-spins popup exits, the multiplier goes back to 1 and the scene is sent to
 * "default". _currentMultiplier is the state these two paths share.
 */
using System;

using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;


using Solrivex.Common.Util;

using reelengine.pcl;

using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;
using Pulse.Actions.Interval;
using System.Diagnostics.Contracts;

namespace Solrivex.Machines.Slots.GameComponentsProviders {
    class Game80MultipliedWinAnimationProvider : GameComponentProvider {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private Node _multiplierScene;
        private BitmapTextNode _multiplierText;

        /// <summary>
        /// 1 stands for no multiplier; both the reset and the refresh without a "CircusStateInfo"
        /// group come back to it.
        /// </summary>
        private double _currentMultiplier = 1;

        public Game80MultipliedWinAnimationProvider(ServiceContainer container) : base(container) {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The one LazyAction is placed first in three sequences, so the display is refreshed
            // before each state's own enter action runs. A missing enter action is replaced with a
            // zero-length wait so the sequence still has two parts.
            var recoverFsAction = new LazyAction(BuildRecoverFsAction);
            // The reset is an Exited event handler rather than a sequence step, so it runs as soon
            // as the popup state is left and adds no wait.
            _gameStateMachine.EndFreeSpinsPopup.Exited += BuildEndFsAction;
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                recoverFsAction,
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
            //Update multiplier on all other features
            _gameStateMachine.Bonus.EnterAction = new SequenceAction(
                recoverFsAction,
                _gameStateMachine.Bonus.EnterAction ?? new EmptyIntervalAction(0));

            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
                recoverFsAction,
                _gameStateMachine.BeginFreeSpins.EnterAction ?? new EmptyIntervalAction(0));

            var gameNode = container.GetService<ISlotGame>().GameNode;
            _multiplierScene = gameNode.FindById<Node>("multiplier");
            // Both nodes are looked up once, at construction, so the game scene must already
            // contain them then.
            _multiplierText = _multiplierScene.FindById<BitmapTextNode>("multipler_text");
        }

        private void BuildEndFsAction() {
            _currentMultiplier = 1;
            _multiplierScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            _multiplierText.Text = _currentMultiplier.ToString();
        }

        private AbstractAction BuildRecoverFsAction() {
            /* While recover, it simply check again if multiplier should be shown or not.
               If a "CircusStateInfo" group is present, its collect count is the current multiplier.
            */
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null) {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "CircusStateInfo")) {
                    // Value requires the first "CircusStateInfo" group to have a collect count; a
                    // null count throws here.
                    _currentMultiplier = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "CircusStateInfo").Select(g => g.CollectCount).FirstOrDefault().Value;
                }
                else {
                    _currentMultiplier = 1;
                }

                if (_currentMultiplier > 1) {
                    _multiplierScene.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }

                //fs recoverable so it needs to update changes
                _multiplierText.Text = _currentMultiplier.ToString();
            }

            // All the work happens while the step is built, so the returned action is only a
            // zero-length wait.
            return new EmptyIntervalAction(0);
        }
    }
}
