/*
 * Drives the state machine of the scene node with id "multiplier" from game-state events. It sends
 * "next" when a collapse round of type shiftCollapsingGroup begins with the counter above
 * entryThreshold. It sends "back" when Accelerate is entered and, if resetIfNoWin is set, when
 * Animation is entered.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    class Game89CollapsingMultiplierAnimationProvider : GameComponentProvider
    {
        public Game89CollapsingMultiplierAnimationProvider(ServiceContainer container, int entryThreshold = 0, bool resetIfNoWin = false) : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var node = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            var multiplier = node.FindById<Node>("multiplier");
            
            gameStateMachine.BeginCollapseState.Entered += () =>
            {
                var group = gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                // CollapseAnimationProviderV2 increments CollapsingCounter after each fall-down.
                // With it and the default threshold 0, the node first advances only after one
                // round has finished.
                if (group != null && group.CollapsingCounter > entryThreshold 
                    && group.CurrentRound.Type == "shiftCollapsingGroup")
                {
                    ChangeState(multiplier, "next");
                }
            };
            
            gameStateMachine.Accelerate.Entered += () => ChangeState(multiplier, "back");

            if (resetIfNoWin)
            {
                gameStateMachine.Animation.Entered += () => ChangeState(multiplier, "back");
            }
        }

        private void ChangeState(Node node, string state)
        {
            node.StateMachine.SendEvent(new ParamEvent<string>(state));
        }
    }
}
