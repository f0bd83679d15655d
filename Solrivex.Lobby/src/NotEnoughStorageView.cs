/*
 * Wraps the popup's root node, adding nothing to its base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Lobby
{
    public class NotEnoughStorageView : PopupsPopupsNotEnoughStorageViewBase
    {
        public NotEnoughStorageView(Node root) : base(root)
        {
        }
    }
}
