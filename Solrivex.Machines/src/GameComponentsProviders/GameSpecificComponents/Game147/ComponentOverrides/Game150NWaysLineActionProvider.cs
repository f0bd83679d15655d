/*
 * Rebuilds the n-ways win-line actions after the base update, like the Game147 provider. Here the
 * group types that drop the short win lines come from the list given to the constructor instead of
 * fixed names. Without that list, WinLineAction always plays the short win lines and then the main
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    public class Game150NWaysLineActionProvider : NWaysLineActionProvider
    {
        /// <summary>
        /// When this list is null, which is the default, no group type can match, so the short win
        /// lines are never skipped.
        /// </summary>
        readonly List<string> _skipShorWinLinesGroup;

        public Game150NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true,List<string> skipShorWinLinesGroup = null) : base(container, repeatWinLineSound)
        {
            _skipShorWinLinesGroup = skipShorWinLinesGroup;
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups,
            ISpinConfig spinConfig)
        {
            base.Update(reelSound,winLines, viewReels, winPositions, specialSymbolGroups,spinConfig);

            var shortWinLinesAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var mainWinLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialLinesAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // Matching uses exact string equality through List.Contains. Example: with the list
            // ["OpenedLetter"], a spin that has an "OpenedLetter" group plays only the main win
            // lines.
            if (specialSymbolGroups != null
                && _skipShorWinLinesGroup !=null
                && specialSymbolGroups.Any(arg => _skipShorWinLinesGroup.Contains(arg.Type)))
            {
                WinLineAction = new SequenceAction(mainWinLinesAction);
            }
            else
            {
                WinLineAction = new SequenceAction(shortWinLinesAction, mainWinLinesAction);
            }
            
            // ShortWinLineAction holds the short action whichever branch was taken.
            ShortWinLineAction = shortWinLinesAction;
            SpecialLineAction = specialLinesAction;
        }

    }
}
