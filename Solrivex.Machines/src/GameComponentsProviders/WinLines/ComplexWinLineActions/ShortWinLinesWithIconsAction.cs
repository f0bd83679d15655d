/*
 * Shows all win lines at once in a short display: line blinking, the "anim" icon animation for
 * lines and positions, and the logo provider's short win action run in parallel, then the line
 * node is cleared. A quicker variant is chosen when fast spins are active during auto spins or a
 * free-spins response. With no lines, no positions and no custom win-line sound provider
 * registered, only a wait of SpinConfig.NoWinDelay is returned.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions
{
    public class ShortWinLinesWithIconsAction : ShortWinLinesAction
    {
        private readonly ServiceContainer _container;
        private readonly ILogoAnimationProvider _logoAnimationProvider;
        private readonly ICustomWinLinesSoundActionProvider _customWinLineSoundActionProvider;
        public ShortWinLinesWithIconsAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel, ISpinConfig spinConfig, List<Line> winLines, IList<ReelWinPostion> winPositions, IReelSoundModel reelSound, IGameResourcesProvider gameResourcesProvider) 
            : base(container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound)
        {
            _container = container;
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
            _customWinLineSoundActionProvider = container.GetService<ICustomWinLinesSoundActionProvider>();
        }

        protected override AbstractAction Build()
        {
            // A registered custom sound provider is enough to take the display path even with no
            // wins; the blink and icon actions then get empty lists.
            if (WinLines.Count > 0 || WinPositions.Count > 0 || _customWinLineSoundActionProvider != null)
            {
                var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
                var accelerationProvider = Container.GetService<GameTimeAccelerationProvider>();
                // Fast mode needs active fast spins plus either auto spins or a free-spins
                // response; fast spins outside those take the normal path.
                if (accelerationProvider.IsFastSpinsActive && (gameStateMachine.IsAutoSpins || gameStateMachine.CurrentResponse.IsFreeSpins))
                {
                    // The fast path uses FastBlinkAllLines and ends right after clearing, without
                    // a trailing pause.
                    return new SequenceAction(
                        new ParallelIntervalAction(
                            WinLineActionProvider.FastBlinkAllLines(LineNode, LineModel, SpinConfig, WinLines),
                            new AllWinLinesAction(_container, WinLines.Union(WinPositions.Select(postion => new Line{IconsIndexes = postion.Positions})).ToList(), "anim"),
                            _logoAnimationProvider != null ? _logoAnimationProvider.GetShortWinLineAction() : new EmptyIntervalAction(0)),
                        new FuncIntervalAction(() => LineNode.Clear()));
                }
                else
                {
                    // Positions become Lines holding only their icon indexes, and Union also drops
                    // entries equal under Line's default equality. This path ends with a pause of
                    // 200 after clearing.
                    return new SequenceAction(
                        new ParallelIntervalAction(
                            WinLineActionProvider.BlinkAllLines(LineNode, LineModel, SpinConfig, WinLines),
                            new AllWinLinesAction(_container, WinLines.Union(WinPositions.Select(postion => new Line{IconsIndexes = postion.Positions})).ToList(), "anim"),
                            _logoAnimationProvider != null ? _logoAnimationProvider.GetShortWinLineAction() : new EmptyIntervalAction(0)),
                        new FuncIntervalAction(() => LineNode.Clear()),
                        new EmptyIntervalAction(200)); //SCT-10475
                }
            }

            return new EmptyIntervalAction(SpinConfig.NoWinDelay);
        }
    }
}
