/*
 * Supplies per-reel fall delay values as an integer array.
 */
namespace Solrivex.Machines.Slots.FreeFallReelsEngine {
    public interface IFallDelayLogicProvider {
        int[] GetReelFallDelay();
    }
}
