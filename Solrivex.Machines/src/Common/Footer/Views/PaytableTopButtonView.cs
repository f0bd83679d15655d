/*
 * Wraps a button node and tracks whether it is enabled and whether it is shown big or small. Each
 * action sets one flag and then calls UpdateButtonState, so both flags are current whenever that
 * method runs.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    internal class PaytableTopButtonView : BaseSlotView<PaytableTopButtonController>
    {
        bool _isEnabled;
        bool _isBigButton;

        /// <summary>
        /// The same node that is passed to the base constructor.
        /// </summary>
        public readonly ButtonNode Button;
		
        public PaytableTopButtonView(ButtonNode parent) : base(parent)
        {
            Button = parent;
        }
		
		#region Actions
		
		public void EnableButton()
		{
			_isEnabled = true;
			UpdateButtonState();
		}

		public void DisableButton()
		{
			_isEnabled = false;
			UpdateButtonState();
		}

		public void ShowSmallButton()
		{
			_isBigButton = false;
			UpdateButtonState();
		}

		public void ShowBigButton()
		{
			_isBigButton = true;
			UpdateButtonState();
		}
		#endregion

		void UpdateButtonState()
		{
		}
	}
}
