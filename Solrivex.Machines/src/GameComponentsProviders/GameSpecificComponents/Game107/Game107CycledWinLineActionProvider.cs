/*
 * Prepares the win-line presentation actions for each spin result. Update first lets the base
 * class process the result. It then builds three actions: a short icon-highlight action over the
 * win lines plus any big-wild area, an n-ways line action, and a special n-ways action that uses
 * the "anim" name. WinLineAction plays the short action first and the n-ways action after it. The
 * short and special actions are also exposed on their own.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.NetAPI;
using ReelEngine.GameComponents;
using System.Collections.Generic;
using System;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Pulse;
using Pulse.Actions.Interval;
using ReelEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    public class Game107CycledWinLineActionProvider : MorphingWinLineActionProvider
    {
        public Game107CycledWinLineActionProvider(ServiceContainer container, IGameResourcesProvider resourcesProvider,
            bool repeatWinLineSound = true) : base(container, resourcesProvider, repeatWinLineSound)
        {
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            // Copied so that the extra wild line below, and the win positions the short action
            // appends when it builds, never reach winLines, which the two n-ways actions still
            // receive.
            List<Line> allLines = new List<Line>();


            foreach (Line line in winLines)
            {
                allLines.Add(line);
            }

            // Only the first group typed BigWildSymbol is used; its position values become the
            // icon indexes of an extra line with symbol 2 and no win amount.
            if (specialSymbolGroups != null && specialSymbolGroups.Any(x => x.Type == "BigWildSymbol"))
            {
                List<int> positions = new List<int>();
                positions = specialSymbolGroups.Where(x => x.Type == "BigWildSymbol").FirstOrDefault().Positions.Select(p => p.Value).ToList();
                allLines.Add(new Line()
                {
                    SymbolId = 2, //Wild
                    WinAmount = 0,
                    IconsIndexes = positions
                });
            }
            Game107ShortWinLinesWithIconsAction shortWinLinesWithIconsAction = new Game107ShortWinLinesWithIconsAction(Container, allLines, winPositions, spinConfig);
            NWaysLinesAction nWaysLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            SpecialNWaysAction specialLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");


            WinLineAction = new SequenceAction(shortWinLinesWithIconsAction, nWaysLinesAction);
            ShortWinLineAction = shortWinLinesWithIconsAction;
            SpecialLineAction = specialLineAction;
        }
    }
}
