/*
 * Controller for the popup that asks the player to confirm an extra bet. Each button completes
 * ShowMaxBetExceededOperation with a bool and sends an ExtraBetConfirmPopupEvent.
 * SetAdditionalParams is called by the operation right after the controller is created, before
 * OnStart uses the game id and extra-bet value.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;

namespace Solrivex.Machines
{
    public class MaxBetExceededController : OperationControllerBase<ShowMaxBetExceededOperation, MaxBetExceededView>
    {
        private readonly IClientEventsTracker _clientEventsTracker;
        private string _gameId;
        private string _extraBetValue;
        
        public MaxBetExceededController(MaxBetExceededView view, ShowMaxBetExceededOperation operation, IClientEventsTracker clientEventsTracker) : base(view, operation)
        {
            _clientEventsTracker = clientEventsTracker;
        }

        public void SetAdditionalParams(string gameId, string extraBetValue)
        {
            _gameId = gameId;
            _extraBetValue = extraBetValue;
        }

        /// <summary>
        /// Here base.OnStart runs before the "displayed" event is tracked.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            _clientEventsTracker.TrackEvent(new ExtraBetConfirmPopupEvent(_gameId, _extraBetValue, "displayed"));
        }
        
        /// <summary>
        /// The close and No buttons share OnCloseClicked. Only the Yes button confirms.
        /// </summary>
        protected override Task OnInitializeAsync()
        {
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, OnCloseClicked);
            SetupActionEventHandler(act => View.YesBtnClicked += act, act => View.YesBtnClicked -= act, OnOkBtnClicked);
            SetupActionEventHandler(act => View.NoBtnClicked += act, act => View.NoBtnClicked -= act, OnCloseClicked);
            return base.OnInitializeAsync();
        }

        /// <summary>
        /// Tracks "confirmed" and completes with true.
        /// </summary>
        private void OnOkBtnClicked()
        {
            _clientEventsTracker.TrackEvent(new ExtraBetConfirmPopupEvent(_gameId, _extraBetValue, "confirmed"));
            Operation.Complete(true);
        }

        /// <summary>
        /// Tracks "declined" and completes with false, for both the close button and the No button.
        /// </summary>
        private void OnCloseClicked()
        {
            _clientEventsTracker.TrackEvent(new ExtraBetConfirmPopupEvent(_gameId, _extraBetValue, "declined"));
            Operation.Complete(false);
        }
    }
}
