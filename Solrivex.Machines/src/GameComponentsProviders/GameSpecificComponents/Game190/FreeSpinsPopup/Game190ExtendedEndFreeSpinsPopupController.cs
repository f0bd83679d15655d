/*
 * Controller for the end-of-free-spins popup that takes over the background-sound decision from
 * its base. It passes false for the base's sound flag and keeps its own flag. When the popup is
 * showing, it stops the background sound unless the view is in "freespins_small" mode. It then
 * notifies the popup coordinator, registers with the navigation stack and calls Pause(false) on
 * the tutorial manager.
 */
using System.Collections.Generic;
using Pulse;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.FreeSpinsPopup
{
    internal class Game190ExtendedEndFreeSpinsPopupController : ExtendedEndFreeSpinsPopupController
    {
        private readonly bool _stopBackgroundSound;

        public Game190ExtendedEndFreeSpinsPopupController(ExtendedEndFreeSpinsPopupView<ExtendedEndFreeSpinsPopupController> popupView,
                                                ServiceContainer container,
                                                bool stopBackgroundSound,
                                                bool useFreespinMode = false,
                                                string[] respinsName = null,
                                                string[] baseGameFS = null,
                                                bool useViewUpdater = false,
                                                bool shareRespins = true,
                                                List<string> noWinLoseModes = null)
            : base(popupView, container, false, useFreespinMode, respinsName, baseGameFS, useViewUpdater, shareRespins, noWinLoseModes)
        {
            _stopBackgroundSound = stopBackgroundSound;
        }

        protected override void OnPopupShowing()
        {
            // Sound stops only if the flag is set, a sound controller exists and the mode is not
            // "freespins_small". The other three calls below run in every case.
            if (_stopBackgroundSound && _slotSoundController != null && View.CurrentMode != "freespins_small")
            {
                _slotSoundController.StopBackgroundSound();
            }

            // base.OnPopupShowing is not called, so these calls are the whole show handling.
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);
        }

    }
}
