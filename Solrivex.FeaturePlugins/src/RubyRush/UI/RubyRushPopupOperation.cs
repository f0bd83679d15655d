using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    /// <summary>
    /// Main event popup: the reward trail with its free and gold lines, the missions, and the gold
    /// pass and rubies offers.
    /// </summary>
    public class RubyRushPopupOperation : PopupOperation<RubyRushPopupController, RubyRushPopupView, VoidType>
    {
        public RubyRushPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Back acts like the close button and is always consumed.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller.CloseClicked();
            return true;
        }
    }
}
