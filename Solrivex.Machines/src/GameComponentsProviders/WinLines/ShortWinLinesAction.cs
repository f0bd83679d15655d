/*
 * Shows a short win presentation. When there are win lines or win positions, it blinks the win
 * lines, animates the positions through AllWinLinesAction and plays the optional logo animation
 * side by side, then clears the line node. With nothing to show, it only waits for the configured
 * no-win delay. Build chooses the blink speed from the fast-spin setting and the current spin
 * mode. Subclasses can replace Build entirely or override WinPositionsAction to change how
 * positions are shown.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    public class ShortWinLinesAction : BuildAction, IWinLinesAction
    {
        protected readonly ReelEngine.GameComponents.IReelSoundModel ReelSound;
        protected readonly ILinesNode LineNode;
        protected readonly ILinesModel LineModel;
        protected readonly ISpinConfig SpinConfig;
        protected IList<ReelWinPostion> WinPositions;


        protected readonly ServiceContainer Container;
        public List<Line> WinLines { get; set; }
        /// <summary>
        /// May be null; Build then puts a zero-length action in the logo animation's place.
        /// </summary>
        private readonly ILogoAnimationProvider _logoAnimationProvider;

        /// <summary>
        /// The constructor only stores its inputs and the optional logo provider; no action is
        /// built until Build runs.
        /// </summary>
        public ShortWinLinesAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel,
            ISpinConfig spinConfig, List<Line> winLines, IList<ReelWinPostion> winPositions, ReelEngine.GameComponents.IReelSoundModel reelSound)
        {
            Container = container;
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
            ReelSound = reelSound;
            LineNode = lineNode;
            LineModel = lineModel;
            SpinConfig = spinConfig;
            WinLines = winLines;
            WinPositions = winPositions;
        }

        protected override AbstractAction Build()
        {
            // For example, zero lines with two win positions still takes this branch, while zero
            // of both returns the no-win delay below.
            if (IsNotEmpty)
            {
                // Both services are fetched here rather than in the constructor, so the choice
                // between fast and normal blinking uses the state current when Build runs.
                var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
                var fastSpinsProvider = Container.GetService<GameTimeAccelerationProvider>();
                // Fast blinking applies only when fast spins are enabled during auto spins or free
                // spins. Ordinary manual spins always use the normal blink.
                if (fastSpinsProvider.IsFastSpinsActive && (gameStateMachine.IsAutoSpins || gameStateMachine.CurrentResponse.IsFreeSpins))
                    return new SequenceAction(
                        new ParallelIntervalAction(
                            WinLineActionProvider.FastBlinkAllLines(LineNode, LineModel, SpinConfig, WinLines),
                            WinPositionsAction(),
                            _logoAnimationProvider != null
                                ? _logoAnimationProvider.GetShortWinLineAction()
                                : new EmptyIntervalAction(0)),
                        new FuncIntervalAction(() => LineNode.Clear(), true)
                    );
                else
                    return new SequenceAction(
                        new ParallelIntervalAction(
                            WinLineActionProvider.BlinkAllLines(LineNode, LineModel, SpinConfig, WinLines),
                            WinPositionsAction(),
                            _logoAnimationProvider != null
                                ? _logoAnimationProvider.GetShortWinLineAction()
                                : new EmptyIntervalAction(0)),
                        new FuncIntervalAction(() => LineNode.Clear(), true)
                    );
            }
            else return new EmptyIntervalAction(SpinConfig.NoWinDelay);
        }

        /// <summary>
        /// Win positions count as wins even when there are no lines.
        /// </summary>
        public bool IsNotEmpty => WinLines.Any() || WinPositions.Any();

        /// <summary>
        /// Virtual, and its result runs in the same parallel group as the line blink in Build.
        /// </summary>
        protected virtual AbstractIntervalAction WinPositionsAction()
        {
            // Each win position becomes a line holding only its icon indexes, so it is animated
            // through AllWinLinesAction.
            var linesPosition = WinPositions.Select(postion => new Line {IconsIndexes = postion.Positions}).ToList();
            // With an empty position list, AllWinLinesAction still builds a sound sequence if a
            // custom win-line sound provider is registered.
            return new AllWinLinesAction(Container, linesPosition, "anim");
        }
    }
}
