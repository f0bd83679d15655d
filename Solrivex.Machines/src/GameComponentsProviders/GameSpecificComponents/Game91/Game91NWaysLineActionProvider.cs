/*
 * Builds the win presentation actions for game 91's n-ways wins and adds a free-spins progress
 * action taken from Game91FreeSpinsProgressComponent. Update runs the base update first. It then
 * replaces WinLineAction, ShortWinLineAction and SpecialLineAction with combinations of the short
 * n-ways action, the full n-ways action and the progress action. Game91SpecialNWaysAction turns
 * every win position into an extra line, so all of them play through AllWinLinesAction.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game91
{
    public class Game91NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        private Game91FreeSpinsProgressComponent _freeSpinsProgressComponent;

        public Game91NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) :
            base(container, repeatWinLineSound)
        {
            _freeSpinsProgressComponent = container.GetService<Game91FreeSpinsProgressComponent>();
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines,
            List<List<int>> viewReels, IList<ReelWinPostion> winPositions,
            IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            // The short win animation and the progress action run side by side. This same instance
            // is the first step of WinLineAction and is also the whole of ShortWinLineAction.
            var parallelAction = new ParallelAction(
                    new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig),
                    _freeSpinsProgressComponent.BuildAction());
            var winLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig,
                    _repeatWinLineSound);
            // Here the progress action follows the special animation instead of running alongside
            // it.
            var specialAction = new SequenceAction(
                    new Game91SpecialNWaysAction(Container, winLines, winPositions, spinConfig),
                    _freeSpinsProgressComponent.BuildAction());

            WinLineAction = new SequenceAction(parallelAction, winLineAction);
            ShortWinLineAction = parallelAction;
            SpecialLineAction = specialAction;
        }
    }

    class Game91SpecialNWaysAction : ShortNWaysLinesAction
    {
        private readonly ServiceContainer _container;

        public Game91SpecialNWaysAction(ServiceContainer container, List<Line> winLines,
            IList<ReelWinPostion> winPositions, ISpinConfig spinConfig) : base(container, winLines, winPositions,
            spinConfig)
        {
            _container = container;
        }

        protected override AbstractAction Build()
        {
            // Each win position is appended as an extra line to a copy of WinLines, so the list
            // that the other win actions share is left as it is.
            var lines = new List<Line>(WinLines);
            // For example, two win lines and three win positions give AllWinLinesAction five
            // lines; the last three hold only the positions' icon indexes.
            WinPositions.ForEach(p => lines.Add(new Line {IconsIndexes = p.Positions}));
            var action = new AllWinLinesAction(_container, lines);
            return action;
        }
    }
}
