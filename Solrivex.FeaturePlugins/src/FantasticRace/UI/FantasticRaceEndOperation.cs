/*
 * Operation for the end popup; it yields no result value and is completed by the controller's
 * close handler.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceEndOperation : PopupOperation<FantasticRaceEndController, FantasticRaceEndView, VoidType>
    {
        public FantasticRaceEndOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Returns true on both branches, so a back press is always reported as handled and never
        /// completes this popup.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents == true)
            {
                return true;
            }

            return true;
        }
    }
}
