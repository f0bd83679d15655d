/*
 * Popup operation for the Valdaria rounds map, with manual animation and fogging.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaRoundsOperation : PopupOperation<ValdariaRoundsController,ValdariaRoundsView,VoidType>
    {
        public ValdariaRoundsOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {            
        }

        protected override bool ManualAnimation => true;        

        protected override bool ManualFogging => true;

        /// <summary>
        /// Completes only if not already completed, so repeated back presses do not complete twice.
        /// It always returns true.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }        
    }
}
