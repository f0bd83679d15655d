/*
 * Wraps the gender popup's scene node; the buttons and highlight methods the controller uses are
 * inherited from the base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileChooseGenderView : PopupsProfileChooseGenderViewBase
    {
        public ProfileChooseGenderView(Node root)
            : base(root)
        {
        }
    }
}
