using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{

    /// <summary>
    /// Plays the collection animation for special symbol groups whose Type equals the marker when
    /// the reels stop, and can be skipped through Break.
    /// </summary>
    public class ProgressiveBonusAnimationProvider : GameComponentProvider, Solrivex.Machines.Slots.GameComponentsProviders.TouchProgressiveBraker.IBreakeable
    {
        private SlotAnalytics _slotAnalytics;
        protected readonly reelengine.pcl.src.GameComponents.ISlotGameEngine _gameEngine;
        protected readonly AbstractAction _progressiveAction;
        protected readonly bool _resetWhenCollectingComplete;
        protected readonly int _maxCollectCount;
        protected readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly string _marker;
        protected readonly int _minimalDuration;
        protected IProgressiveBonusActionsProvider _progressiveBonusActionsProvider;
        protected bool _isCanceled = false;

        public ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete, int minimalDuration = 0 ) : base(container)
        {
            _slotAnalytics = container.GetService<SlotAnalytics>();
            _gameEngine = container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _progressiveBonusActionsProvider = container.GetService<IProgressiveBonusActionsProvider>();
            _resetWhenCollectingComplete = resetWhenCollectingComplete;
            _maxCollectCount = maxCollectCount;
            _marker = marker;
            _minimalDuration = minimalDuration;
            // LazyAction defers building the sequence until it runs, so it reads the response
            // current at Stop time rather than at construction.
            _progressiveAction = new LazyAction(() => ProgressiveAction(_gameStateMachine.CurrentResponse, marker));

            // Chains onto any existing Stop enter action, so other stop behaviour still runs
            // first; the analytics event fires after the animation.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0), _progressiveAction, TrackEventAction());
            _gameStateMachine.Init.Entered += () => RecoverProgressiveBonus(_gameStateMachine.CurrentResponse, marker);
            // Resetting on each Stop entry lets every spin be skipped once.
            _gameStateMachine.Stop.Entering += () => _isCanceled = false;
        }

        private AbstractAction TrackEventAction()
        {
            return new FuncIntervalAction(() =>
            {
                if (ProgressiveBonusSymbols(_gameStateMachine.CurrentResponse, _marker).Any())
                {
                    _slotAnalytics.Track("ProgressiveBonusPlayed", 1);
                }
            }, true);
        }

        /// <summary>
        /// Skips only while the slot is stopped, the animation is still running and it was not
        /// already skipped this spin, so the skip event is tracked at most once per spin.
        /// </summary>
        public virtual void Break()
        {
            if (_gameEngine.IsSlotStoped && !_isCanceled && !_progressiveAction.IsDone)
            {
                _progressiveAction.End();
                _progressiveBonusActionsProvider.StopAllAnimations(_marker);
                _progressiveBonusActionsProvider.HideMovingScene();
                _isCanceled = true;
                var slotAnalytics = Container.GetService<SlotAnalytics>();
                slotAnalytics.Track("ProgressiveBonusAnimationSkip", 1);
            }
        }

        /// <summary>
        /// A null SpecialSymbolGroups yields an empty sequence, so callers never see null.
        /// </summary>
        protected virtual IEnumerable<SpecialSymbolGroup> ProgressiveBonusSymbols(ISpinResponse response, string marker) { return response.SpecialSymbolGroups?.Where(group => group.Type == marker) ?? Enumerable.Empty<SpecialSymbolGroup>(); }

        /// <summary>
        /// Restores the collected count and jackpot on Init, using the largest values among the
        /// marker groups. With CollectCount 3, recovery gets 2.
        /// </summary>
        protected virtual void RecoverProgressiveBonus(ISpinResponse response, string marker)
        {
            var collectCount = ProgressiveBonusSymbols(response, marker).Select(p => p.CollectCount).DefaultIfEmpty(0).Max();
            var totalJackpotWin = ProgressiveBonusSymbols(response, marker).Select(p => p.TotalJackPotWin ?? 0.0).DefaultIfEmpty(0).Max();
            if (collectCount > 0)
                _progressiveBonusActionsProvider.ProgressiveRecovery(collectCount.Value - 1, totalJackpotWin, _resetWhenCollectingComplete);
        }

        protected virtual AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            var symbols = ProgressiveBonusSymbols(response, marker);
            var actions = new List<AbstractAction>();
            if (symbols != null && symbols.Any())
            {
                foreach (var symbol in symbols)
                {
                    var symbolAction = new List<AbstractAction>();
                    // Null positions are dropped, and a group without SymbolId yields no positions
                    // at all.
                    var specialSymbolPositions = symbol.Positions.Where(position => position.HasValue && symbol.SymbolId.HasValue);
                    foreach (var position in specialSymbolPositions)
                    {
                        // Per-position wins are used only when the list lines up one-to-one with
                        // Positions; otherwise, or when an entry is null, the win is 0. IndexOf
                        // returns the first match, so duplicate positions share a win.
                        var winAmount = symbol.PositionsWin != null && symbol.PositionsWin.Count == symbol.Positions.Count ?
                            symbol.PositionsWin[symbol.Positions.IndexOf(position)] ?? 0.0 : 0.0;
                        // The icon animation runs alongside the moving-then-progressive scene
                        // pair, with _minimalDuration as a floor on each step's length.
                        symbolAction.Add(
                            new ParallelAction(
                                _progressiveBonusActionsProvider.IconAnimationAction(position.Value),
                                new SequenceAction(
                                    _progressiveBonusActionsProvider.MovingSceneAction(position.Value),
                                    _progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.GetValueOrDefault(), winAmount)
                                )
                                , new EmptyIntervalAction(_minimalDuration)
                            )
                        );
                    }

                    // Reset is appended only when the collected count exactly equals the maximum,
                    // after that group's animations.
                    if (_resetWhenCollectingComplete && SymbolCollectedCount(symbol) == _maxCollectCount)
                    {
                        symbolAction.Add(_progressiveBonusActionsProvider.ResetAction());
                    }

                    actions.Add(new SequenceAction(symbolAction));
                }

                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction(0);
        }
        protected virtual int SymbolCollectedCount(SpecialSymbolGroup symbol) { return symbol.CollectCount.GetValueOrDefault(); }

        /// <summary>
        /// Disposes the actions provider once; the null check makes repeated deinitialization
        /// harmless.
        /// </summary>
        protected override void Deinitialize()
        {
            base.Deinitialize();
            if (_progressiveBonusActionsProvider != null)
            {
                _progressiveBonusActionsProvider.Dispose();
                _progressiveBonusActionsProvider = null;
            }
        }
    }
}
