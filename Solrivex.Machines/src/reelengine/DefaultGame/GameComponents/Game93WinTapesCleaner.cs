/*
 * Clears the win tapes of reels 0 to reelCount-1 each time the Accelerate state is entered, before
 * its existing enter action runs.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace ReelEngine.DefaultGame.GameComponents
{
	public class Game93WinTapesCleaner
	{
		public Game93WinTapesCleaner(ServiceContainer container, uint reelCount, uint lineCount)
		{
			var stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			var iconsEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

			stateMachine.Accelerate.EnterAction = new SequenceAction(
				new LazyAction(() => new FuncIntervalAction(()=>
				{
					// Passing null to SetWinTapes clears each reel index.
					for (int i = 0; i < reelCount; i++)
					{
						iconsEnumerator.SetWinTapes(i, null);
					}
				})), 
				stateMachine.Accelerate.EnterAction);
		}
	}
}
