/*
 * Kinds of symbol replacement in Game 153: coins, free spins or symbols.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api
{
    public enum Game153ReplaceSymbolType 
    {
        Coins,
        FreeSpins,
        Symbols
    }
}
