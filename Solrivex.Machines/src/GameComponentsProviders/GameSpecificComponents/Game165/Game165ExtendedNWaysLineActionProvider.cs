/*
 * On each Update, builds the win-line actions for an N-ways game on top of what the base provider
 * builds. Normally the full win-line action plays after a short pass over the lines. When the spin
 * carries a special symbol group whose type is on the skip list, the short pass is left out, and
 * the full action may be limited to win positions of the listed types. The short, extra short and
 * special actions are built every time and exposed through the inherited properties.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using Pulse.Actions.Interval;
using Pulse.Actions;
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165
{
    public class Game165ExtendedNWaysLineActionProvider : NWaysLineActionProvider
    {
        /// <summary>
        /// Group types that drop the short pass; null turns skipping off.
        /// </summary>
        private readonly List<string> _skipShorWinLinesGroup;
        /// <summary>
        /// Win-position types kept in the full action when the short pass is skipped; null keeps
        /// every position.
        /// </summary>
        private readonly List<string> _playWinPositionsTypes;

        public Game165ExtendedNWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true,
            List<string> skipShorWinLinesGroup = null, List<string> playWinPositionsTypes = null)
            : base(container, repeatWinLineSound)
        {
            _skipShorWinLinesGroup = skipShorWinLinesGroup;
            _playWinPositionsTypes = playWinPositionsTypes;
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines,
            List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLineAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            // A separate instance built from the same inputs and exposed as the extra short
            // action.
            var extraShortLineAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var winLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            // Needs both specialSymbolGroups and the skip list to be non-null. Example: when one
            // of this spin's group types is on the skip list and the type list is set, only
            // positions whose Type is listed reach the full action.
            if (specialSymbolGroups != null && _skipShorWinLinesGroup != null &&
                specialSymbolGroups.Any(arg => _skipShorWinLinesGroup.Contains(arg.Type)))
            {
                if (_playWinPositionsTypes != null)
                {
                    winLineAction = new NWaysLinesAction(Container, winLines,
                        winPositions.Where(p => _playWinPositionsTypes.Contains(p.Type)).ToList(), spinConfig,
                        _repeatWinLineSound);
                }
                else
                {
                    winLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig,
                        _repeatWinLineSound);
                }
            }

            var specialAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // Same test as above; when it holds, WinLineAction plays only the full action,
            // otherwise the short action runs first.
            if (specialSymbolGroups != null && _skipShorWinLinesGroup != null &&
                specialSymbolGroups.Any(arg => _skipShorWinLinesGroup.Contains(arg.Type)))
            {
                WinLineAction = new SequenceAction(winLineAction);
            }
            else
            {
                WinLineAction = new SequenceAction(
                    shortWinLineAction,
                    winLineAction);
            }

            ShortWinLineAction = shortWinLineAction;
            ExtraShortWinLineAction = extraShortLineAction;

            SpecialLineAction = specialAction;
        }
    }
}
