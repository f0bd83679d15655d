/*
 * Stops the logo animation and removes the reel fade as the slot state machine enters or leaves
 * its states. Each handler calls the base listener first, then DisableFade, which asks the fade
 * provider to switch fading off. During free spins the logo keeps animating, and bonus transitions
 * keep the fade. The logo provider is resolved once, while the fade provider is looked up on every
 * use.
 */
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    public class SlotAnimationController : StateMachineListener
    {
        private readonly ILogoAnimationProvider _logoAnimationProvider;

        public SlotAnimationController(Pulse.ServiceContainer container) : base(container)
        {
            // This service may resolve to null; StopLogoAnimation checks for that before each use.
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
        }

        /// <summary>
        /// Spinning stops the logo animation outside free spins and removes the reel fade.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            base.OnAccelerateEntered(current, previous);
            StopLogoAnimation(current);
            DisableFade();
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnEndFreeSpinsPopupEntered(currentResponse, previousResponse);
            DisableFade();
        }

        /// <summary>
        /// During free spins the fade is kept on bonus entry and exit; it is removed only in
        /// regular play.
        /// </summary>
        public override void OnBonusEntered(ISpinResponse current, ISpinResponse previous)
        {
            base.OnBonusEntered(current, previous);
            if (!current.IsFreeSpins)
                DisableFade();

        }

        /// <summary>
        /// Unlike the other overrides here, this one does not call the base handler before removing
        /// the fade.
        /// </summary>
        protected override void OnCollapseStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            DisableFade();
        }

        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {
            base.OnBonusExited(current, previous);
            if (!current.IsFreeSpins)
                DisableFade();
        }

        public override void OnScatterExited(ISpinResponse current, ISpinResponse previous)
        {
            base.OnScatterExited(current, previous);
            DisableFade();
        }

        /// <summary>
        /// The provider is fetched from the container on each call rather than cached, and the
        /// method is protected so subclasses can reuse it.
        /// </summary>
        protected void DisableFade()
        {
            Container.GetService<IFadeReelsProvider>().EnableFade(false);
        }

        private void StopLogoAnimation(ISpinResponse currentResponse)
        {
            // Free-spin rounds leave the logo animation running.
            if (_logoAnimationProvider != null && !currentResponse.IsFreeSpins)
                _logoAnimationProvider.StopLogoAnimation();
        }
    }
}
