using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.War.UI
{
    /// <summary>
    /// The popup that tells the event is over, started by the "war_end_promotion" flow.
    /// </summary>
    public class WarEndOperation : PopupOperation<WarEndController, WarEndView, VoidType>
    {
        public WarEndOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// The back key is consumed; the popup closes with its close button.
        /// </summary>
        public override bool HandleBackKey()
        {
            return true;
        }
    }
}
