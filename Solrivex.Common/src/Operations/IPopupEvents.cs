/*
 * Declares shown and hidden notifications for popup operations, methods that report those two
 * transitions, and a flag for whether a popup is currently shown.
 */
using System;

namespace Solrivex.Common.Operations
{
    public interface IPopupEvents
    {
        event Action<IOperation> PopupShown;
        event Action<IOperation> PopupHidden;
        bool IsPopupShown { get; }

        void OnPopupShown(IOperation operation);
        void OnPopupHidden(IOperation operation);
    }
}
