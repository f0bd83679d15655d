/*
 * Creates this game's custom state machine from container services when the provider is
 * constructed, and tears it down on deinitialize. The pulse comes from the node's frame pulse when
 * the slot game core is a scene node, and from the game otherwise. No win-line group names are
 * passed to this machine.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
	using Pulse;
	using Pulse.Scene;
	using reelengine.pcl;
	using reelengine.pcl.src.ReelNetApi;
	using ReelEngine.DefaultGame.GameComponentsProviders;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.NetAPI;

	internal class Game140GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
	{
		public Game140GameStateMachineProvider(ServiceContainer c) : base(c)
		{
			var gameCore = c.GetService<ISlotGame>();
			var game = gameCore.Game;
			var gamePulse = gameCore is Node node ? node.FramePulse : game;
			var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();

			this.GameStateMachine =
				new Game140GameStateMachines<ISpinResponse>(
					c,
					game,
					gamePulse,
					responseProvider,
					c.GetService<IConnectionMonitor>());
		}

		public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

		protected override void Deinitialize()
		{
			base.Deinitialize();
			this.GameStateMachine.Interrupt();
			this.GameStateMachine.Dispose();
		}
	}
}
