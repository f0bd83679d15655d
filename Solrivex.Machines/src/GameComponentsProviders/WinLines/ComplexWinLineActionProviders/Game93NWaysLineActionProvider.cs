/*
 * Builds the N-ways win presentation for Game93. The full sequence is a custom short pass followed
 * by the shared NWaysLinesAction. The short action, defined here, highlights every win at once,
 * including special-symbol positions. In parallel it shows each win line's node and plays the logo
 * animation. It then waits 200 and sends the same nodes back to their default state. The same
 * short instance is both ShortWinLineAction and the first step of WinLineAction.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse;
using System.Linq;
using ReelEngine.GameComponents;
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class Game93NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        public Game93NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container, repeatWinLineSound)
        {
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLinesAction = new Game93ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var winLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            WinLineAction = new SequenceAction(shortWinLinesAction, winLinesAction);
            ShortWinLineAction = shortWinLinesAction;
            SpecialLineAction = specialNWaysAction;
        }
    }

    /// <summary>
    /// Produces its whole presentation from Build. Captured win lines and positions are only read,
    /// never changed.
    /// </summary>
    class Game93ShortNWaysLinesAction : BuildAction, IWinLinesAction
    {
        public List<Line> WinLines { get; set; }
        /// <summary>
        /// Looks only at WinLines, so a spin with special positions but no lines reports empty.
        /// Any() throws ArgumentNullException if WinLines is null.
        /// </summary>
        public bool IsNotEmpty => WinLines.Any();

        protected IList<ReelWinPostion> WinPositions;
        private readonly ServiceContainer _container;
        private readonly ISpinConfig _spinConfig;
        /// <summary>
        /// May be absent; Build then uses a zero-length empty action in its place.
        /// </summary>
        private readonly ILogoAnimationProvider _logoAnimationProvider;

        public Game93ShortNWaysLinesAction(ServiceContainer container, List<Line> winLines, IList<ReelWinPostion> winPositions, ISpinConfig spinConfig)
        {
            _container = container;
            _spinConfig = spinConfig;
            WinPositions = winPositions;
            WinLines = winLines;
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
        }

        protected override AbstractAction Build()
        {
            // Special-symbol win positions are appended to a copy of WinLines each time Build runs,
            // so the list that the caller and the other actions share is left as it is.
            var winLines = WinLines.Concat(WinPositions.Select(p => new Line() { IconsIndexes = p.Positions })).ToList();

            // With neither lines nor positions, only the spin config's no-win delay is played.
            if (!winLines.Any())
            {
                return new EmptyIntervalAction(_spinConfig.NoWinDelay);
            }

            // The parallel step highlights symbols, shows line nodes and runs the logo animation
            // together. After the 200 pause, the final step resets the nodes.
            return new SequenceIntervalAction(
                new ParallelIntervalAction(
                    new AllWinLinesAction(_container, winLines, "anim"),
                    new FuncIntervalAction(() =>
                    {
                        Node slotGame = _container.GetService<ISlotGame>().GameNode;
                        foreach (Line line in winLines)
                        {
                            // Lines built from win positions have no LineIndex set. They therefore
                            // address the node named after LineIndex's default value.
                            slotGame.FindById($"win_line_{line.LineIndex}").StateMachine.SendEvent(new ParamEvent<string>("show"));
                        }
                    }, true),
                    _logoAnimationProvider != null ? _logoAnimationProvider.GetShortWinLineAction() : new EmptyIntervalAction(0)
                ),
                new EmptyIntervalAction(200),
                new FuncIntervalAction(() =>
                {
                    Node slotGame = _container.GetService<ISlotGame>().GameNode;
                    foreach (Line line in winLines)
                    {
                        // Visits the same merged list as the show step, so every node that was
                        // shown gets "default".
                        slotGame.FindById($"win_line_{line.LineIndex}").StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }, true)
            );
        }
    }
}
