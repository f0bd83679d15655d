/*
 * Builds the win-line actions for a spin from morphing win lines and plain short win lines. Update
 * first calls the base class. It then creates a long morphing action, a short action and an N-ways
 * special action from the spin's lines and positions. The long action is a sequence of the short
 * action followed by the morphing one. An optional IWinLineStrategyProvider from the container
 * wraps each action before it is assigned.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class MorphingWinLineActionProvider : ComplexWinLIneActionProviderBase
    {
        /// <summary>
        /// Both fields are protected so derived providers such as the cycled one can build their
        /// own actions with them.
        /// </summary>
        protected IGameResourcesProvider _resourcesProvider;
        protected IWinLineStrategyProvider _strategyProvider;

        public MorphingWinLineActionProvider(ServiceContainer container, IGameResourcesProvider resourcesProvider, bool repeatWinLineSound = true) 
            : base(container, repeatWinLineSound)
        {
            _resourcesProvider = resourcesProvider;
            // Stays null when no strategy service is registered, which selects the unwrapped
            // branch in Update.
            _strategyProvider = container.GetService<IWinLineStrategyProvider>();
        }
 
        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var linesModel = Container.GetService<ILinesModelProvider>().LinesModel;
            var linesNode = Container.GetService<ILinesNodeProvider>().LinesNode;
            // The repeat-sound flag passed to the constructor only reaches the long morphing
            // action.
            var winLineAction = new MorphingWinLineAction(Container, linesNode, linesModel, spinConfig, winLines, winPositions, reelSound, _resourcesProvider, _repeatWinLineSound);
            var shortWinLineAction = new ShortWinLinesAction(Container, linesNode, linesModel, spinConfig, winLines, winPositions, reelSound);
            var specialLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // Each strategy is fetched and applied on every Update call, so a new spin gets
            // freshly wrapped actions.
            if (_strategyProvider != null)
            {
                var winLineStrategyProvider = _strategyProvider.GetWinLineStrategy();
                var morphingWinLineAction = winLineStrategyProvider.ApplyStrategy(winLineAction);

                var shortWinLineStrategyProvider = _strategyProvider.GetShortWinLineStrategy();
                ShortWinLineAction = shortWinLineStrategyProvider.ApplyStrategy(shortWinLineAction);

                var specialWinLineStrategyProvider = _strategyProvider.GetSpecialWinLineStrategy();
                SpecialLineAction = specialWinLineStrategyProvider.ApplyStrategy(specialLineAction);

                // Here the sequence pairs the unwrapped short action with the wrapped morphing
                // action, while ShortWinLineAction holds the wrapped short action.
                WinLineAction = new SequenceAction(shortWinLineAction, morphingWinLineAction);
            }
            else
            {
                // Without strategies, the sequence and ShortWinLineAction share the same short
                // action instance.
                WinLineAction = new SequenceAction(shortWinLineAction, winLineAction);
                ShortWinLineAction = shortWinLineAction;
                SpecialLineAction = specialLineAction;
            }
        }
    }
}
