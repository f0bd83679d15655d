/*
 * Wraps one row of a date wheel; SetupItem writes the given label, such as a day number, into its
 * text.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileDateItemView : PopupsProfileEntityDateViewBase
    {
        public ProfileDateItemView(Node root)
            : base(root)
        {
        }

        public void SetupItem(string text)
        {
            Text.Text = text;
        }
    }
}
