/*
 * A no-op ITopButtonsController that BalanceUpdateService returns when no registered updater
 * provides top buttons. Every method body is empty. Node properties return null, the booleans
 * report false or null, and the async tooltip call completes at once, so callers can use it
 * without null checks on the controller itself.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Pulse.Scene;

namespace Solrivex.Features.Common
{
    public class EmptyTopButtons : ITopButtonsController
    {
        public void ScreenMode(string postfix = "")
        {            
        }

        public void HighrollerScreenMode(string postfix = "")
        {           
        }

        public void RegularMode(bool shouldShowIntercom = false)
        {            
        }

        public void RefreshOfferButton()
        {            
        }

        /// <summary>
        /// There is no setter, so this is always false.
        /// </summary>
        public bool IsHighRollerRoom { get; }
        
        public void DisplayParlaysButton(ParlaysButtonMode mode)
        {
        }

        public void HideParlaysButton()
        {
        }

        public void PiggyBankNewBalanceTooltip(double newBalance)
        {            
        }

        public void PiggyBankAlmostFullTooltip()
        {            
        }

        public void PiggyBankFullTooltip()
        {           
        }

        public void PiggyHideTooltip()
        {            
        }

        /// <summary>
        /// Callers that read this must handle null.
        /// </summary>
        public Node PiggyHolder => null;

        public void DisplayPiggyTutorial()
        {            
        }

        public void LockInbox(int count)
        {
        }

        public void UnlockInbox()
        {
        }

        public void DisplayInbox()
        {
        }

        public void ResetXpTooltipActivator()
        {
        }

        /// <summary>
        /// Null, like PiggyHolder.
        /// </summary>
        public Node XpTooltipHolder => null;

        public void DisplayXpBoosterTooltip()
        {
        }

        public void DisplayPiggyTutorialTooltip()
        {
        }

        public void DisplayPiggyInboxTooltip()
        {
        }

        public void DisplayWelcomeFSPackageInboxTooltip(int delay)
        {
        }

        /// <summary>
        /// Always null.
        /// </summary>
        public bool? IsHighRollerMode { get; }

        public Task ShowCustomInboxTooltip(Node tooltipView, string statesNodeName, string showState, string hideState)
        {
            // Returns an already completed task, so awaiting callers continue immediately without
            // showing anything.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Reports not disabled even though nothing responds.
        /// </summary>
        public bool Disabled => false;
        public void SetupPiggyBank()
        {
        }

        public void ShowIntercom()
        {
        }

        public void HideIntercom()
        {
        }

        /// <summary>
        /// A new empty list is made on each read, so anything added to it is lost.
        /// </summary>
        public List<ButtonNode> PiggyToastCloseButtons => new List<ButtonNode>();
    }
}
