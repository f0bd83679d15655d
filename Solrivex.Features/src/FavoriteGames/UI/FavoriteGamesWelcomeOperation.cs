/*
 * Popup operation for the favorite games welcome view that yields no value. The back key completes
 * it the same way the OK button does.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.FavoriteGames.UI
{
    public class FavoriteGamesWelcomeOperation : PopupOperation<FavoriteGamesWelcomeController, FavoriteGamesWelcomeView, VoidType>
    {
        public FavoriteGamesWelcomeOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // The IsCompleted guard prevents a second Complete call. Returning true reports the
            // back key as handled either way.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
