/*
 * Switches an icon entity's node to a given state only while the entity's "NeedUpdate" flag is
 * set, clearing the flag so each request causes one switch; ForceUpdateIcon sets the flag and then
 * applies the description.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175.IconWithValues
{
    using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
    using Pulse.Entities;
    using Pulse.Scene;

    internal static class Game175IconValueUpdater
    {
        public static void ForceUpdateIcon(Engine entityEngine, Entity entity, MultiSceneIconValueDescription description)
        {
            entity.AddComponent("NeedUpdate", true);
            ChangeEntityValue(entityEngine, entity, description);
        }

        public static void ChangeEntityValue(Engine entityEngine, Entity entity, MultiSceneIconValueDescription description)
        {
            // A blank State returns before the flag is read, so a forced request stays pending.
            if (string.IsNullOrWhiteSpace(description.State))
                return;

            var needUpdateIndex = entityEngine.GetComponentIndex("NeedUpdate");
            var iconNodeIndex = entityEngine.GetComponentIndex("IconNode");

            if (!entity.HasComponent<bool>(needUpdateIndex) || !entity.Get<bool>(needUpdateIndex))
                return;

            // Clearing the flag before switching means that a second call without a new flag
            // changes nothing.
            entity.AddComponent("NeedUpdate", false);

            Node iconNode = entity.Get<Node>(iconNodeIndex);
            iconNode.StateMachine.SwitchToState(description.State);
        }
    }
}
