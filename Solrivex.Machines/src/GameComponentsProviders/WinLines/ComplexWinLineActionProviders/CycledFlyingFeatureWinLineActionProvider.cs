/*
 * Builds a cycled flying-feature win presentation in which the regular and short passes each load
 * their own feature scene with their own fly duration and direction. The constructor captures the
 * strategy provider, lines model and node once, along with all scene settings. Update runs after
 * the base update and creates the three actions from those settings and the spin's win data. With
 * a strategy provider, each action is wrapped by its strategy and the wrapped short action opens
 * the full sequence; without one, the raw actions are published.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;
using Pulse;
using Pulse.Content;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class CycledFlyingFeatureWinLineActionProvider : ComplexWinLIneActionProviderBase
    {
        /// <summary>
        /// May be null when no strategy provider is registered; Update branches on this.
        /// </summary>
        protected IWinLineStrategyProvider _strategyProvider;
        protected IHierarchicContentManager _contentManager;

        private readonly string _regularLinesFeatureSceneName;
        private readonly string _shortLinesFeatureSceneName;

        private readonly int _regularLinesFlyDuration;
        private readonly int _shortLinesFlyDuration;

        private readonly FlyingFeatureWinLineDirection _regularLinesDirection;
        private readonly FlyingFeatureWinLineDirection _shortLinesDirection;

        private readonly int _shortWinLinesTimeLimit;
        private readonly int _shortWinLinesMaxTimeInterval;

        private readonly ILinesModel _lineModel;
        private readonly ILinesNode _lineNode;

        /// <summary>
        /// Short-line time limit and maximum interval are passed only to the short flying action;
        /// the regular action has no time cap.
        /// </summary>
        public CycledFlyingFeatureWinLineActionProvider(ServiceContainer container,
            IHierarchicContentManager contentManager,
            string regularLinesFeatureSceneName,
            string shortLinesFeatureSceneName,
            int regularLinesFlyDuration,
            int shortLinesFlyDuration,
            FlyingFeatureWinLineDirection regularLinesDirection,
            FlyingFeatureWinLineDirection shortLinesDirection,
            int shortWinLinesTimeLimit,
            int shortWinLinesMaxTimeInterval)
            : base(container)
        {
            _strategyProvider = container.GetService<IWinLineStrategyProvider>();
            // The lines model and node are resolved once here, so both providers must be
            // registered before this provider is built, and Update keeps using these instances for
            // every later spin.
            _lineModel = Container.GetService<ILinesModelProvider>().LinesModel;
            _lineNode = Container.GetService<ILinesNodeProvider>().LinesNode;

            _contentManager = contentManager;

            _regularLinesFeatureSceneName = regularLinesFeatureSceneName;
            _shortLinesFeatureSceneName = shortLinesFeatureSceneName;

            _regularLinesFlyDuration = regularLinesFlyDuration;
            _shortLinesFlyDuration = shortLinesFlyDuration;

            _regularLinesDirection = regularLinesDirection;
            _shortLinesDirection = shortLinesDirection;

            _shortWinLinesTimeLimit = shortWinLinesTimeLimit;
            _shortWinLinesMaxTimeInterval = shortWinLinesMaxTimeInterval;
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var allWinLinesAction = new CycledFlyingFeatureWinLineAction(Container, _lineNode, _lineModel, spinConfig, winLines, winPositions, reelSound, _contentManager, _regularLinesFeatureSceneName, _regularLinesFlyDuration, _regularLinesDirection);
            var shortWinLinesAction = new ShortFlyingFeatureWinLineAction(Container, _lineNode, _lineModel, spinConfig, winLines, winPositions, reelSound, _contentManager, _shortLinesFeatureSceneName, _shortLinesFlyDuration, _shortLinesDirection, _shortWinLinesTimeLimit, _shortWinLinesMaxTimeInterval);


            // The special-symbol action uses the animation name anim and takes none of the
            // flying-feature settings.
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // When a strategy provider is registered, each action is wrapped by its strategy; the
            // full sequence reuses the wrapped short action so both play the same way.
            if (_strategyProvider != null)
            {
                ShortWinLineAction = _strategyProvider.GetShortWinLineStrategy().ApplyStrategy(shortWinLinesAction);
                // Order matters: ShortWinLineAction is assigned on the line above before this line
                // reads it; otherwise the sequence would start with the previous spin's action or
                // null.
                WinLineAction = new SequenceAction(ShortWinLineAction, _strategyProvider.GetWinLineStrategy().ApplyStrategy(allWinLinesAction));
                SpecialLineAction = _strategyProvider.GetSpecialWinLineStrategy().ApplyStrategy(specialNWaysAction);
            }
            else
            {
                // Without strategies, the sequence and ShortWinLineAction share the same short
                // instance, so one short pass object appears in both published actions.
                WinLineAction = new SequenceAction(shortWinLinesAction, allWinLinesAction);
                ShortWinLineAction = shortWinLinesAction;
                SpecialLineAction = specialNWaysAction;
            }
        }
    }
}
