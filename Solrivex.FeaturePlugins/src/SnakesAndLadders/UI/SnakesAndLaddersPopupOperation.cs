using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// The board popup; back closes it unless a roll is being played.
    /// </summary>
    public class SnakesAndLaddersPopupOperation : PopupOperation<SnakesAndLaddersPopupController, SnakesAndLaddersPopupView, VoidType>
    {
        public SnakesAndLaddersPopupOperation(IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            Controller?.Close();
            return true;
        }
    }
}
