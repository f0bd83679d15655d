/*
 * Tracks popup visibility. OnPopupShown and OnPopupHidden take the same popup id and view pair
 * that the PopupShown and PopupHidden events carry, and IsPopupShown reports the current state.
 */
using System;

namespace Solrivex.Machines.Slots.Common.Popups
{
    public interface ISlotPopupCoordinator
    {
        bool IsPopupShown { get; }

        event Action<string, ISlotPopupView> PopupShown;
        event Action<string, ISlotPopupView> PopupHidden;

        void OnPopupShown(string popupId, ISlotPopupView slotPopupView);
        void OnPopupHidden(string popupId, ISlotPopupView slotPopupView);
    }
}
