/*
 * Creates a UiSoundModel from the container and the feature sound name, "featureSound" by default,
 * and exposes it; subclasses can replace it through the protected setter.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class UiSoundModelProvider : GameComponentProvider
    {
        public UiSoundModel UiSoundModel { get; protected set; }
        
        public UiSoundModelProvider(ServiceContainer container, string featureSoundName = "featureSound") : base(container)
        {
            UiSoundModel = new UiSoundModel(container, featureSoundName);
        }
    }
}
