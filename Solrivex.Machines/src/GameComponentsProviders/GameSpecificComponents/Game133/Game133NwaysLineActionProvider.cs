/*
 * Builds the win-line animation sequences for an N-ways slot game, choosing the sequence by
 * whether a special symbol group of type "FeatureActivated" is present. Update lets the base
 * provider run first, then overwrites the win-line, short win-line and special-line actions. The
 * fade provider it uses is fetched once at construction.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    internal class Game133NwaysLineActionProvider : NWaysLineActionProvider
    {
        private IFadeReelsProvider _fadeReelsProvider;

        public Game133NwaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container, repeatWinLineSound)
        {
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines,
                                List<List<int>> viewReels, IList<ReelWinPostion> winPositions,
                                IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLineAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var winLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialWinLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");
            
            var haveFS = IsActiveFeature(specialSymbolGroups);
            if (haveFS)
            {
                // With an active feature the short pass is skipped: the full pass plays and then
                // reel fading is turned off. Without one, the short pass runs before the full
                // pass.
                WinLineAction = new SequenceAction(winLineAction, new FuncIntervalAction(() =>                        _fadeReelsProvider.EnableFade(false)));
            }
            else
            {
                WinLineAction = new SequenceAction(shortWinLineAction, winLineAction);
            }

            ShortWinLineAction = shortWinLineAction;
            SpecialLineAction = specialWinLineAction;
        }

        /// <summary>
        /// False for null or empty input, and true when any group is typed "FeatureActivated",
        /// whatever its SubType.
        /// </summary>
        protected bool IsActiveFeature(IList<SpecialSymbolGroup> specialSymbolGroups)
        {
            return specialSymbolGroups != null && specialSymbolGroups.Any() &&
                   specialSymbolGroups.Any(arg => arg.Type == "FeatureActivated");
        }
    }
}
