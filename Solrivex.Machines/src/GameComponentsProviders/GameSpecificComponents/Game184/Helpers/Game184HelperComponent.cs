/*
 * Plays a named animation on an icon entity and swaps the entity's icon id when that animation's
 * state reports it is done, or at once if the icon's state machine has no such state.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers
{
    internal static class Game184HelperComponent
    {
        public static void AnimateReplaceIcon(Entity entity, ServiceContainer serviceContainer, string animation, int entityId, bool needUpdate = false)
        {
            var reelsEngine = (MultiSceneReelsEngineV2)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            var iconIndex = reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            var iconResourceProvider = serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            reelsEngine.StartAnimation(entity, animation);
            var icon = entity.Get<Node>(iconIndex);
            var state = icon.StateMachine.FindStateById(animation);
            if (state == null)
            {
                Game141.Game141HelperComponent.ReplaceEntityId(reelsEngine, iconResourceProvider, entity, entityId); //Если нету анимации
                return;
            }
            System.Action onDone = null;
            // The handler is declared as null first so the lambda can refer to itself. It
            // unsubscribes after the first Done, so it runs only once even if the state is entered
            // again.
            onDone = () =>
            {
                reelsEngine.StopAnimation(entity, animation);
                state.EnterAction.Done -= onDone;
                Game141.Game141HelperComponent.ReplaceEntityId(reelsEngine, iconResourceProvider, entity, entityId);
                // needUpdate only matters on the animated path; the early return above never adds
                // the NeedUpdate flag.
                if (needUpdate)
                {
                    entity.AddComponent<bool>("NeedUpdate", true);
                }
            };
            state.EnterAction.Done += onDone;
        }
    }
}
