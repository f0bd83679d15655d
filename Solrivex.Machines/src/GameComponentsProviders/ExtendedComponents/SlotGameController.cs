/*
 * Abstract base for game controllers that resolves the slot API of type T and the extended game
 * state machine from the container. It hooks the API into post-spin response processing when
 * possible. Subclasses attach state machine subscriptions on construction and detach them on
 * Deinitialize.
 */
#region using directives


using Solrivex.Common;

using Pulse;
using Pulse.Json;

using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    #region using directives

    #endregion

    public abstract class SlotGameController<T> : GameComponentProvider where T : ISlotApiProvider
    {
        #region Fields

        protected readonly T SlotApi;
        private readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISpinResponseWithUpdatersProvider _spinResponseProvider;

        #endregion

        #region Methods

        protected abstract void CreateStateMachineSubscriptions(ExtendedGameStateMachine<ISpinResponse> gameStateMachine);

        #endregion

        #region Properties

        protected ISpinResponse CurrentResponse => _gameStateMachine.CurrentResponse;

        protected ISpinResponse PreviousResponse => _gameStateMachine.PreviousResponse;

        #endregion

        #region Constructors and Destructors

        protected SlotGameController(ServiceContainer container)
            : base(container)
        {
            SlotApi = (T)container.GetService(typeof(T));
            // The as cast yields null when the machine is not an ExtendedGameStateMachine; that
            // null then reaches CreateStateMachineSubscriptions and the response properties.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as ExtendedGameStateMachine<ISpinResponse>;

            _spinResponseProvider = container.GetService<IResponseProvider<ISpinResponse>>() as ISpinResponseWithUpdatersProvider;
            // The API is added as a processor only when the provider supports updaters and the API
            // is an ApiSlotGameComponent; otherwise this step is skipped.
            if (_spinResponseProvider is ISpinResponseWithUpdatersProvider provider && SlotApi is ApiSlotGameComponent slotApi)
            {
                provider.AddSpinResponseProcessors(slotApi);
            }

            // Runs from the base constructor, so an override executes before the derived
            // constructor body and must not rely on fields assigned there.
            CreateStateMachineSubscriptions(_gameStateMachine);
        }

        #endregion

        #region Methods

        protected override void Deinitialize()
        {
            RemoveStateMachineSubscriptions(_gameStateMachine);
            base.Deinitialize();
        }

        #endregion

        /// <summary>
        /// Empty by default; an override undoes what CreateStateMachineSubscriptions attached, and
        /// runs before base teardown.
        /// </summary>
        protected virtual void RemoveStateMachineSubscriptions(ExtendedGameStateMachine<ISpinResponse> gameStateMachine)
        {
        }
    }
}
