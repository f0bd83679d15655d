/*
 * Puts a multiplied-win animation in front of the game state machine's Animation state and lets
 * the player skip it by touching the character coin scene. The animation is built lazily each time
 * the state is entered, from the current spin response. For a regular free-spins round with
 * special groups and a positive total win, it plays the character's custom MultiplyWin action,
 * shows the win before multiplication and sends the multiplier label to the multiplier node;
 * otherwise it is empty. Touching the coin records an analytics event and ends the lazy action.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game58MultipliedWinAnimationProvider : GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly CharacterAnimationProvider _characterAnimationProvider;
        private readonly SlotAnalytics _slotAnalytics;

        public Game58MultipliedWinAnimationProvider(ServiceContainer container)
            : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _characterAnimationProvider = container.GetService<CharacterAnimationProvider>();
            _slotAnalytics = container.GetService<SlotAnalytics>();

            // The same LazyAction instance is placed in the state's enter sequence and captured by
            // the touch handler, so End from the handler stops the action the state is running.
            var animationAction = new LazyAction(BuildAnimationAction);

            // The animation comes first in the sequence, so it finishes or is skipped before any
            // enter action that was already set runs.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(
                animationAction,
                _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction()
                );

            var skipCollectBtn = _characterAnimationProvider.GetCharacterScene("coin_mobile.scene");
            // The touchable area spans the scene's full bounding rect, measured from its local
            // origin.
            skipCollectBtn.TouchableArea = new Rectangle(0, 0, skipCollectBtn.BoundingRect.Width, skipCollectBtn.BoundingRect.Height);
            skipCollectBtn.IsTouchable = true;
            skipCollectBtn.TouchEvent += (sender, e) =>
                {
                    _slotAnalytics.Track(string.Format("SkipFeature_{0}", "MultiplyWin"));
                    animationAction.End();
                };
        }

        private AbstractAction BuildAnimationAction()
        {
            // The null checks guard the property reads that follow, and only a free-spins round
            // named regular with a positive total win gets the animation.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                && _gameStateMachine.CurrentResponse.TotalWin > 0
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "regular")
            {
                var collectAction = _characterAnimationProvider.PerformActionsWithGameStateMachine(CharacterActionTypes.Custom, "MultiplyWin");

                var characterScene = _characterAnimationProvider.GetCharacterScene("coin_mobile.scene");

                // The multiplier is the TotalJackPotWin of the first MultiplyWin group, and 2 is
                // used when there is no such group or its value is null. For example, a total win
                // of 300 with multiplier 3 shows 100 before the multiplier is applied.
                var winMultiplier = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "MultiplyWin").Select(g => g.TotalJackPotWin).FirstOrDefault() ?? 2;
                var originText = _gameStateMachine.CurrentResponse.TotalWin / winMultiplier;
                var coinText = characterScene.FindById<BitmapTextNode>("total_win_text");
                return new SequenceAction
                    (
                        new ParallelAction
                        (
                            collectAction,
                            new FuncIntervalAction(() =>
                            {
                                coinText.Text = NumberFormatter.Format(originText, 2);
                            }),
                            new FuncIntervalAction(() =>
                            {
                                // The event parameter is the multiplier with an x in front, for
                                // example "x3" for a multiplier of 3.
                                characterScene.FindById("multiplier").StateMachine.SendEvent(
                                    new ParamEvent<string>(string.Format("x{0}", winMultiplier))
                                );
                            })
                        )
                    );
            }
            else
            {
                return new EmptyIntervalAction();
            }
        }
    }
}
