/*
 * Builds the N-ways win presentation for a spin. The base update sets fading and the logo draw
 * order first. Update then creates a short pass, a per-line pass and a special-symbol pass from
 * the same win lines and positions, and publishes them through the three action properties. The
 * full action plays the short pass and then the per-line pass, and no strategy wrapping is applied
 * here.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class AnimationGameWinActionProvider : ComplexWinLIneActionProviderBase
    {
        public AnimationGameWinActionProvider(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container, repeatWinLineSound)
        {
        }

        public override void Update(ReelEngine.GameComponents.IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLinesAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            // Only the per-line action is given the repeat-sound flag from the constructor; the
            // short pass is built without it.
            var winLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            WinLineAction = new SequenceAction(shortWinLinesAction, winLinesAction);
            ShortWinLineAction = shortWinLinesAction;
            SpecialLineAction = specialNWaysAction;
        }
    }
}
