/*
 * Builds game 146's win line animations after each spin result. Update lets the base provider run
 * first. It then creates short, full and special n-ways actions from the same lines and positions,
 * and assigns them to WinLineAction, ShortWinLineAction and SpecialLineAction. Which action goes
 * where depends on whether an "Activated" special group exists and whether there are any win
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameComponents;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    public class Game146NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        public Game146NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) :
            base(container, repeatWinLineSound) { }


        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<System.Collections.Generic.List<int>> viewReels, 
            IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound,winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);
            var shortNWaysLines = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var nwaysLines = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");
            // A null group list counts as having no "Activated" group.
            var jackPotExist = specialSymbolGroups != null && specialSymbolGroups.Any(g => g.Type == "Activated");
            // With an "Activated" group the short pass is dropped and only the full n-ways lines
            // play; otherwise the short lines play before the full ones.
            WinLineAction = jackPotExist ? new SequenceAction(nwaysLines) : new SequenceAction(shortNWaysLines, nwaysLines);
            // WinLineAction and ShortWinLineAction share this one short action instance.
            ShortWinLineAction = shortNWaysLines;
            // With no win positions, whether null or empty, the special action using the "anim"
            // animation plays instead of the short lines.
            if (winPositions == null || winPositions.Count == 0)
            {
                SpecialLineAction = new SequenceAction(specialNWaysAction);
            }
            else
            {
                SpecialLineAction = new SequenceAction(shortNWaysLines);
            }
        }
    }
}
