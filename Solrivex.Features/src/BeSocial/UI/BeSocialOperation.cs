/*
 * Popup operation for the social-connect offer, resulting in Ok or Cancel. It stores an initiator
 * and an optional sharing task, and hands both to its controller right after the base class
 * creates it. The second constructor does the same with no sharing task.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Features.BeSocial.ClientEvents;

namespace Solrivex.Features.BeSocial.UI
{
    public class BeSocialOperation : PopupOperation<BeSocialController, BeSocialView, OkCancelResult>
    {
        private readonly IBeSocialClientEvents _beSocialClientEvents;
        private readonly Func<ISharingManager, Task> _sharingTask;
        private readonly string _initiator;
        private readonly IClientProperties _clientProperties;
        
        public BeSocialOperation(string initiator, Func<ISharingManager, Task> sharingTask,
            IOperationContext context, IControllerFactory controllerFactory, 
            IBeSocialClientEvents beSocialClientEvents,
            IClientProperties clientProperties) : base(context, controllerFactory)
        {
            _initiator = initiator;
            _sharingTask = sharingTask;
            _beSocialClientEvents = beSocialClientEvents;
            _clientProperties = clientProperties;
        }
        
        public BeSocialOperation(string initiator,
            IOperationContext context, IControllerFactory controllerFactory, 
            IBeSocialClientEvents beSocialClientEvents,
            IClientProperties clientProperties) : this(initiator, null, context, 
            controllerFactory, beSocialClientEvents, clientProperties)
        {
        }


        /// <summary>
        /// When features.sociallogin.enabled is false (it defaults to true), the operation
        /// completes with Cancel at once and no popup is shown.
        /// </summary>
        protected override Task InternalExecute()
        {
            var isEnabled = _clientProperties.Get("features.sociallogin.enabled", true);
            if (!isEnabled)
            {
                Complete(OkCancelResult.Cancel);
                return Task.FromResult(false);
            }
            return base.InternalExecute();
        }
        

        protected override void InitControllerAndView(out BeSocialController controller, out BeSocialView view)
        {
            base.InitControllerAndView(out controller, out view);
            // Runs after base creation, so the controller exists. BeSocialController reads these
            // values when it initializes and on each button press.
            controller.SetSharingTask(_initiator, _sharingTask);
        }

        public override bool HandleBackKey()
        {
            // Always consumes the back key. It records a close and cancels only while the popup is
            // still open, so repeated presses add nothing.
            if (!IsCompleted)
            {
                _beSocialClientEvents.TrackClosed(_initiator);
                Complete(OkCancelResult.Cancel);
            }
            return true;
        }
    }
}
