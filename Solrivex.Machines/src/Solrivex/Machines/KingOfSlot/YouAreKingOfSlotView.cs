/*
 * Congratulation popup view with only static text: during initialize it applies the multiline
 * layout, then sets the title and the message.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Machines.KingOfSlot
{
    public class YouAreKingOfSlotView : GenericPopupViewBase
    {
        public YouAreKingOfSlotView(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            Root_multiline();
            _titleText.Text = "King OF Slot!";
            _line0.Text = "Congratulations! You are King of Slot!";
        }
    }
}
