/*
 * Exposes one animation-based game configuration object through a read-only property.
 */
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders {
    public interface IAnimationBasedGameConfigProvider {
        IAnimationBasedGameConfig GameConfig { get; }
    }
}
