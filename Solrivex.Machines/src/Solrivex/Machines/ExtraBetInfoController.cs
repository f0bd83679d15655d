/*
 * Controller for the extra-bet info popup. It records analytics when the popup starts and when it
 * is closed, and it completes its ShowExtraBetInfoOperation when the close button is pressed.
 * ShowExtraBetInfoOperation calls SetGameId right after the controller is created, so the game id
 * is in place before OnStart sends the first event.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using System.Threading.Tasks;

namespace Solrivex.Machines
{
    public class ExtraBetInfoController: OperationControllerBase<ShowExtraBetInfoOperation, ExtraBetInfoView>
    {
        private readonly IClientEventsTracker _clientEventsTracker;
        private string _gameId;
        public ExtraBetInfoController(ExtraBetInfoView view, ShowExtraBetInfoOperation operation, IClientEventsTracker clientEventsTracker) : base(view, operation)
        {
            _clientEventsTracker = clientEventsTracker;
        }
        
        public void SetGameId(string gameId)
        {
            _gameId = gameId;
        }
        
        /// <summary>
        /// Sends the "displayed" event before base.OnStart runs, using the game id that SetGameId
        /// stored.
        /// </summary>
        protected override void OnStart()
        {
            _clientEventsTracker.TrackEvent(new ExtraBetInfoPopupEvent(_gameId, "displayed"));
            base.OnStart();
        }
        
        /// <summary>
        /// SetupActionEventHandler gets both a subscribe and an unsubscribe lambda for
        /// CloseBtnClicked, so the base class can attach OnCloseClicked and later detach it.
        /// </summary>
        protected override Task OnInitializeAsync()
        {
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, OnCloseClicked);
            return base.OnInitializeAsync();
        }
        
        /// <summary>
        /// Tracks "closed", then completes the operation with VoidType.Value, which ends the popup.
        /// The back key goes through the operation instead and does not send this event.
        /// </summary>
        private void OnCloseClicked()
        {
            _clientEventsTracker.TrackEvent(new ExtraBetInfoPopupEvent(_gameId, "closed"));
            Operation.Complete(VoidType.Value);
        }
    }
}
