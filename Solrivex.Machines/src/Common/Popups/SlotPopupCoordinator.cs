/*
 * Counts open slot popups and raises PopupShown or PopupHidden on each show or hide notification.
 */
using System;

namespace Solrivex.Machines.Slots.Common.Popups
{
    public class SlotPopupCoordinator : ISlotPopupCoordinator
    {
        private int _popupCount;

        /// <summary>
        /// Empty default handlers let the events be raised with no subscribers without a null
        /// check.
        /// </summary>
        public event Action<string, ISlotPopupView> PopupShown = (a,b) => { };
        public event Action<string, ISlotPopupView> PopupHidden = (a,b) => { };
        public bool IsPopupShown => _popupCount > 0;

        public void OnPopupShown(string popupId, ISlotPopupView slotPopupView)
        {
            _popupCount++;

            PopupShown(popupId, slotPopupView);
        }

        public void OnPopupHidden(string popupId, ISlotPopupView slotPopupView)
        {
            // The counter is not clamped, so a hide without a matching show goes negative and
            // IsPopupShown stays false until shows outnumber hides.
            _popupCount--;

            PopupHidden(popupId, slotPopupView);
        }
    }
}
