/*
 * Builds the Game124 spin state machine from services in the container and tears it down when the
 * provider is deinitialized. The constructor gets the slot game, spin response provider and
 * connection monitor and passes them to the machine. Deinitialize runs the base teardown first,
 * then interrupts the machine and then disposes it.
 */
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using MetroLog;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl;
using reelengine.pcl.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124
{
    public class Game124GameStateMachineProvider : GameComponentProvider, IGameStateMachineProvider, IDisposable
    {
        public GameStateMachine<ReelEngine.NetAPI.ISpinResponse> GameStateMachine { get; private set; }

        public Game124GameStateMachineProvider(ServiceContainer c) : base(c)
        {
            var slotGame = c.GetService<ISlotGame>();
            var game = slotGame.Game;
            // When the slot game is a scene node, its own FramePulse drives the machine; otherwise
            // the game object itself is used as the frame pulse.
            Pulse.IFramePulse framePulse = slotGame is Pulse.Scene.Node ? ((Pulse.Scene.Node)slotGame).FramePulse : game;
            var _spinResponseProvider = c.GetService<IResponseProvider<ReelEngine.NetAPI.ISpinResponse>>();
            var _connectionMonitor = c.GetService<IConnectionMonitor>();
            GameStateMachine = new Game124GameStateMachine<ReelEngine.NetAPI.ISpinResponse>(c, game, framePulse, _spinResponseProvider, _connectionMonitor);

        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Interrupt is called before Dispose, so the machine is still intact while it is being
            // stopped.
            GameStateMachine.Interrupt();
            GameStateMachine.Dispose();
        }
    }

}
