/*
 * Tracks which of two pages the info popup shows. Each move plays the page transition animation,
 * then makes touchable only the button that leads to the other page.
 */
using Pulse.Scene;

namespace Solrivex.Features.BuzzerBooster.UI
{
    public class BuzzerBoosterInfoPopupView : Solrivex.BaseViews.Popups.PopupsBuzzerBoosterInLobbyInfoViewBase
    {
        public int PageIndex { get; private set; }

        public BuzzerBoosterInfoPopupView(Node root) : base(root)
        {

        }

        public void NextPage()
        {
            page_page_0_1();
            PageIndex = 1;
            UpdateButtons();
        }
        public void PrevPage()
        {
            page_page_1_0();
            PageIndex = 0;
            UpdateButtons();
        }

        public void UpdateButtons()
        {
            // Any index other than 0 is treated as the second page, which enables only Back.
            if (PageIndex == 0)
            {
                Next.IsTouchable = true;
                Back.IsTouchable = false;
            }
            else
            {
                Next.IsTouchable = false;
                Back.IsTouchable = true;
            }
        }
    }
}
