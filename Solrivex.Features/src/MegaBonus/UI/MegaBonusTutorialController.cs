/*
 * Runs the bonus wheel tutorial popup. On initialize it wires the view's completion and
 * next-button events, fills the view from the lowest-round wheel's free-spins wedge and from the
 * prize multiplier booster, and logs that a step was shown. Next clicks are only logged.
 * Completion finishes the operation with true.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Features.Login.Initialization;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Features.MegaBonus.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MegaBonus.UI
{
	public class MegaBonusTutorialController : OperationControllerBase<ShowMegaBonusTutorialOperation, MegaBonusTutorialView>
	{
		private readonly IBonusHolder _bonusHolder;
		private readonly IAnalyticsService _analyticsService;
		private const string EventType = "daily_bonus_tutorial";

		public MegaBonusTutorialController(MegaBonusTutorialView view, ShowMegaBonusTutorialOperation operation, IBonusHolder bonusHolder, IAnalyticsService analyticsService) : base(view, operation)
		{
			_bonusHolder = bonusHolder;
			_analyticsService = analyticsService;
		}


		protected override void OnInitialize()
		{
			base.OnInitialize();
			SetupEventHandler(act => View.OnTutorialCompleted += act, act => View.OnTutorialCompleted -= act, OnTutorialCompleted, true);
			SetupEventHandler(act => View.NextBtnClicked += act, act => View.NextBtnClicked -= act, OnNextBtnClicked);
			// Wheels with a null Round sort as round 0. The list must not be empty, or wheels[0]
			// throws.
			var wheels = _bonusHolder
				.MegaBonusInfo
				.Wheels
				.OrderBy(w => w.Round ?? 0)
				.ToList();

			// single tutorial for any spin number or bets number
			var mainWheel = wheels[0];
			var freeSpinsWedge = mainWheel.Wedges.FirstOrDefault(e => e.Type == MegaBonusConstants.SectorTypes.AddFreeSpins.GetDescription());
			// Without a free-spins wedge, the view keeps the spins text from its scene.
			if (freeSpinsWedge != null)
				View.SetSpinsInfo(freeSpinsWedge);

			View.SetPrizeMultiplier(_bonusHolder.MegaBonusInfo.GetPrizeMultiplierBooster());

			var clientEvent = new FluentClientEvent(EventType, "step_displayed")
				.WithEventValue("displayed")
				.WithAdditionalParams(View.CurrentStep.ToString());
			_analyticsService.TrackEvent(clientEvent);
		}

		private async Task OnNextBtnClicked()
		{
			var clientEvent = new FluentClientEvent(EventType, "next_button")
				.WithEventValue("clicked");
			_analyticsService.TrackEvent(clientEvent);
		}

		private async Task OnTutorialCompleted()
		{
			// Reports true as the operation's result once the view has run past its last step.
			Operation.Complete(true);
		}

	}
}
