/*
 * Builds a progressive bonus provider by passing every constructor argument straight to the base
 * ProgressiveBonusActionsProvider. No member is overridden, so the meter steps, moving scene and
 * reset all behave exactly as in the base class.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game6;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game5
{
    /// <summary>
    /// Uses the base behaviour unchanged except for forcing the logo flag on.
    /// </summary>
    public class Game5ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        /// <summary>
        /// progressiveLogo is passed by name, so the optional base parameters between it and
        /// destinationHolderName keep their default values.
        /// </summary>
        public Game5ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName,
            int stepsCount, string progressiveHolderId, string destinationHolderName) : base(container, movingSceneName,
            progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, progressiveLogo: true)
        {
        }
    }
}
