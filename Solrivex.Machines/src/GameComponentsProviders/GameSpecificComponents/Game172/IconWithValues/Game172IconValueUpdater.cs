/*
 * Switches an icon entity's node to the state named in a value description, once for each time the
 * NeedUpdate flag is raised. ForceUpdateIcon raises the flag first, so the switch happens whatever
 * the flag held before.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Entities;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172.IconWithValues
{
    internal static class Game172IconValueUpdater
    {
        public static void ForceUpdateIcon(Engine entityEngine, Entity entity, MultiSceneIconValueDescription description)
        {
            entity.AddComponent("NeedUpdate", true);
            ChangeEntityValue(entityEngine, entity, description);
        }

        public static void ChangeEntityValue(Engine entityEngine, Entity entity, MultiSceneIconValueDescription description)
        {
            // A blank state returns before the flag is touched, so after ForceUpdateIcon the flag
            // stays raised.
            if (string.IsNullOrWhiteSpace(description.State)) 
                return;

            var needUpdateIndex = entityEngine.GetComponentIndex("NeedUpdate");
            var iconIndex = entityEngine.GetComponentIndex("IconNode");

            if (!entity.HasComponent<bool>(needUpdateIndex) || !entity.Get<bool>(needUpdateIndex))
                return;

            entity.AddComponent("NeedUpdate", false);

            var icon = entity.Get<Node>(iconIndex);
            icon.StateMachine.SwitchToState(description.State);
        }
    }
}
