/*
 * Popup operation for the gold adventure game board, returning no value. Its back-key handler
 * closes the board only when no tutorial is showing and the operation is still open. Closing
 * reports a Closed board event and starts the controller's celebrate-with-friends check.
 */
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    [SuspendAll]
    public class GoldAdventureGameBoardOperation : PopupOperation<GoldAdventureGameBoardController, GoldAdventureGameBoardView, VoidType>
    {
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;
        public GoldAdventureGameBoardOperation(IOperationContext context, IControllerFactory controllerFactory, IGoldAdventureGameClientEvents goldAdventureGameClientEvents)
            : base(context, controllerFactory)
        {
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
        }

        /// <summary>
        /// Always returns true, so the back key is consumed even when the board stays open. The
        /// celebrate task is started but not awaited, so this returns at once.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!this.Controller.TutorialShown && !this.IsCompleted)
            {
                this.Complete(VoidType.Value);
                _goldAdventureGameClientEvents.GameBoard(GoldAdventureGameBoardEventValue.Closed);
                this.Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
            return true;
        }
    }
}
