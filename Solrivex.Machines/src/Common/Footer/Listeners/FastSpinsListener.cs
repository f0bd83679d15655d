/*
 * A state-machine listener that turns fast spins on at game initialisation if the stored choice
 * says so. Each time Accelerate is entered, it counts a fast spin in analytics while the toggle is
 * on.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
	public class FastSpinsListener : StateMachineListener
	{
		/// <summary>
		/// This holds the same string as FastSpinsController.FAST_SPINS_KEY, so both classes read
		/// and write the same stored item.
		/// </summary>
		public const string FAST_SPINS_KEY = "FastSpinsStorageKey";

		private readonly ClientDataRepositoryProvider _clientDataRepositoryProvider;
		private readonly FastSpinsController _fastSpinsController;
		private readonly SlotAnalytics _slotAnalytics;

		public FastSpinsListener(ServiceContainer container, SlotAnalytics slotAnalytics, FastSpinsController fastSpinsController) : base(container)
		{
            _clientDataRepositoryProvider = container.GetService<ClientDataRepositoryProvider>();
			_fastSpinsController = fastSpinsController;
			_slotAnalytics = slotAnalytics;
		}

		public override void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			// TryParse matches "True" case-insensitively. A missing or unparsable value leaves
			// isNeedFastSpin false, so fast spins stay off.
			bool.TryParse(_clientDataRepositoryProvider.ReadItem(FAST_SPINS_KEY), out var isNeedFastSpin);
			if (isNeedFastSpin)
			{
				_fastSpinsController.SwitchFastSpins();
			}
		}

		public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			if (_fastSpinsController.IsFastSpinsEnable)
			{
				_slotAnalytics.Track("FastSpinsCount", 1);
			}
		}
	}
}
