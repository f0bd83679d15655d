/*
 * Works like the default state machine provider but builds a GameStateMachineWithCustomFreeSpins.
 * It exposes the machine through the base GameStateMachine type, so consumers of
 * IGameStateMachineProvider use it unchanged.
 */
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.GameStateMachine;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public class GameStateMachineWithCustomFreeSpinsProvider : GameComponentProvider, IGameStateMachineProvider
	{
		public GameStateMachineWithCustomFreeSpinsProvider(Pulse.ServiceContainer c) : base(c)
		{
			var slotGame = c.GetService<ISlotGame>();
			var game = slotGame.Game;

            // A slot game that is a scene node supplies its own FramePulse; otherwise the game
            // serves as the pulse.
            var framePulse = slotGame as Pulse.Scene.Node == null ? game : ((Pulse.Scene.Node)slotGame).FramePulse;

            var responseProvider = c.GetService<IResponseProvider<ISpinResponse>>();

            GameStateMachine = new GameStateMachineWithCustomFreeSpins<ISpinResponse>(c, game, framePulse,responseProvider, c.GetService<reelengine.pcl.src.ReelNetApi.IConnectionMonitor>());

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
