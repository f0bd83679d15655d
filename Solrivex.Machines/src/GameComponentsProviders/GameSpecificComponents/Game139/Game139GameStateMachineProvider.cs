/*
 * Builds this game's state machine from services in the container and exposes it to the other game
 * components. The slot game core supplies both the game and the frame pulse. The spin response
 * provider and the connection monitor are passed through unchanged, and the optional win-line
 * group names, which may be null, go straight to the custom free-spins machine. On deinitialize
 * the machine is interrupted and then disposed.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
	using System.Collections.Generic;
	using Pulse;
	using Pulse.Scene;
	using reelengine.pcl;
	using reelengine.pcl.src.ReelNetApi;
	using ReelEngine.DefaultGame.GameComponentsProviders;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.NetAPI;

	public class Game139GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
	{
		public Game139GameStateMachineProvider(ServiceContainer c, List<string> shortWinLinesGroupNames = null) : base(c)
		{
			var gameCore = c.GetService<ISlotGame>();
			var game = gameCore.Game;
			// A core that is also a scene node drives the machine from its own frame pulse;
			// otherwise the game object itself serves as the pulse.
			var gamePulse = gameCore is Node node ? node.FramePulse : game;
			var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();

			this.GameStateMachine =
				new Game139GameStateMachineWithCustomFreeSpins<ISpinResponse>(
					c,
					game,
					gamePulse,
					responseProvider,
					c.GetService<IConnectionMonitor>(), shortWinLinesGroupNames);
		}

		public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

		protected override void Deinitialize()
		{
			base.Deinitialize();
			// Interrupt runs before Dispose so the machine is halted before its resources are
			// released.
			this.GameStateMachine.Interrupt();
			this.GameStateMachine.Dispose();
		}
	}
}
