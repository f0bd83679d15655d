/*
 * Manages the fast-spins toggle. It gathers the GameTimeAccelerationProvider from the container
 * and from each module of a modular game, and offers fast spins only if every provider reports
 * fast speed available. It wraps the enter actions of the bonus, scatter and free-spins popup
 * states to disable the toggle, and the Accelerate state's enter action to enable it again. A
 * click stores the choice under FAST_SPINS_KEY, tracks analytics, switches all providers and
 * raises FastSpinsCheckBoxClicked. FastSpinsListener restores the stored choice when the game
 * initialises.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
	public class FastSpinsController : BaseSlotController<FastSpinsView>
	{
		public const string FAST_SPINS_KEY = "FastSpinsStorageKey";
		
		private readonly ClientDataRepositoryProvider _clientDataRepositoryProvider;
		private readonly List<GameTimeAccelerationProvider> _gameTimeAccelerationProvider;
		private readonly SlotAnalytics _slotAnalytics;
		private readonly IStateMachineListener _stateMachineListener;
		private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _stateMachine;
		private bool _isFastSpinAvailable;
		
		public bool IsFastSpinsEnable => View.IsFastSpinsEnable;

		public event System.Action FastSpinsCheckBoxClicked;
		
		private SlotSession _slotSession;

		public FastSpinsController(FastSpinsView view, ServiceContainer container) : base(view, container)
        {
			// An empty handler means that raising the event at the end of
			// OnFastSpinsCheckBoxClicked doesn't hit null while nothing else has subscribed.
			FastSpinsCheckBoxClicked = () => {};

			var slotGame = container.GetService<ISlotGame>();

			_clientDataRepositoryProvider = container.GetService<ClientDataRepositoryProvider>();
			_slotSession = container.GetService<SlotSession>();
			_stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_gameTimeAccelerationProvider = new List<GameTimeAccelerationProvider>();
			_gameTimeAccelerationProvider.Add(container.GetService<GameTimeAccelerationProvider>());

			if (slotGame is BaseModularSlotGame baseModularSlotGame)
			{
				foreach (var module in baseModularSlotGame.Modules)
				{
					var gameTimeAccelerationProvider = module.GetComponent<GameTimeAccelerationProvider>();
					// A module that has no provider is skipped, so the ForEach calls below see no null.
					if (gameTimeAccelerationProvider != null)
					{
						_gameTimeAccelerationProvider.Add(gameTimeAccelerationProvider);
					}
				}
			}

			_slotAnalytics = container.GetService<SlotAnalytics>();
			_stateMachineListener = new FastSpinsListener(container, _slotAnalytics, this);
			
			var hudCoordinator = container.GetService<IHudCoordinator>();
			hudCoordinator.Unavailable += OnHudUnavailable;
			hudCoordinator.Available += OnHudAvailable;

			// Each wrap runs OnMiniGameEntered through a LazyAction in parallel with the state's
			// existing enter action. When a state has no existing action, a zero-length
			// EmptyIntervalAction stands in its place.
			_stateMachine.BeginBonus.EnterAction = new ParallelAction(
				new LazyAction(() => OnMiniGameEntered()), _stateMachine.BeginBonus.EnterAction ?? new EmptyIntervalAction(0));

			_stateMachine.BonusRecovery.EnterAction = new ParallelAction(
				new LazyAction(() => OnMiniGameEntered()), _stateMachine.BonusRecovery.EnterAction ?? new EmptyIntervalAction(0));

			_stateMachine.BeginScatter.EnterAction = new ParallelAction(
				new LazyAction(() => OnMiniGameEntered()), _stateMachine.BeginScatter.EnterAction ?? new EmptyIntervalAction(0));

			_stateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(
				new LazyAction(() => OnMiniGameEntered()), _stateMachine.BeginFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0));

			_stateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
				new LazyAction(() => OnMiniGameEntered()), _stateMachine.EndFreeSpinsPopup.EnterAction ?? new EmptyIntervalAction(0));

			// When the existing Accelerate action is an interval action, a ParallelIntervalAction
			// is used, so the new enter action is still an interval action.
			if (_stateMachine.Accelerate.EnterAction is AbstractIntervalAction abstractIntervalAction)
			{
				_stateMachine.Accelerate.EnterAction = new Pulse.Actions.Interval.ParallelIntervalAction(
				new LazyAction(() => OnMiniGameExited()), abstractIntervalAction);
			}
			else
			{
				_stateMachine.Accelerate.EnterAction = new ParallelAction(
				new LazyAction(() => OnMiniGameExited()), _stateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0));
			}

			// The flag starts true and is AND-ed with each provider's answer, so a single provider
			// that reports false hides fast spins.
			_isFastSpinAvailable = true;

			_gameTimeAccelerationProvider.ForEach(system => _isFastSpinAvailable &= system.IsFastSpeedAvailable());

			ShowFastSpinsIfAvailable();
		}

		private void OnHudAvailable()
		{
			EnableFastSpins();
		}

		private AbstractAction OnMiniGameEntered()
		{
			// When free spins are added in one of the listed games, or in a free-spins round whose
			// name contains "respin" (matched case-insensitively), a zero-length action is
			// returned. In that case the toggle is not disabled.
			if (_stateMachine.CurrentResponse.IsFreeSpins
				&& _stateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"
				&& (_slotSession.GameId == "58"
				|| _slotSession.GameId == "117"
				|| _slotSession.GameId == "121"
				|| _slotSession.GameId == "88"
				|| _slotSession.GameId == "94"
				|| _stateMachine.CurrentResponse.FreeSpinsInfo.Name.ToLower().Contains("respin")))
			{
				return new EmptyIntervalAction(0);
			}

			return new FuncIntervalAction(() => DisableFastSpins(), true);
		}

		private AbstractAction OnMiniGameExited()
		{
			return new FuncIntervalAction(() => EnableFastSpins(), true);
		}

		private void OnHudUnavailable()
		{
		}

		private void ShowFastSpinsIfAvailable()
		{
			if (_isFastSpinAvailable)
			{
				View.ShowFastSpins();
			}
		}

		/// <summary>
		/// The toggle is activated only when every provider allows fast speed, so a stored choice
		/// does nothing otherwise.
		/// </summary>
		public void SwitchFastSpins()
		{
			if (_isFastSpinAvailable)
			{
				View.ActivateFastSpins();
			}
		}

		public void OnFastSpinsCheckBoxClicked()
		{
			// The view state is stored as the bool string "True" or "False", which
			// FastSpinsListener reads back with bool.TryParse.
			_clientDataRepositoryProvider.CreateItem(FAST_SPINS_KEY, View.IsFastSpinsEnable.ToString(), true);
			if (View.IsFastSpinsEnable)
			{
				_slotAnalytics.Track("FastSpinsEnableClick", 1);
				_gameTimeAccelerationProvider.ForEach(m => m.TrySetNewValues());
			}
			else
			{
				_slotAnalytics.Track("FastSpinsDisableClick", 1);
				_gameTimeAccelerationProvider.ForEach(m => m.SetInitialValues());
			}
			FastSpinsCheckBoxClicked();
		}
		
		private void HideFastSpinsButton()
		{
			View.HideFastSpins();
		}
		
		public void EnableFastSpins()
		{
			View.EnableFastSpins();
		}

		public void DisableFastSpins()
		{
			View.DisableFastSpins();
		}
	}
}
