/*
 * Ties FantasticRacePopupController to FantasticRacePopupView through the PopupOperation base,
 * with VoidType as its type argument, and overrides back-key handling so that the override returns
 * true.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

using Solrivex.Features.Common.ExecutionWrappers;

using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    [SuspendAll]
    public class FantasticRacePopupOperation : PopupOperation<FantasticRacePopupController, FantasticRacePopupView, VoidType>
    {
        /// <summary>
        /// Passes the context and controller factory to the PopupOperation base unchanged.
        /// </summary>
        public FantasticRacePopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }
            return true;
        }
    }
}
