/*
 * Creates separate sound models for regular spins and free spins at construction. Both properties
 * are publicly settable, so either model can be replaced afterwards.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using Pulse;

namespace ReelEngine.GameComponentsProviders
{
    public class ReelSoundModelProvider : GameComponentProvider, IReelSoundModelProvider
    {

        public ReelSoundModelProvider(ServiceContainer container)
            : base(container)
        {
            RegularSpinsSoundModel = new RegularSpinsSoundModel(container);
            FreeSpinsSoundModel = new FreeSpinsSoundModel(container);
        }

        public IReelSoundModel RegularSpinsSoundModel { get; set; }
        public IReelSoundModel FreeSpinsSoundModel { get; set; }
    }
}
