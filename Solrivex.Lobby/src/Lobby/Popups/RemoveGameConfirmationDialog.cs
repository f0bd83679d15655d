/*
 * Wraps a scene root in the remove-machine popup base view and adds no behaviour of its own.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Popups
{
    public class RemoveGameConfirmationDialog : PopupsPopupsRemoveMachineViewBase
    {
        public RemoveGameConfirmationDialog(Node root)
            : base(root)
        {
        }
    }
}
