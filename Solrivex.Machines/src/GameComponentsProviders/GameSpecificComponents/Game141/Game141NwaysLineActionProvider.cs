/*
 * Game141's n-ways win line provider keeps the base update but then swaps in its own full, short
 * and special n-ways actions, all built from the same win lines, win positions and spin config.
 */
using System.Collections.Generic;
using Pulse;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Pulse.Actions;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    internal class Game141NwaysLineActionProvider : NWaysLineActionProvider
    {
        public Game141NwaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) :
            base(container, repeatWinLineSound)
        {
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions,
            IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            // The base update runs first, so the three assignments below take precedence over any
            // values it set.
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);
            var shortNWaysLinesAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var nWaysLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            // The special action gets the "anim" name; the full action is wrapped alone in a
            // one-item SequenceAction and reuses the constructor's repeat-sound setting.
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");
            WinLineAction = new SequenceAction(new[] { nWaysLinesAction });
            ShortWinLineAction = shortNWaysLinesAction;
            SpecialLineAction = specialNWaysAction;
        }
    }
}
