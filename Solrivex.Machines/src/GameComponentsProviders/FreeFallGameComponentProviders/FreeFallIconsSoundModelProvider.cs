/*
 * Registers a FreeFallIconSoundModel as the game's IIconsSoundModel.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponents;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders
{
    /// <summary>Provides sound model for slot icons.</summary>
    public class FreeFallIconsSoundModelProvider : GameComponentProvider, IIconsSoundModelProvider
    {
        #region  IIconsSoundModelProvider members

        /// <summary>Gets the model.</summary>
        public IIconsSoundModel IconsSoundModel { get; private set; }

        #endregion

        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        public FreeFallIconsSoundModelProvider(ServiceContainer container)
            : base(container)
        {
            // The model is built once from the same container, and the private setter keeps this
            // one instance for the provider's lifetime.
            IconsSoundModel = new FreeFallIconSoundModel(container);
        }
        #endregion
    }
}
