/*
 * Popup operation that exposes the step result to its controller through Step. It returns false
 * from HandleBackKey, so this popup does not handle the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRouletteOperation : PopupOperation<CashInVegasRouletteController, CashInVegasRouletteView, VoidType>
    {
        public CashInVegasStepResultDTO Step { get; private set; }

        public CashInVegasRouletteOperation(CashInVegasStepResultDTO step, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Step = step;
        }

        public override bool HandleBackKey()
        {
            return false;
        }
    }
}
