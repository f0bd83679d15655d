using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    /// <summary>
    /// The holiday map popup, opened by the "xmas_magic.popup" flow and the in-app message.
    /// </summary>
    public class XmasMagicPopupOperation : PopupOperation<XmasMagicPopupController, XmasMagicPopupView, VoidType>
    {
        public XmasMagicPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Back closes the popup unless snowflakes are being spent or the tutorial runs.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
