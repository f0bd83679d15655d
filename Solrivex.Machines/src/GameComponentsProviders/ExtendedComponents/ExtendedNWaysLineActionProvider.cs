/*
 * Rebuilds the n-ways win-line actions after each base update, and lets listed special symbol
 * group types drop the short win-line pass. When a group's type is in _skipShorWinLinesGroup,
 * WinLineAction plays only the full win lines, optionally limited to positions whose types are in
 * _playWinPositionsTypes. Otherwise it plays the short lines and then the full ones.
 * ShortWinLineAction and SpecialLineAction are set the same way in both cases.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public class ExtendedNWaysLineActionProvider : NWaysLineActionProvider
    {
        /// <summary>
        /// Group types that suppress the short win-line pass; null turns the check off.
        /// </summary>
        private readonly List<string> _skipShorWinLinesGroup;
        /// <summary>
        /// Win position types kept when the short pass is skipped; null keeps all positions.
        /// </summary>
        private readonly List<string> _playWinPositionsTypes;

        public ExtendedNWaysLineActionProvider(
            ServiceContainer container, 
            bool repeatWinLineSound = true,
            List<string> skipShorWinLinesGroup = null,
            List<string> playWinPositionsTypes = null) : base(container, repeatWinLineSound)
        {
            _skipShorWinLinesGroup = skipShorWinLinesGroup;
            _playWinPositionsTypes = playWinPositionsTypes;
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels,
            IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            // The base update runs first, and the three action properties set below replace
            // whatever it assigned.
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);
            var shortWinLineAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var winLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            if (specialSymbolGroups != null && _skipShorWinLinesGroup != null &&
                specialSymbolGroups.Any(arg => _skipShorWinLinesGroup.Contains(arg.Type)))
            {
                if (_playWinPositionsTypes != null)
                {
                    // For example, with types ["a"], only win positions of type "a" go into the
                    // full pass.
                    winLinesAction = new NWaysLinesAction(Container, winLines,
                        winPositions.Where(p => _playWinPositionsTypes.Contains(p.Type)).ToList(), spinConfig,
                        _repeatWinLineSound);
                }
                else
                {
                    winLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig,
                        _repeatWinLineSound);
                }
            }

            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");
            if (specialSymbolGroups != null && _skipShorWinLinesGroup != null &&
                specialSymbolGroups.Any(arg => _skipShorWinLinesGroup.Contains(arg.Type)))
            {
                WinLineAction = new SequenceAction(winLinesAction);
            }
            else
            {
                WinLineAction = new SequenceAction(shortWinLineAction, winLinesAction);
            }
            // The short action is exposed even when WinLineAction leaves it out.
            ShortWinLineAction = shortWinLineAction;
            SpecialLineAction = specialNWaysAction;
        }
    }
}
