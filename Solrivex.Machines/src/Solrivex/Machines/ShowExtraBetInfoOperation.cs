/*
 * Popup operation that shows the extra-bet info. It passes the game id to its controller and fills
 * the view with the current bet multiplied by the line count. The operation completes with no
 * value, either from the close button or from the back key.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using ReelEngine.NetAPI;

namespace Solrivex.Machines
{
    public class 
        ShowExtraBetInfoOperation : PopupOperation<ExtraBetInfoController, ExtraBetInfoView, VoidType>
    {
        private readonly InternalBet _currentBet;
        private readonly int _currentLine;
        private readonly string _gameId;
        
        public ShowExtraBetInfoOperation(InternalBet currentBet, int currentLine, string gameId, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            _currentBet = currentBet;
            _currentLine = currentLine;
            _gameId = gameId;
        }

        /// <summary>
        /// Runs after base has created the controller, so the game id is set before the controller
        /// starts.
        /// </summary>
        protected override void InitControllerAndView(out ExtraBetInfoController controller, out ExtraBetInfoView view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetGameId(_gameId);
        }

        /// <summary>
        /// Both values are multiplied by the line count. With Bet 100, EffectiveBet 80 and 20
        /// lines, the view shows 1600 and 2000.
        /// </summary>
        protected override void OnInitialized()
        {
            View.SetBetValue(_currentBet.EffectiveBet * _currentLine);
            View.SetOverallBetValue(_currentBet.Bet * _currentLine);
            base.OnInitialized();
        }

        /// <summary>
        /// Completes with no value and reports the key as handled. This path does not track the
        /// "closed" event.
        /// </summary>
        public override bool HandleBackKey()
        {
            Complete(VoidType.Value);
            return true;
        }
    }
}
