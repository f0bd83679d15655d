/*
 * Runs the tournament tutorial info popup. The operation carries the tournament data; the
 * controller reports displayed and closed popup events and fills in the exchange-rate text. Both
 * the close button and the feature's EndFeature event complete the operation. The hide transition
 * plays after the base asynchronous stop.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.Network.Api.Tournament.Dto;
using MetroLog;


namespace Solrivex.FeaturePlugins.Tournaments.UI
{
	public class TournamentsTutorialInfoOperation : PopupOperation<TournamentsTutorialInfoController, TournamentsTutorialInfoView, VoidType>
	{
		public TournamentDto State { get; }

		public TournamentsTutorialInfoOperation(TournamentDto state, IOperationContext context, IControllerFactory controllerFactory)
			: base(context, controllerFactory)
		{
			State = state;
		}

		protected override bool ManualAnimation
		{
			get { return true; }
		}

		protected override bool ManualFogging
		{
			get { return true; }
		}

		/// <summary>
		/// Always consumes the back key. CloseClicked completes the operation directly, so nothing
		/// needs awaiting here.
		/// </summary>
		public override bool HandleBackKey()
		{
			if (!IsCompleted)
			{
				Controller?.CloseClicked();
			}

			return true;
		}
	}
	
	public class TournamentsTutorialInfoController : OperationControllerBase<TournamentsTutorialInfoOperation, TournamentsTutorialInfoView>
	{
		private readonly ITournamentsManager _featureManager;
		private readonly ClientEvents.ITournamentsClientEvents _featureClientEvents;

		public TournamentsTutorialInfoController(TournamentsTutorialInfoView view, TournamentsTutorialInfoOperation operation, ITournamentsManager featureManager, ClientEvents.ITournamentsClientEvents featureClientEvents)
			: base(view, operation)
		{
			_featureManager = featureManager;
			_featureClientEvents = featureClientEvents;
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			
			// Reported on initialize and paired with the Closed event sent from OnStop.
			_featureClientEvents.PopupEvent(ClientEvents.TournamentsPopupName.TutorialInfo, ClientEvents.TournamentsPopupEventValue.Displayed);

			SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
			// Ending the whole feature closes this popup the same way the close button does.
			SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

			View.modes_show();

			SetupData();
		}

		/// <summary>
		/// Fills a template in the text: {1} becomes the formatted coins per cup and {2} becomes 1,
		/// so the text reads as coins for one cup. A null CoinsPerCup shows as 0.
		/// </summary>
		private void SetupData()
		{
			var exchange = Operation.State.Tournament.CoinsPerCup ?? 0;
			var exchangeRattingText = View.ExchangeRateText.Text.Replace("{1}", NumberFormatter.FormatLongCoins1K(exchange))
				.Replace("{2}", 1.ToString());
			
			View.ExchangeRateText.Text = exchangeRattingText;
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
			_featureClientEvents.PopupEvent(ClientEvents.TournamentsPopupName.TutorialInfo, ClientEvents.TournamentsPopupEventValue.Closed);
			base.OnStop();
		}

		/// <summary>
		/// The hide transition waits until the base stop has finished.
		/// </summary>
		protected override async System.Threading.Tasks.Task OnStopAsync()
		{
			await base.OnStopAsync().ConfigureAwait(false);
			await View.Modes.SendEventAndWait("hide").ConfigureAwait(false);
		}
	}
}
