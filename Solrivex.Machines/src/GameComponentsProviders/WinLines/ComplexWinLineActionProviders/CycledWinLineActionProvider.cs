/*
 * Builds the win-line actions for a spin, using cycled morphing lines plus short win lines drawn
 * with icons. It first runs the morphing provider's Update, then replaces all three actions with
 * its own. The long action is a sequence: short lines first, then the cycled morphing lines. When
 * an IWinLineStrategyProvider is registered, its strategies wrap the short, long and special
 * actions.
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
    public class CycledWinLineActionProvider : MorphingWinLineActionProvider
    {
        public CycledWinLineActionProvider(ServiceContainer container, IGameResourcesProvider resourcesProvider, bool repeatWinLineSound = true) 
            : base(container, resourcesProvider, repeatWinLineSound)
        {
        }
 
        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            // The base call builds and assigns the morphing actions; every one of them is
            // overwritten below.
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var linesModel = Container.GetService<ILinesModelProvider>().LinesModel;
            var linesNode = Container.GetService<ILinesNodeProvider>().LinesNode;
            // The same lines node, lines model and spin data feed all three new actions.
            var winLineAction = new CycledMorphingWinLineAction(Container, linesNode, linesModel, spinConfig, winLines, winPositions, reelSound, _resourcesProvider, _repeatWinLineSound);
            var shortWinLineAction = new ShortWinLinesWithIconsAction(Container, linesNode, linesModel, spinConfig, winLines, winPositions, reelSound, _resourcesProvider);
            // The special action is the N-ways one with the "anim" event name, as in the base
            // class.
            var specialLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            if (_strategyProvider != null)
            {
                var shortWinLineStrategyProvider = _strategyProvider.GetShortWinLineStrategy();
                // The wrapped short action is stored first because the sequence below reuses it.
                ShortWinLineAction = shortWinLineStrategyProvider.ApplyStrategy(shortWinLineAction);
 
                var morphingWinLineStrategyProvider = _strategyProvider.GetWinLineStrategy();
                // The sequence starts with the strategy-wrapped short action, then plays the
                // wrapped cycled morphing action.
                WinLineAction = new SequenceAction(ShortWinLineAction, morphingWinLineStrategyProvider.ApplyStrategy(winLineAction));

                var specialWinLineStrategy = _strategyProvider.GetSpecialWinLineStrategy();
                SpecialLineAction = specialWinLineStrategy.ApplyStrategy(specialLineAction);
            }
            else
            {
                // Without strategies, the same unwrapped short action is both the head of the
                // sequence and ShortWinLineAction.
                WinLineAction = new SequenceAction(shortWinLineAction, winLineAction);
                ShortWinLineAction = shortWinLineAction;
                SpecialLineAction = specialLineAction;
            }
        }
    }
}
