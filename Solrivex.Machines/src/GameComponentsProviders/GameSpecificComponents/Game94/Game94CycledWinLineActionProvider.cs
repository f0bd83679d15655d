/*
 * Rebuilds the cycled win-line actions for a spin. After the base update it creates a short
 * per-line action with icons, a ways-based line action and a special-symbol action, using services
 * taken from the container.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    public class Game94CycledWinLineActionProvider : MorphingWinLineActionProvider
    {
        public Game94CycledWinLineActionProvider(ServiceContainer container, IGameResourcesProvider resourcesProvider, bool repeatWinLineSound = true)
            : base(container, resourcesProvider, repeatWinLineSound)
        { }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions,
            IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            // The base update runs first, so its work is done before the actions below replace
            // WinLineAction, ShortWinLineAction and SpecialLineAction.
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);
            var linesModel = Container.GetService<ILinesModelProvider>().LinesModel;
            var linesNode = Container.GetService<ILinesNodeProvider>().LinesNode;
            // Passes on the sound-repeat flag given to the constructor, which defaults to true.
            var winAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var shortWinAction = new Game94ShortWinLinesWithIconsAction(Container, linesNode, linesModel, spinConfig, winLines, winPositions, reelSound, _resourcesProvider);
            var specialAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // The short action plays before the ways action. The same short action instance is
            // also exposed as ShortWinLineAction, so both uses share one object.
            WinLineAction = new SequenceAction(shortWinAction, winAction);

            ShortWinLineAction = shortWinAction;
            SpecialLineAction = specialAction;
        }
    }
}
