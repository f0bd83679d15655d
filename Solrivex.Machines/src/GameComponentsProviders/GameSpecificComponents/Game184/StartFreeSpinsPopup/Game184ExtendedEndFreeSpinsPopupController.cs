/*
 * End-of-free-spins controller that handles stopping the background sound itself. The base is
 * always given false for that flag, and the stored value is applied in OnPopupShowing except while
 * the view is in "freeRespin" mode.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Common.View;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.StartFreeSpinsPopup
{
    internal class Game184ExtendedEndFreeSpinsPopupController : ExtendedEndFreeSpinsPopupController
    {
        private readonly bool _stopBackgroundSound;

        public Game184ExtendedEndFreeSpinsPopupController(ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController> popupView,
            Pulse.ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false,
            string[] respinsName = null, string[] baseGameFS = null, bool useViewUpdater = false,
            bool shareRespins = true, System.Collections.Generic.List<string> noWinLoseModes = null) : base(popupView,
            container, false, useFreespinMode, respinsName, baseGameFS, useViewUpdater, shareRespins, noWinLoseModes)
        {
            _stopBackgroundSound = stopBackgroundSound;
        }

        /// <summary>
        /// Replaces the base OnPopupShowing without calling it. It therefore repeats the
        /// coordinator notification, the navigation-stack registration and the tutorial pause, and
        /// adds the mode-dependent sound stop.
        /// </summary>
        protected override void OnPopupShowing()
        {
             // The background sound is kept when the view's mode is "freeRespin", even if stopping
             // is enabled.
             if (_stopBackgroundSound && _slotSoundController != null && View.CurrentMode != "freeRespin")
            {
                _slotSoundController.StopBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);
        }

    }
}
