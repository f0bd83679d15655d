/*
 * Fills the rules popup text. The title is set during initialize, while the button labels and the
 * rule line are set once the controller picks social or standalone mode. Each mode first applies
 * its own button layout and then writes the labels that layout uses.
 */
using Solrivex.BaseViews;
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Machines.KingOfSlot
{
    public class KingOfSlotRuleView : GenericPopupViewBase
    {
        public KingOfSlotRuleView(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            Root_multiline();
            _titleText.Text = "King OF Slot!";
        }

        /// <summary>
        /// Both modes write _topBtnBtnName, which is a single label reused across layouts.
        /// </summary>
        public void SetSocialMode()
        {
            ButtonContainer_one_button();
            _topBtnBtnName.Text = "OK";

            _line0.Text = "Rules for social user!!!";
        }

        public void SetStadaloneMode()
        {
            ButtonContainer_with_support_button();
            _topBtnBtnName.Text = "LATER";
            _btn2Name.Text = "FCONNECT";

            _line0.Text = "Rules for SA user!!!";
        }
    }
}
