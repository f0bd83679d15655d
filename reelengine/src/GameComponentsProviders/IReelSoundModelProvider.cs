/*
 * Holds two reel sound models: one for regular spins and one for free spins.
 */
using ReelEngine.GameComponents;

namespace ReelEngine.GameComponentsProviders
{
    public interface IReelSoundModelProvider
    {
        IReelSoundModel RegularSpinsSoundModel { get; }
        IReelSoundModel FreeSpinsSoundModel { get; }
    }
}
