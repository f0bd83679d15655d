/*
 * Privacy text view that only passes its root node to textViewBase.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Privacy.UI
{
    public class PrivacyText : textViewBase
    {
        public PrivacyText(Node root) : base(root)
        {
        }
    }
}
