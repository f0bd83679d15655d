/*
 * Provides the shared lifecycle for slot popups. The constructor pulls the tutorial manager,
 * navigation stack, popup coordinator and sound controller from the service container, then hooks
 * the view's Showing and Closed events. On showing, the controller optionally stops background
 * sound, reports the popup to the coordinator, registers itself as a back-key handler and pauses
 * the tutorial. On closing it undoes each of those steps in the same order. Subclasses override
 * the two hooks to change this behaviour, and Dispose only removes the controller from the
 * navigation stack.
 */
using System;
using Solrivex.Common.View;
using Solrivex.Features.Tutorial;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    public class BaseSlotPopupController<T> : BaseSlotController<T>, IDisposable, ISlotPopupController, IBackHandler
        where T : ISlotPopupView
    {
        protected readonly ITutorialManager _tutorialManager;
        protected readonly INavigationStack _navigationStack;
        protected readonly ISlotPopupCoordinator _slotPopupCoordinator;
        protected readonly BaseSlotSoundController _slotSoundController;
        /// <summary>
        /// When true, background sound is stopped while the popup is shown and played again when it
        /// closes; if no sound controller is registered, both steps are skipped.
        /// </summary>
        private readonly bool _stopBackgroundSound;

        public BaseSlotPopupController(T view, ServiceContainer container, bool stopBackgroundSound = false) : base(view, container)
        {
            _tutorialManager = container.GetService<ITutorialManager>();
            _navigationStack = container.GetService<INavigationStack>();
            _slotPopupCoordinator = container.GetService<ISlotPopupCoordinator>();
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _stopBackgroundSound = stopBackgroundSound;

            view.Closed += OnPopupClosed;
            view.Showing += OnPopupShowing;
        }

        /// <summary>
        /// The back key closes the popup, and returning true reports the key as handled.
        /// </summary>
        public virtual bool HandleBackKey()
        {
            View.Close();
            return true;
        }

        protected virtual void OnPopupShowing()
        {
            // Both the flag and a registered sound controller are needed; OnPopupClosed checks the
            // same pair, so any sound stopped here is restarted there.
            if (_stopBackgroundSound && _slotSoundController != null)
            {
                _slotSoundController.StopBackgroundSound();
            }
            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);
        }

        protected virtual void OnPopupClosed()
        {
            if (_stopBackgroundSound && _slotSoundController != null)
            {
                _slotSoundController.PlayBackgroundSound();
            }
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume(false);
        }

        public virtual void Dispose()
        {
            _navigationStack.Unregister(this);
        }
    }
}
