/*
 * Defines two reel sound models on a shared base that picks the free spins background sound per
 * response. It plays the "background_ts" node when the current free spins name is "torrid" and
 * "background_fs" otherwise. The regular spins model plays "reels_spin" when a spin starts, while
 * the free spins model plays nothing then. The provider installs one of each.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game58
{
    public abstract class Game58ReelSoundModel : ReelSoundModel
    {
        private ServiceContainer _container;
        private readonly Node _freeSpinsBackgroundSoundNode;
        private readonly Node _torridSpinsBackgroundSoundNode;

        protected Game58ReelSoundModel(ServiceContainer container) : base(container)
        {
            _container = container;
            // Both background nodes are looked up once at construction; the getter only chooses
            // between them.
            _freeSpinsBackgroundSoundNode = GetSoundNode("background_fs");
            _torridSpinsBackgroundSoundNode = GetSoundNode("background_ts");
        }

        public override Node FreeSpinsBackgroundSoundNode
        {
            get
            {
                // The service is fetched on every read, and the checks run left to right. A
                // missing state machine or missing free spins info selects the regular free spins
                // background.
                if (_container.GetService<IGameStateMachineProvider>().GameStateMachine != null &&
                        _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                        _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Equals("torrid"))
                {
                    return _torridSpinsBackgroundSoundNode;
                }

                else
                {
                    return _freeSpinsBackgroundSoundNode;
                }
            }
        }
    }

    public class Game58RegularSpinsSoundModel : Game58ReelSoundModel
    {
        public Game58RegularSpinsSoundModel(ServiceContainer container) : base(container)
        {
        }

        protected override ISoundInstance GetStartSpinSound()
        {
            return GetSoundInstance("reels_spin");
        }
    }

    public class Game58FreeSpinsSoundModel : Game58ReelSoundModel
    {
        public Game58FreeSpinsSoundModel(ServiceContainer container) : base(container)
        {
        }

        protected override ISoundInstance GetStartSpinSound()
        {
            // Free spins start silently; the shared empty instance stands in for a sound.
            return EmptySoundInstance.Instance;
        }
    }

    public class Game58ReelSoundModelProvider : ReelSoundModelProvider
    {
        public Game58ReelSoundModelProvider(ServiceContainer container) : base(container)
        {
            // Assigns the provider's two models: the regular one for base spins and the
            // silent-start one for free spins.
            RegularSpinsSoundModel = new Game58RegularSpinsSoundModel(container);
            FreeSpinsSoundModel = new Game58FreeSpinsSoundModel(container);
        }
    }
}
