namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces
{
    /// <summary>
    /// Applies the collected multiplier at the end of the features.
    /// </summary>
    public interface IGame176MultiplierStateProvider : IGame176FeatureStateProvider
    {
    }
}
