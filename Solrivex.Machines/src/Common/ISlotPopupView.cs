/*
 * Displays a slot popup asynchronously and closes it, raising showing, showed, closing and closed
 * events. It also reports its id and visibility, takes a back node and can restart its state
 * machine.
 */
using System;
using System.Threading.Tasks;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common
{
    public interface ISlotPopupView : ISlotVIew
    {
        event Action Closed;
        event Action Closing;
        event Action Showing;
        event Action Showed;

        Task Display();
        void Close();
        bool IsShowing();
        string PopupId { get; }
        void SetBack(Node node);
        void RestartStateMachine();
    }
}
