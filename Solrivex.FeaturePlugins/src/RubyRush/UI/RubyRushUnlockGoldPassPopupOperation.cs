using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.RubyRush.Dto;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    /// <summary>
    /// Offers the gold pass; the state tells the popup whether free rewards were already claimed.
    /// </summary>
    public class RubyRushUnlockGoldPassPopupOperation :
        PopupOperation<RubyRushUnlockGoldPassPopupController, RubyRushUnlockGoldPassPopupView, VoidType>
    {
        public RubyRushStateDTO State { get; }

        public RubyRushUnlockGoldPassPopupOperation(
            RubyRushStateDTO state,
            IOperationContext context,
            IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            State = state;
        }

        /// <summary>
        /// Back closes the popup like its OK button and is always consumed.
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
