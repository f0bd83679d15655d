namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces
{
    /// <summary>
    /// Collects the credit chest win at the end of the features.
    /// </summary>
    public interface IGame176CollectCreditChestStateProvider : IGame176FeatureStateProvider
    {
    }
}
