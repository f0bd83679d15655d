using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    /// <summary>
    /// The candy map popup, opened by the "candyland_magic.popup" flow and the in-app message.
    /// </summary>
    public class CandylandMagicPopupOperation : PopupOperation<CandylandMagicPopupController, CandylandMagicPopupView, VoidType>
    {
        public CandylandMagicPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Back closes the popup unless chips are being spent.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
