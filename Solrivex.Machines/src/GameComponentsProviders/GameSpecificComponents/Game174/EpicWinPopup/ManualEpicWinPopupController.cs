/*
 * Exposes parts of the shared epic-win popup controller so callers can drive it by hand: Close
 * shuts the view, BuildPopupAction returns the inherited popup action for a given response, and
 * IsBigWin reports the inherited flag saying whether the popup is needed. InitSubscriptions is cut
 * down to the single Stopping-entering handler.
 */
using System.Collections.Generic;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.EpicWinPopup
{
    internal class ManualEpicWinPopupController : Common.Popups.Controllers.EpicWinPopupController
    {
        public ManualEpicWinPopupController(EpicWinPopupView view, Pulse.ServiceContainer container, EpicWinConfiguration configuration, ITriggerHandler rateUsHandler, bool stopBackgroundSound, bool startAfterShortWinLines = false, List<string> featureGroups = null) : base(view, container, configuration, rateUsHandler, stopBackgroundSound, startAfterShortWinLines, featureGroups)
        {
        }

        public void Close()
        {
            View.Close();
        }

        public AbstractAction BuildPopupAction(ISpinResponse response)
        {
            // A public entry point to the inherited builder, so code holding this controller can
            // build the action for any response.
            return base.BuildPopupAction(response);
        }

        public bool IsBigWin =>
            _isEpicWinPopupControllerRequired;

        /// <summary>
        /// The base implementation is not called, so StoppingOnEntering is the only handler
        /// attached here.
        /// </summary>
        protected override void InitSubscriptions()
        {
            _gameStateMachine.Stopping.Entering += StoppingOnEntering;
        }
    }
}
