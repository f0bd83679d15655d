/*
 * Slot animation provider for a reel-based engine, adding an immediate-stop behaviour on top of
 * the base state wiring.
 */
using Pulse;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Icon;
using ReelEngine.Actions.Real;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Actions;
using ReelEngine.Actions.Infra;

namespace reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation
{
    /// <summary>
    /// Providing actions for slot animation.
    /// </summary>
    public class ReelsSlotAnimationProvider : SlotAnimationProviderBase
    {
        public ReelsSlotAnimationProvider(ServiceContainer c) : base(c)
        {
            var stateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The cast throws if the engine provider returns an engine that is not a ReelsEngine.
            var slot = (ReelsEngine)c.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            // Runs after the base constructor has wired the other states; the lambda reads
            // IsSlotStoped each time it is evaluated, not once here.
            stateMachine.ImmediatelyStop.EnterAction = new ConditionAction(()=> slot.IsSlotStoped);
        }
    }
}
