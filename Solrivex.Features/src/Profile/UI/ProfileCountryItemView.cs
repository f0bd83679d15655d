/*
 * Wraps one country row's scene node; SetupItem writes the given string into the row's text
 * element.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileCountryItemView : PopupsProfileCountryEditItemViewBase
    {
        public ProfileCountryItemView(Node root)
            : base(root)
        {
        }

        public void SetupItem(string text)
        {
            Text.Text = text;
        }
    }
}
