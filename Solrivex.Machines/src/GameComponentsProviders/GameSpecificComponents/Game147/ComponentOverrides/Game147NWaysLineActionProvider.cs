/*
 * Rebuilds the n-ways win-line actions after the base update. When any special symbol group has
 * type "MysteryBonusSymbols" or "OpenedLetter", WinLineAction plays only the main win lines.
 * Otherwise it plays the short win lines and then the main ones.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    public class Game147NWaysLineActionProvider : NWaysLineActionProvider
    {
        public Game147NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) :
            base(container, repeatWinLineSound)
        {
        }

        public override void Update(
            IReelSoundModel reelSound,
            List<Line> winLines,
            List<List<int>> viewReels,
            IList<ReelWinPostion> winPositions, 
            IList<SpecialSymbolGroup> specialSymbolGroups,
            ISpinConfig spinConfig)
        {
            // The base update runs first. The three properties are assigned after it, so the
            // values set here are the ones left in place.
            base.Update(reelSound,winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLinesAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var mainWinLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialLinesAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // A null group list counts as no match, which selects the short-then-main sequence.
            if (specialSymbolGroups != null
                && specialSymbolGroups.Any(arg =>arg.Type =="MysteryBonusSymbols" ||arg.Type =="OpenedLetter"))
            {
                WinLineAction = new SequenceAction(mainWinLinesAction);
            }
            else
            {
                WinLineAction = new SequenceAction(shortWinLinesAction, mainWinLinesAction);
            }
            
            // ShortWinLineAction is always set to the short action, even when WinLineAction leaves
            // it out.
            ShortWinLineAction = shortWinLinesAction;
            SpecialLineAction = specialLinesAction;
        }
    }
}
