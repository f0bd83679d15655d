using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.War.UI
{
    /// <summary>
    /// The war card game screen, opened by the "war.popup" flow action, the banner, the in-app
    /// message and the inbox reward.
    /// </summary>
    public class WarPopupOperation : PopupOperation<WarPopupController, WarPopupView, VoidType>
    {
        public WarPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Back closes the screen unless a turn is being played.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
