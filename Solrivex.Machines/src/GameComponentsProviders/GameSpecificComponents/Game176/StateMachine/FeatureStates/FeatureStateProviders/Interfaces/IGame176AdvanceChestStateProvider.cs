namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces
{
    /// <summary>
    /// Advances the quest map chest at the end of the features.
    /// </summary>
    public interface IGame176AdvanceChestStateProvider : IGame176FeatureStateProvider
    {
    }
}
