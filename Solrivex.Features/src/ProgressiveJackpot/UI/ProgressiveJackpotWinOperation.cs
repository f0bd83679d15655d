/*
 * Owns the lifetime and result of the win popup. After the base has created the controller, it
 * passes the win info to it. The back key closes the popup without the balance animation: it logs
 * a Closed event, may share, and then completes with no value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.ProgressiveJackpot.ClientEvents;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.ProgressiveJackpot.UI
{
    public class ProgressiveJackpotWinOperation : PopupOperation<ProgressiveJackpotWinController, ProgressiveJackpotWinView, VoidType>
    {
        private readonly ProgressiveJPShortInfo _winInfo;

        private readonly IClientProperties _clientProperties;
        private readonly IProgressiveJackpotClientEvents _progressiveJackpotClientEvents;

        public ProgressiveJackpotWinOperation(
            ProgressiveJPShortInfo winInfo,
            IOperationContext context, 
            IControllerFactory controllerFactory, 
            IClientProperties clientProperties,
            IProgressiveJackpotClientEvents progressiveJackpotClientEvents) : base(context, controllerFactory)
        {
            _winInfo = winInfo;
            _clientProperties = clientProperties;
            _progressiveJackpotClientEvents = progressiveJackpotClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();

            // The controller needs this win info before its OnInitialize can run without a null
            // reference.
            Controller.Setup(_winInfo);
        }

        public override bool HandleBackKey()
        {
            // The IsCompleted guard keeps a repeated back press from logging or completing again.
            // The method still returns true either way, so the key always counts as handled.
            if (!IsCompleted)
            {
                _progressiveJackpotClientEvents.WinPopup(JackpotWinEventValue.Closed);

                // Sharing on close stays enabled unless the client property sharing.shareOnClose
                // is set to false.
                if (_clientProperties.Get<bool>("sharing.shareOnClose", true))
                {
                    Controller.ShareIfNeeded();
                }

                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
