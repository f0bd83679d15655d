/*
 * Runs the multiplier display for the free-spins variant marked "fsoption2". Leaving Scatter shows
 * the scene at 1 when the free-spins name contains that marker. Each time FreeSpins is entered,
 * the scene first plays "anim" and shows one more than the "MultipliedTotalWin" group's
 * TotalJackPotWin. FreeSpinsRecovery rebuilds the same value but sends "show". When the end popup
 * exits, the value resets to 1 and the scene is sent to "default". _currentMultiplier is the value
 * all these handlers share.
 */
using System;
using System.Linq;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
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

namespace Solrivex.Machines.Slots.GameComponentsProviders {
    class Game83MultipliedWinAnimationProvider : GameComponentProvider {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private Node _multiplierScene;
        private BitmapTextNode _multiplierText;

        private double _currentMultiplier = 1;

        public Game83MultipliedWinAnimationProvider(ServiceContainer container) : base(container) {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The animation step comes before the FreeSpins state's own enter action, and a
            // missing enter action is replaced with a zero-length wait.
            var animationAction = new LazyAction(BuildAnimationAction);
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                animationAction,
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(0));
            _gameStateMachine.Scatter.Exited += BuildBeginFsAction;
            _gameStateMachine.EndFreeSpinsPopup.Exited += BuildEndFsAction;
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(BuildRecoverFsAction),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));
            var gameNode = container.GetService<ISlotGame>().GameNode;
            _multiplierScene = gameNode.FindById<Node>("multiplier");
            _multiplierText = _multiplierScene.FindById<BitmapTextNode>("multipler_text");
        }

        private AbstractAction BuildAnimationAction() {
            // All four conditions must hold: free-spins info exists, groups exist, some group type
            // contains "fsoption2" as a substring, and one group's type is exactly
            // "MultipliedTotalWin". Otherwise the display does not change.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                && (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type.Contains("fsoption2")) &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "MultipliedTotalWin"))) {
                _multiplierScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                // The displayed value is TotalJackPotWin plus one, so 2 shows as 3. Value requires
                // the first matching group's TotalJackPotWin to be set, or it throws.
                _currentMultiplier = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "MultipliedTotalWin").Select(g => g.TotalJackPotWin).FirstOrDefault().Value + 1;

                _multiplierText.Text = _currentMultiplier.ToString();
            }

            return new EmptyIntervalAction(0);
        }

        private void BuildBeginFsAction() {
            // Here the marker is searched for in the free-spins name, not in group types, and Name
            // must not be null.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("fsoption2")) {
                _currentMultiplier = 1;
                _multiplierScene.StateMachine.SendEvent(new ParamEvent<string>("show"));
                _multiplierText.Text = _currentMultiplier.ToString();
            }
        }

        private void BuildEndFsAction() {
            _currentMultiplier = 1;
            _multiplierScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            _multiplierText.Text = _currentMultiplier.ToString();
        }

        /// <summary>
        /// Matches the animation step's calculation but sends "show" instead of "anim". It falls
        /// back to 1 when there is no "MultipliedTotalWin" group. For example, TotalJackPotWin 4
        /// restores 5. Responses without the "fsoption2" group leave the display as it was.
        /// </summary>
        private AbstractAction BuildRecoverFsAction() {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type.Contains("fsoption2"))) {
                _multiplierScene.StateMachine.SendEvent(new ParamEvent<string>("show"));

                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "MultipliedTotalWin")) {
                    _currentMultiplier = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "MultipliedTotalWin").Select(g => g.TotalJackPotWin).FirstOrDefault().Value;
                    // The increment applies the same plus-one offset as BuildAnimationAction, so
                    // both paths show the same number for the same response.
                    _currentMultiplier++;
                }
                else {
                    _currentMultiplier = 1;
                }

                //fs recoverable so it needs to update changes
                _multiplierText.Text = _currentMultiplier.ToString();
            }

            return new EmptyIntervalAction(0);
        }
    }
}
