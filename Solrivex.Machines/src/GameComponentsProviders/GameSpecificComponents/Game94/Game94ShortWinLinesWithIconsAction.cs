/*
 * Builds the short win-line presentation for Game94. When the spin has something to show,
 * Game94AllWinLinesAction plays in parallel with an optional logo animation, and a short pause
 * follows. Otherwise it returns a plain no-win delay. All services come from the container given
 * to the constructor, and the logo provider may be absent.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
	public class Game94ShortWinLinesWithIconsAction : ShortWinLinesAction
	{
		private readonly ServiceContainer _container;
		private readonly ILogoAnimationProvider _logoAnimationProvider;
		private readonly ICustomWinLinesSoundActionProvider _customWinLineSoundActionProvider;

		public Game94ShortWinLinesWithIconsAction(ServiceContainer container, ILinesNode lineNode, ILinesModel lineModel, ISpinConfig spinConfig, List<Line> winLines,
			IList<ReelWinPostion> winPositions, IReelSoundModel reelSound, IGameResourcesProvider gameResourcesProvider)
			: base(container, lineNode, lineModel, spinConfig, winLines, winPositions, reelSound)
		{
			_container = container;
			// Either service may be missing from the container. Build copes with a null logo
			// provider by using an empty action in its place, and treats a present sound provider
			// as reason enough to play the full sequence.
			_logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
			_customWinLineSoundActionProvider = container.GetService<ICustomWinLinesSoundActionProvider>();
		}

		protected override AbstractAction Build()
		{
			// The animated branch runs when there is at least one win line or win position, or
			// whenever the custom sound provider exists. It plays lines and logo together and then
			// waits 200. For example, zero lines and zero positions with no sound provider fall
			// through to the no-win delay.
			if (!(WinLines.Count <= 0 && WinPositions.Count <= 0) || _customWinLineSoundActionProvider != null)
			{
				var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
				var gameTimeAccelerationProvider = Container.GetService<GameTimeAccelerationProvider>();
				// MIN-1461: 'Eat and drink the Win' curcles removed the requirement of the fast play mode 
				return new SequenceIntervalAction(
					new ParallelIntervalAction(
						new Game94AllWinLinesAction(_container, WinLines),
						_logoAnimationProvider?.GetShortWinLineAction() ?? new EmptyIntervalAction()),
					new EmptyIntervalAction(200)
				);
			}

			// With nothing to show, the action only waits the configured no-win delay.
			return new EmptyIntervalAction(SpinConfig.NoWinDelay);
		}
	}
}
