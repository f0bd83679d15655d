/*
 * Internal contract that holds the current free-spins mode as a string and switches it by a symbol
 * id. It also exposes the picker id, the group marker and every view name.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins
{
    internal interface IFreeSpinsModeProvider
    {
        string CurrentMode { get; }

        string ModePickerId { get; }

        string GroupMarker { get; }

        string[] AllViews { get; }

        void SetMode(string symbolId);
    }
}
