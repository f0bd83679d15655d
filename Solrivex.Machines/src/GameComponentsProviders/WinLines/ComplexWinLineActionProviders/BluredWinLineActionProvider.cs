/*
 * Builds the blurred win-line presentation. Update fetches the lines model and node, then creates
 * three actions: a blur action over all win lines, a short action that shows lines with icons, and
 * a special-symbol action. When a win-line strategy provider is registered, each action is wrapped
 * by its matching strategy before it is published; otherwise the raw actions are used. In both
 * branches the full action plays the short pass before the all-lines pass.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class BluredWinLineActionProvider : ComplexWinLIneActionProviderBase
    {
        private readonly IWinLineStrategyProvider _strategyProvider;
        private readonly IGameResourcesProvider _resourcesProvider;

        public BluredWinLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container, repeatWinLineSound)
        {
            // The strategy provider may be absent; Update checks it for null to choose between
            // wrapped and raw actions.
            _strategyProvider = container.GetService<IWinLineStrategyProvider>();
            _resourcesProvider = container.GetService<IGameResourcesProvider>();
        }

        public override void Update(ReelEngine.GameComponents.IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            // Lines model and node are looked up on every Update rather than cached in a field, so
            // each spin uses the instances registered at that moment.
            var linesModel = Container.GetService<ILinesModelProvider>().LinesModel;
            var linesNode = Container.GetService<ILinesNodeProvider>().LinesNode;

            var allWinLinesAction = new BlurWinLinesAction(Container, linesNode, linesModel, spinConfig, winLines, winPositions, reelSound, _repeatWinLineSound);
            var shortWinLinesAction = new ShortWinLinesWithIconsAction(Container, linesNode, linesModel, spinConfig, winLines, winPositions, reelSound, _resourcesProvider);
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // Here the full sequence starts with the unwrapped short action, so the short strategy
            // applies only when ShortWinLineAction is played on its own.
            if (_strategyProvider != null)
            {
                // The wrapped result, not the raw allWinLinesAction, becomes the second step of
                // the full sequence below.
                var winLineAction = _strategyProvider.GetWinLineStrategy().ApplyStrategy(allWinLinesAction);
                ShortWinLineAction = _strategyProvider.GetShortWinLineStrategy().ApplyStrategy(shortWinLinesAction);
                SpecialLineAction = _strategyProvider.GetSpecialWinLineStrategy().ApplyStrategy(specialNWaysAction);

                WinLineAction = new SequenceAction(shortWinLinesAction, winLineAction);
            }
            else
            {
                WinLineAction = new SequenceAction(shortWinLinesAction, allWinLinesAction);
                ShortWinLineAction = shortWinLinesAction;
                SpecialLineAction = specialNWaysAction;
            }
        }
    }
}
