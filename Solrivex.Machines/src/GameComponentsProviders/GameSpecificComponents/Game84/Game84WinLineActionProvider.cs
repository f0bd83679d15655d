/*
 * Builds the win-presentation actions for this game's spins. Update assembles a short-win-lines
 * sequence: reel fade on, the main wins, any extra wins from the response's AdditionalData, then
 * fade off. It also assembles a special-lines sequence: fade on, then SpecialNWaysAction. When a
 * strategy provider exists, both are passed through it, and WinLineAction is left empty either
 * way. When the response marks cells with a "HiddenReplace" group or extra-win data, the wins are
 * bracketed by two steps. An explosion step first animates those cells and switches them to the
 * marker's symbol, and a refresh step afterwards switches them to symbol 13.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game84WinLineActionProvider : MorphingWinLineActionProvider
    {
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly IIconsSoundModel _iconsSoundModel;
        /// <summary>
        /// Group type in SpecialSymbolGroups that lists the cells to explode before the main short
        /// wins.
        /// </summary>
        private readonly string _marker = "HiddenReplace";
        /// <summary>
        /// Symbol whose icon sound plays on explosions and whose drawable the refreshed cells take.
        /// </summary>
        private readonly int _explosionSymbolId = 13;

        public Game84WinLineActionProvider(ServiceContainer container,
            IGameResourcesProvider resourcesProvider, bool repeatWinLineSound = true)
            : base(container, resourcesProvider, repeatWinLineSound)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Cast to the concrete ReelsEngine, which supplies IconAnimationHelper and the entity
            // engine used to swap cell drawables.
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
            _iconsSoundModel = Container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels,
            IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            ILinesModel linesModel = Container.GetService<ILinesModelProvider>().LinesModel;
            ILinesNode linesNode = Container.GetService<ILinesNodeProvider>().LinesNode;
            var shortWinLines = new SequenceAction(
                new FuncIntervalAction(()  =>
                {
                    // Fade turns on when there are win lines, or when there are win positions and
                    // the spin is a bonus or free spin or any position has type
                    // "PayingSpecSymbol". A base-game spin with only ordinary win positions and no
                    // lines gets no fade. CurrentResponse is read when the action plays.
                    if (_fadeReelsProvider != null && (((winLines?.Count > 0) || (((winPositions?.Count > 0) && (((_gameStateMachine.CurrentResponse.IsBonus == true) || (_gameStateMachine.CurrentResponse.IsFreeSpins == true)) || winPositions.Any(x => x.Type == "PayingSpecSymbol")))))))
                    {
                        _fadeReelsProvider.EnableFade(true);
                    }
                }, true),
                SimpleShortWinLinesAction(linesNode, linesModel, spinConfig, winLines, winPositions, reelSound),
                GetExtraShortWinLines(linesNode, linesModel, spinConfig, winPositions, reelSound));
            var specialLines = new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    // Same fade condition as the short sequence; only the short sequence turns the
                    // fade off again at its end.
                    if (_fadeReelsProvider != null && (((winLines?.Count > 0) || (((winPositions?.Count > 0) && (((_gameStateMachine.CurrentResponse.IsBonus == true) || (_gameStateMachine.CurrentResponse.IsFreeSpins == true)) || winPositions.Any(x => x.Type == "PayingSpecSymbol")))))))
                    {
                        _fadeReelsProvider.EnableFade(true);
                    }
                }, true),
                new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim"));

            if (_strategyProvider != null)
            {
                ShortWinLineAction = _strategyProvider.GetShortWinLineStrategy().ApplyStrategy(shortWinLines);
                // WinLineAction is empty on both branches, so wins are shown only through the
                // short and special actions.
                WinLineAction = new EmptyIntervalAction(0);
                SpecialLineAction = _strategyProvider.GetSpecialWinLineStrategy().ApplyStrategy(specialLines);
            }
            else
            {
                WinLineAction = new EmptyIntervalAction(0);
                ShortWinLineAction = shortWinLines;
                SpecialLineAction = specialLines;
            }
        }

        AbstractAction SimpleShortWinLinesAction(ILinesNode lineNode, ILinesModel lineModel, ISpinConfig spinConfig, List<Line> winLines,
            IList<ReelWinPostion> winPositions, IReelSoundModel reelSound)
        {
            var markerPos = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == _marker);
            // Without a marker group, or with one lacking Positions, plain short wins play with no
            // explosion or refresh. A missing SymbolId falls back to 0.
            if (markerPos?.Positions != null)
            {
                var symNumber = markerPos.SymbolId ?? 0;
                // Order matters: cells take the marker symbol before the wins are drawn and take
                // _explosionSymbolId only after them.
                return new SequenceAction(ExplosionAction(markerPos.Positions, symNumber), new ShortWinLinesWithIconsAction(Container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound, _resourcesProvider), RefreshIconsAction(markerPos.Positions));
            }else
            return new ShortWinLinesWithIconsAction(Container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound, _resourcesProvider);
        }

        AbstractAction GetExtraShortWinLines(ILinesNode lineNode, ILinesModel lineModel, ISpinConfig spinConfig, IList<ReelWinPostion> winPositions,
            IReelSoundModel reelSound)
        {
            // Extra wins are used only when AdditionalData is an InternalExtraWinSymbolsSpecGroup.
            // Any other type yields null, which leaves just the fade-off step.
            var extraSymbolsPositionsResponse = _gameStateMachine.CurrentResponse.AdditionalData as InternalExtraWinSymbolsSpecGroup;

            if (extraSymbolsPositionsResponse?.Positions != null)
            {
                var winLines = extraSymbolsPositionsResponse.WinLines;
                var markerId = extraSymbolsPositionsResponse.SymbolId ?? 0;
                return new SequenceAction
                           (ExplosionAction(extraSymbolsPositionsResponse.Positions, markerId),
                            new ShortWinLinesWithIconsAction(Container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound, _resourcesProvider),
                            RefreshIconsAction(extraSymbolsPositionsResponse.Positions),
                            new FuncIntervalAction(()=> { _fadeReelsProvider.EnableFade(false); }, true));
            }
            else
            {
                // The fade is switched off last in both branches, ending the fade started at the
                // head of the short sequence.
                return new FuncIntervalAction(()=> { _fadeReelsProvider.EnableFade(false); },true); ;
            }
        }

        private AbstractAction ExplosionAction(IEnumerable<int?> positions, int symbolId)
        {
            var actions = new List<AbstractIntervalAction>();
            foreach (var pos in positions)
            {
                var symbolActions = new List<AbstractIntervalAction>();
                // A null position is treated as position 0, and only the first entity at that
                // position is animated and changed.
                var placeholderEntity = _iconAnimationHelper.GetEntities(pos ?? 0).FirstOrDefault();
                // Starting the animation runs alongside an empty wait as long as the longest
                // animation at that position, so the drawable swap after it waits for the
                // animation.
                symbolActions.Add(new ParallelIntervalAction(
                    new SequenceIntervalAction(new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(placeholderEntity, "anim_" + symbolId, false), true)),
                    new EmptyIntervalAction(_iconAnimationHelper.GetMaxAnimDurationOnFinalPosition(pos ?? 0, "anim_" + (symbolId)))));

                // Sets the entity's DrawableIndex component to symbolId, so the cell shows that
                // symbol from then on.
                symbolActions.Add(new FuncIntervalAction(() => { placeholderEntity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), symbolId); }, true));

                actions.Add(new SequenceIntervalAction(symbolActions));
            }
            // One sound step per call, run in parallel with every position: the icon sound of
            // _explosionSymbolId is stopped and then played again.
            actions.Add(new FuncIntervalAction(() => { _iconsSoundModel.GetIconSound(_explosionSymbolId).Stop(String.Empty); _iconsSoundModel.GetIconSound(_explosionSymbolId).Play(String.Empty);}, true));

            return actions.Any() ? new ParallelIntervalAction(actions) : new EmptyIntervalAction(0);
        }

        private AbstractAction RefreshIconsAction(IEnumerable<int?> positions)
        {  
            var actions = new List<AbstractIntervalAction>();
            foreach (var pos in positions)
            {
                var symbolActions = new List<AbstractIntervalAction>();
                var placeholderEntity = _iconAnimationHelper.GetEntities(pos ?? 0).FirstOrDefault();
                // Each listed cell's drawable becomes _explosionSymbolId once the wins drawn over
                // the exploded cells are done.
                symbolActions.Add(new FuncIntervalAction(() => { placeholderEntity.Set<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), _explosionSymbolId); }, true));

                actions.Add(new SequenceIntervalAction(symbolActions));
            }
            return actions.Any() ? new ParallelIntervalAction(actions) : new EmptyIntervalAction(0);
        }
    }
}
