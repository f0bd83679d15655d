namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar
{
    /// <summary>
    /// The prize toolbar of this game, registered so the slot controller creates it with the game;
    /// the toolbar drives itself from the state machine once built.
    /// </summary>
    public interface IGame174Toolbar
    {
    }
}
