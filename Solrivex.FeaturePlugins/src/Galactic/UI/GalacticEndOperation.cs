/*
 * Runs the end popup as a popup operation with the end controller and view, and returns nothing.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Galactic.Services;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticEndOperation : PopupOperation<GalacticEndController, GalacticEndView, VoidType>
    {
        public GalacticEndOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        { }

        /// <summary>
        /// Both branches return true, so the back key counts as handled whether or not the view is
        /// blocking events.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
                return true;
            return true;
        }
    }
}
