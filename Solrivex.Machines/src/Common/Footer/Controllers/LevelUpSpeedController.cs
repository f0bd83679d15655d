/*
 * Responds to bet index changes. After a 50 ms delay, and only for user-triggered changes, it
 * shows the gauge tooltip with the highest priority among the IBetGaugeProvider children of the
 * operation's controller. When no provider offers a tooltip, it falls back to a speed-gauge
 * tooltip, but only if that feature is switched on and the game ID is in the configured comma
 * list.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Shared.Utils;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
	public class LevelUpSpeedController : BaseSlotController<LevelUpSpeedView>
	{
		private readonly SlotSession _slotSession;
		private readonly IClientProperties _clientProperties;
		private readonly BetGaugeShower _betGaugeShower;
		private System.Collections.Generic.List<IBetGaugeProvider> _betGaugeProviders;
		private readonly GameOperation _operation;

		public LevelUpSpeedController(LevelUpSpeedView view, ServiceContainer container) : base(view, container)
		{
			_clientProperties = container.GetService<IClientProperties>();
			_betGaugeShower = container.GetService<BetGaugeShower>();
			_slotSession = container.GetService<SlotSession>();
			_slotSession.BetIndexChanged += OnBetIndexChanged;
			_operation = container.GetService<GameOperation>();
		}

		public void OnBetIndexChanged(bool userTriggered)
		{
			// The returned task is not awaited, so the event handler returns at once.
			OnBetIndexChangedAsync(userTriggered);
		}

		public async Task OnBetIndexChangedAsync(bool userTriggered)
		{
			await Task.Delay(50);

			if (!userTriggered)
			{
				return;
			}

			// The provider list is built on the first user-triggered change and cached, so
			// children added after that are not picked up.
			_betGaugeProviders = _betGaugeProviders ?? _operation.Controller.GetChildren().OfType<IBetGaugeProvider>().ToList();

			var availableGaugeTooltips = _betGaugeProviders
				.Select(provider => provider.GetGaugeTooltip())
				.Where(tooltip => tooltip != null);

			// Providers that return null are skipped. OrderByDescending is stable, so on equal
			// priority the earlier provider wins.
			var gaugeTooltip = availableGaugeTooltips.OrderByDescending(tooltip => tooltip.Priority).FirstOrDefault();
			if (gaugeTooltip != null)
			{
				_betGaugeShower.ShowTooltip(gaugeTooltip);

				return;
			}

			// Spaces are stripped before the split, so "12, 34" gives "12" and "34". An empty
			// property gives a single empty entry.
			var isFeatureEnabled =
				_clientProperties.Get("features.levelUpSpeedGauge.enabled", false) &&
				_clientProperties.Get("features.levelUpMaxBetPopup.enabledPerSlot", string.Empty)
					.Replace(" ", "").Split(',').Contains(_slotSession.GameId);
			
			if (isFeatureEnabled)
			{
				_betGaugeShower.ShowTooltip(new BetGaugeTooltip(show: () =>
				{
					// Progress is the current bet over the max feature bet; for example, 5 over 20
					// gives 0.25.
					View.SetProgress((float)(_slotSession.CurrentBet.Bet / _slotSession.GetMaxFeatureBet().Bet));
					View.ShowProgress();
				},
					hide: () =>
					{
						View.HideProgress();
					},
					type: QualifyingBetFeatures.SpeedGauge.GetDescription(),
					priority: 50,
					msDuration: 5000));
			}
		}
	}
}
