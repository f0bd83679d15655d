/*
 * Plays a win-multiplying animation on the coin character when the Animation state is entered
 * during the two multiplier free spins modes. The displayed win counts up from the pre-multiplier
 * amount to the response's total. The constructor prepends a lazily built action to the state's
 * existing enter action, so BuildAnimationAction runs only on entry and reads that spin's
 * response. Tapping the coin scene logs an analytics event and ends the lazy action early.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game48
{
    class Game48MultipliedWinAnimationProvider : GameComponentProvider
    {

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly CharacterAnimationProvider _characterAnimationProvider;
        private readonly SlotAnalytics _slotAnalytics;
        public Game48MultipliedWinAnimationProvider(ServiceContainer container) : base(container)
        {
            {
                _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
                _characterAnimationProvider = container.GetService<CharacterAnimationProvider>();
                _slotAnalytics = container.GetService<SlotAnalytics>();
                var animationAction = new LazyAction(() => BuildAnimationAction());
                // The animation runs before whatever enter action was already set; when none was
                // set, an empty interval keeps the sequence valid.
                _gameStateMachine.Animation.EnterAction = new SequenceAction(
                        animationAction,
                        _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction());

                var coinNode = _characterAnimationProvider.GetCharacterScene(@"coin_mobile.scene");
                // The touch area spans the scene's full bounding size, starting at its local
                // origin.
                coinNode.TouchableArea = new Rectangle(0, 0, coinNode.BoundingRect.Width, coinNode.BoundingRect.Height);
                coinNode.IsTouchable = true;
                coinNode.TouchEvent += (sender, e) =>
                {
                    _slotAnalytics.Track($@"SkipFeature_{@"MultiplyingWins"}");
                    // Ending the shared lazy action skips the rest of the animation for this spin;
                    // the tracked name resolves to "SkipFeature_MultiplyingWins".
                    animationAction.End();
                };
            }
        }

        private AbstractAction BuildAnimationAction()
        {
            // Only responses with a positive total win in "freeSpins0" or "freeSpins1" animate;
            // anything else gets an empty interval.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.TotalWin > 0d
                && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == @"freeSpins0"
                    || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == @"freeSpins1"))
            {
                var characterAction = _characterAnimationProvider.PerformActionsWithGameStateMachine(CharacterController.CharacterActions.CharacterActionTypes.Custom, @"MultipliedWin");
                AbstractAction winScreenAction;
                double relicJackpotWin = 0d;
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JackpotIncrement"))
                {
                    // A jackpot share recorded in a "JackpotIncrement" group, which
                    // Game48PersonalJackpotCounterProvider appends to the response, is kept out of
                    // the multiplier arithmetic. A missing TotalJackPotWin counts as 0.
                    relicJackpotWin = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JackpotIncrement").TotalJackPotWin.GetValueOrDefault();
                }
                var multiplier = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == @"freeSpins0" ? 2 : 3;
                // The jackpot part is not multiplied, so it is removed before dividing and added
                // back afterwards. For example, TotalWin 130 with a 10 jackpot under x3 gives (130
                // - 10) / 3 + 10 = 50.
                double originalWin = (_gameStateMachine.CurrentResponse.TotalWin - relicJackpotWin) / multiplier + relicJackpotWin;
                // Counts linearly from the floored original win to the total over a duration of
                // 200, flooring every shown value. In the example above, the text climbs from 50
                // to 130.
                var incrementAction = new InterpolateIntervalAction<double>
                {
                    Duration = 200,
                    StartValue = global::System.Math.Floor(originalWin),
                    EndValue = _gameStateMachine.CurrentResponse.TotalWin,
                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                };
                incrementAction.ValueChange += (value) => SetWin(global::System.Math.Floor(value));

                // Big wins first reset the text to 1, wait 1000, run a 1200-long interval showing
                // the floored original win, wait 2200 and then count up. Plain wins show the
                // original win, wait 2000 and count up.
                if (!string.IsNullOrEmpty(_gameStateMachine.CurrentResponse.BigWinName))
                {
                    var preInterpolateAction = new InterpolateIntervalAction<double>
                    {
                        Duration = 1200,
                        StartValue = 1d,
                        EndValue = global::System.Math.Floor(originalWin),
                        InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                    };
                    preInterpolateAction.ValueChange += (value) => SetWin(global::System.Math.Floor(originalWin));

                    winScreenAction = new SequenceAction(
                        new FuncIntervalAction(() => SetWin(1d)),
                        new EmptyIntervalAction(1000),
                        preInterpolateAction,
                        new EmptyIntervalAction(2200),
                        incrementAction);
                }
                else
                {
                    winScreenAction = new SequenceAction(
                        new FuncIntervalAction(() => SetWin(global::System.Math.Floor(originalWin))),
                        new EmptyIntervalAction(2000),
                        incrementAction);
                }

                // The coin's MultipliedWin character action plays alongside the text sequence.
                return new ParallelAction(characterAction, winScreenAction);
            }
            else
            {
                return new EmptyIntervalAction();
            }
        }

        private void SetWin(double win)
        {
            var winTextNodes = _characterAnimationProvider.GetCharacterScene(@"coin_mobile.scene").FindAllById<Pulse.Scene.TextRendererNode>(@"win_text");
            // Every "win_text" node in the coin scene gets the same formatted value.
            winTextNodes.ForEach(n => n.Text = global::Solrivex.Common.Util.NumberFormatter.Format(win));
        }
    }
}
