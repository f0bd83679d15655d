/*
 * Reacts to slot-game state-machine transitions by switching off reel fading and stopping the logo
 * animation. Most overrides run the base handler first and then call DisableFade. Bonus entry and
 * exit disable fading only outside free spins, and bonus exit also sends an EndBonus game event.
 * The logo provider is fetched once in the constructor, while the fade provider is looked up from
 * the container on every call.
 */
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse.Events;
using Solrivex.Machines.Helpers;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.Common
{
    public class SlotAnimation : StateMachineListener
    {
        /// <summary>
        /// Resolved once and may be null, so StopLogoAnimation checks for null before using it.
        /// </summary>
        private readonly ILogoAnimationProvider _logoAnimationProvider;

        public SlotAnimation(ServiceContainer container)
            : base(container)
        {
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
        }

        public override void OnAccelerateEntered(SpinResponse current, SpinResponse previous)
        {
            base.OnAccelerateEntered(current, previous);
            StopLogoAnimation(current);
            DisableFade();
        }

        public override void OnEndFreeSpinsPopupEntered(SpinResponse currentResponse, SpinResponse previousResponse)
        {
            base.OnEndFreeSpinsPopupEntered(currentResponse, previousResponse);
            DisableFade();
        }

        public override void OnBonusEntered(SpinResponse current, SpinResponse previous)
        {
            base.OnBonusEntered(current, previous);
            if (!current.IsFreeSpins)
                DisableFade();
        }

        /// <summary>
        /// Unlike the other overrides, this one does not call the base handler before disabling the
        /// fade.
        /// </summary>
        protected override void OnCollapseStateEntered(SpinResponse currentResponse, SpinResponse previousResponse)
        {
            DisableFade();
        }

        public override void OnBonusExited(SpinResponse current, SpinResponse previous)
        {
            base.OnBonusExited(current, previous);
            if (!current.IsFreeSpins)
                DisableFade();
            // Sent on every bonus exit, in or out of free spins, after the fade decision.
            Container.GetService<IGameEventNotifier>().Notify(GameEventType.EndBonus);
        }

        private void DisableFade()
        {
            // Looked up from the container each time rather than cached, so whatever provider is
            // registered at call time is the one used.
            Container.GetService<IFadeReelsProvider>().EnableFade(false);
        }

        private void StopLogoAnimation(SpinResponse currentResponse)
        {
            // During free spins the logo animation is left running.
            if (_logoAnimationProvider != null && !currentResponse.IsFreeSpins)
                _logoAnimationProvider.StopLogoAnimation();
        }
    }
}
