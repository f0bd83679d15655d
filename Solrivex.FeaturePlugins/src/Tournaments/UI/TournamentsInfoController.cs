/*
 * Drives the tournament info popup. It reports display and close events, and completes on the
 * close button or on the manager's EndFeature event. After playing the show state it rewrites the
 * exchange-rate text from the manager's current state. On stop it waits for the "hide" animation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Tournaments.ClientEvents;
using Solrivex.FeaturePlugins.Tournaments.Services;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public class TournamentsInfoController : OperationControllerBase<TournamentsInfoOperation, TournamentsInfoView>
    {
        private readonly ITournamentsManager _featureManager;
        private readonly ITournamentsClientEvents _featureClientEvents;

        public TournamentsInfoController(TournamentsInfoView view, TournamentsInfoOperation operation, 
            ITournamentsManager featureManager, ITournamentsClientEvents featureClientEvents) 
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(TournamentsPopupName.Info, TournamentsPopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            // The popup closes itself when the manager ends the feature, whichever button state it
            // is in.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

            View.modes_show();
            SetupData();
        }

        /// <summary>
        /// Fills placeholders in the view's existing exchange-rate text rather than a stored
        /// template. After one pass the placeholders are gone, so calling it again changes nothing.
        /// </summary>
        private void SetupData()
        {
            var tournament = _featureManager.State;
            // With no current tournament state, the text keeps its raw placeholders.
            if (tournament == null)
                return;

            // A missing coins-per-cup value shows as 0 rather than failing.
            var cups = tournament.Tournament.CoinsPerCup ?? 0;
            var exchangeText = View.ExchangeRateText.Text
                .Replace("{1}", NumberFormatter.FormatLongCoins1K(cups))
                .Replace("{2}", "1");
            View.ExchangeRateText.Text = exchangeText;
        }

        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        public void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(TournamentsPopupName.Info, TournamentsPopupEventValue.Closed);

            base.OnStop();
        }

        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);

            // The hide animation is awaited only after the base async stop completes.
            await View.Modes.SendEventAndWait(@"hide").ConfigureAwait(false);
        }
    }
}
