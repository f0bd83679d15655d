/*
 * Holds the footer's "InfoBtn" button for its controller. Enabling and disabling only set
 * touchability, and the small and big calls only record the size in IsBigButton.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    /// <summary>
    /// The footer's paytable button ("InfoBtn"); it takes touches only while enabled.
    /// </summary>
    public class PaytableButtonView : BaseSlotView<PaytableButtonController>
    {
        /// <summary>
        /// Public so the controller can attach and remove its Clicked handler on the node directly.
        /// </summary>
        public readonly ButtonNode Button;

        public PaytableButtonView(Node footer) : base(footer)
        {
            Button = footer.FindById<ButtonNode>("InfoBtn");
        }

        public bool IsBigButton { get; private set; }

        public void EnableButton()
        {
            Button.IsTouchable = true;
        }

        public void DisableButton()
        {
            Button.IsTouchable = false;
        }

        public void ShowSmallButton()
        {
            IsBigButton = false;
        }

        public void ShowBigButton()
        {
            IsBigButton = true;
        }
    }
}
