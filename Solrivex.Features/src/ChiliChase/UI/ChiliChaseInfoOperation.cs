/*
 * Popup operation for the info popup that returns no value. The back key reports the same Closed
 * event the close button sends and then completes.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChaseInfoOperation : PopupOperation<ChiliChaseInfoController, ChiliChaseInfoView, VoidType>
    {
        private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
        
        public ChiliChaseInfoOperation(IOperationContext context, IControllerFactory controllerFactory, IChiliChaseClientEvents chiliChaseClientEvents) : base(context, controllerFactory)
        {
            _chiliChaseClientEvents = chiliChaseClientEvents;
        }
        
        /// <summary>
        /// IsCompleted guards against reporting Closed twice. The method returns true in both
        /// branches.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                _chiliChaseClientEvents.InfoPopup(ChiliInfoEventValue.Closed);
                
                Complete(VoidType.Value);
            }
            
            return true;
        }
    }
}
