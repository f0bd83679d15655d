/*
 * Creates the spin state machine from the container's response provider and connection monitor. On
 * Deinitialize it interrupts the machine and then disposes it.
 */
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using ISpinResponse = ReelEngine.NetAPI.ISpinResponse;
using IResponseProvider = ReelEngine.NetAPI.IResponseProvider<ReelEngine.NetAPI.ISpinResponse>;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public class GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider
	{
		public GameStateMachineProvider(Pulse.ServiceContainer c) : base(c)
		{
			var slotGame = c.GetService<ISlotGame>();
			var game = slotGame.Game;

            // If the slot game is a scene node, its FramePulse drives the machine; otherwise the
            // game itself is used.
            var framePulse = slotGame as Pulse.Scene.Node == null ? game : ((Pulse.Scene.Node)slotGame).FramePulse;

            var responseProvider = c.GetService<IResponseProvider>();

            GameStateMachine =  new GameStateMachine<ISpinResponse>(
                c, game, framePulse, responseProvider, c.GetService<reelengine.pcl.src.ReelNetApi.IConnectionMonitor>(), null);

        }

		public GameStateMachine<ISpinResponse> GameStateMachine { get; private set; }

		protected override void Deinitialize()
		{
			base.Deinitialize();
			GameStateMachine.Interrupt();
			GameStateMachine.Dispose();
		}
	}
}
