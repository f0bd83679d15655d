/*
 * Builds the win actions for a spin in ways-style games, with no lines node or lines model. Update
 * calls the base class, then creates short, full and special N-ways actions from the spin's lines
 * and positions. The long action is a sequence of the short action followed by the full one. No
 * strategy wrapping is applied.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        public NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) 
            : base(container, repeatWinLineSound)
        {
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels,
            IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups,
            ISpinConfig spinConfig)
        {
            // The base call runs first; the three assignments below then set all the actions.
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLineAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            // Only the full action receives the repeat-sound flag.
            var winLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");
            // The same short action instance is both the head of this sequence and the
            // ShortWinLineAction.
            WinLineAction = new SequenceAction(shortWinLineAction, winLineAction);
            ShortWinLineAction = shortWinLineAction;
            SpecialLineAction = specialLineAction;
        }
    }
}
