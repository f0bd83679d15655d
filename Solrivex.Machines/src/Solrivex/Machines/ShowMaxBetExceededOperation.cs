/*
 * Popup operation that asks the player to confirm an extra bet and yields true only when they
 * confirm. It passes the game id and the extra-bet value to MaxBetExceededController for the
 * analytics events that controller sends.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Machines
{
    public class ShowMaxBetExceededOperation : PopupOperation<MaxBetExceededController, MaxBetExceededView, bool>
    {
        private readonly string _gameId;
        private readonly string _extraBetValue;
        
        public ShowMaxBetExceededOperation(string gameId, string extraBetValue, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _gameId = gameId;
            _extraBetValue = extraBetValue;
        }

        /// <summary>
        /// Runs after base has created the controller, so the values are stored before the
        /// controller's OnStart.
        /// </summary>
        protected override void InitControllerAndView(out MaxBetExceededController controller, out MaxBetExceededView view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetAdditionalParams(_gameId, _extraBetValue);
        }

        /// <summary>
        /// The back key counts as a decline: it completes with false and reports the key as
        /// handled, but it does not send the "declined" event.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(false);
            return true;
        }
    }
}
