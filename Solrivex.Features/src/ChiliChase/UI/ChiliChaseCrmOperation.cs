/*
 * Popup operation that hosts the CRM controller and view and returns no value. It also handles the
 * back key the same way the close button does: it reports a Closed event and completes.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChaseCrmOperation : PopupOperation<ChiliChaseCrmController, ChiliChaseCrmView, VoidType>
    {
        private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
        
        public ChiliChaseCrmOperation(IOperationContext context, IControllerFactory controllerFactory, IChiliChaseClientEvents chiliChaseClientEvents) : base(context, controllerFactory)
        {
            _chiliChaseClientEvents = chiliChaseClientEvents;
        }
        
        /// <summary>
        /// The IsCompleted check stops a second back press from reporting Closed or completing
        /// again. The method returns true whether or not the operation had already completed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                _chiliChaseClientEvents.Inapp(ChiliInappValue.Closed);
                
                Complete(VoidType.Value);
            }
            
            return true;
        }
    }
}
