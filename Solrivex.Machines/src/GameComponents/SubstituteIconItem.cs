/*
 * Pairs a symbol id with an IconDescr built from a draw id, a length and a width that defaults to
 * 1. The IconDescr is created once in the constructor, though both properties can be replaced
 * through their setters.
 */
namespace Solrivex.Machines.Slots.GameComponents
{
    using Pulse;

    using reelengine.pcl;

    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    public class SubstituteIconItem
    {
        public int SymbolId { get; set; }
        public IconDescr IconDescr { get; set; }

        public SubstituteIconItem(int sybmolId, int drawId, int length, int width = 1)
        {
            this.SymbolId = sybmolId;
            this.IconDescr = new IconDescr(drawId, length, width);
        }
    }
}
