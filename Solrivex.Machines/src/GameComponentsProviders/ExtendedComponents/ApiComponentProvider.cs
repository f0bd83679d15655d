/*
 * Two abstract bases for slot game components. ApiComponentProvider only passes its container up.
 * ApiSlotGameComponent routes two things into one abstract ResponseReceived hook: the
 * CurrentResponse present when the game state machine enters Init, and each response handed to
 * ProcessResponse.
 */
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public abstract class ApiComponentProvider : ExtendedSlotGameComponentProvider
    {
        public ApiComponentProvider(ServiceContainer container) : base(container)
        {
        }
    }

    public abstract class ApiSlotGameComponent : ExtendedSlotGameComponentProvider, IPostSpinUpdaterComponent
    {
        /// <summary>
        /// Implementations get both the Init-time response and each later one from ProcessResponse.
        /// </summary>
        protected abstract void ResponseReceived(ISpinResponse currentResponse, ErrorLevel errorLevel = default(ErrorLevel));

        protected ApiSlotGameComponent(ServiceContainer container) : base(container)
        {
        }

        /// <summary>
        /// The Init handler is attached here and detached in Deinitialize through the same method
        /// group, so detaching removes exactly this subscription.
        /// </summary>
        public override void Initialize()
        {
            _gameStateMachine.Init.Entering += InitOnEntering;
        }

        protected override void Deinitialize()
        {
            _gameStateMachine.Init.Entering -= InitOnEntering;
        }

        private void InitOnEntering()
        {
            ResponseReceived(CurrentResponse);
        }

        #region IPostSpinUpdaterComponent

        public void ProcessResponse(ISpinResponse response, ErrorLevel errorLevel)
        {
            ResponseReceived(response);
        }
        #endregion
    }

}
