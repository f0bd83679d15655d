/*
 * Drives the favorite games welcome popup. It attaches to the view's okBtnClicked event and
 * completes the popup operation with VoidType.Value when the button is pressed.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.Features.FavoriteGames.UI
{
    public class FavoriteGamesWelcomeController : OperationControllerBase<FavoriteGamesWelcomeOperation, FavoriteGamesWelcomeView>
    {
        public FavoriteGamesWelcomeController(FavoriteGamesWelcomeView view
            , FavoriteGamesWelcomeOperation operation)
            : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The base class receives both the attach and the detach delegate for okBtnClicked.
            SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                CloseClicked);
        }


        /// <summary>
        /// Completing the operation ends the popup that ShowFavoriteGamesWelcomePopupAction awaits,
        /// which lets that action go on to scroll and record the flag.
        /// </summary>
        private async Task CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

    }
}
