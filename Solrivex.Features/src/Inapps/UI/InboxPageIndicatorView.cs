/*
 * Wraps a scene node as the inbox page indicator, reporting the node's size and switching it on or
 * off by sending named events through the game's context marshaller.
 */
using Solrivex.Common.Util;
using Pulse;
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Inapps.UI
{
    public class InboxPageIndicatorView : PopupsPopupspageIndicatorViewBase
    {
        public InboxPageIndicatorView(Node root) : base(root) { }
        
        /// <summary>
        /// Read from the node's bounding rectangle on each access and not cached.
        /// </summary>
        public Size ItemSize => _root.BoundingRect.Size;

        public void EnableIndicator()
        {
            ContextMarshaller.Marshal(Game, () => _root.SendEvent("up"));
        }

        public void DisableIndicator()
        {
            ContextMarshaller.Marshal(Game, () => _root.SendEvent("dis"));
        }
    }
}
