/*
 * Drives the increase and decrease bet buttons. Bet changes, bet-list updates and HUD availability
 * each trigger a recount of which buttons are enabled. Entering free spins, scatter or bonus, or
 * the HUD becoming unavailable, disables both buttons. Clicks skip the bet tutorial and then step
 * the bet index by one, while long touches jump to the max feature bet or the min bet through
 * SlotSession. Dispose removes the state-machine and session handlers it added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Features.Tutorial;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
	internal class ChangeBetButtonsController : BaseSlotController<ChangeBetButtonsView>, IStateMachineListenerController, IDisposable
	{
		private readonly SlotSession _slotSession;
		private readonly MaxBetButtonController _maxBetButtonController;
		private IHudCoordinator _hudCoordinator;
		private readonly GameOperation _gameOperation;
		private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

		private readonly ITutorialManager _tutorialManager;

		public ChangeBetButtonsController(ChangeBetButtonsView view, ServiceContainer container) : base(view, container)
		{
			_hudCoordinator = container.GetService<IHudCoordinator>();
			_slotSession = container.GetService<SlotSession>();
			_gameOperation = container.GetService<GameOperation>();
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_tutorialManager = container.GetService<ITutorialManager>();

			StateMachineListener = new ChangeBetButtonsListener(container, this);

			_gameStateMachine.BeginFreeSpins.Entered += OnFreeSpinsEntered;
			_gameStateMachine.Scatter.Entered += OnFreeSpinsEntered;
			_gameStateMachine.Bonus.Entered += OnFreeSpinsEntered;

			_slotSession.BetChanged += OnBetChanged;
			_slotSession.BetsUpdated += OnBetsUpdated;
			
			_hudCoordinator.Available += OnHudAvailable;
			_hudCoordinator.Unavailable += OnHudUnavailable;
		}

		private void OnFreeSpinsEntered()
		{
			DisableButtons();
		}

		private void OnHudUnavailable()
		{
			DisableButtons();
		}

		private void OnHudAvailable()
		{
			UpdateView();
		}

		private void OnBetsUpdated(List<InternalBet> obj)
		{
			UpdateView();
		}
		private void OnBetChanged(InternalBet bet)
		{
			UpdateView();
		}

		private void UpdateView()
		{
			// While the bet can't change or autospins run, the buttons keep whatever state they
			// had. This is what stops the handlers from re-enabling buttons that
			// OnFreeSpinsEntered or DisableButtons turned off.
			if (!_hudCoordinator.CanChangeBet || _gameStateMachine.IsAutoSpins)
			{
				return;
			}
			// This is true only when xtreme bet is enabled and the current bet is either the max
			// bet or an xtreme bet. The value is passed to the view as it is.
			var haveXtreme = (_slotSession.IsMaxBet || _slotSession.CurrentBet.IsXtremeBet) && _slotSession.IsXtremeBetEnable;
			if (_hudCoordinator.IsAvailable)
			{
				// Increase is disabled when the current bet matches the last listed bet within
				// double.Epsilon. Last throws on an empty bet list.
				if (_slotSession.MachinesInfo.Bets.Last().Bet.NearlyEquals(_slotSession.CurrentBet.Bet, double.Epsilon))
				{
					View.DisableIncreaseButton(haveXtreme);
				}
				else
				{
					View.EnableIncreaseButton(haveXtreme);
				}
			
				// At the min bet, decrease is disabled with the flag fixed to false, whatever
				// haveXtreme is.
				if (_slotSession.IsMinBet)
				{
					View.DisableDecreaseButton(false);
				}
				else
				{
					View.EnableDecreaseButton(haveXtreme);
				}
			}
		}

		public IStateMachineListener StateMachineListener { get; private set; }

		public void DecreaseButtonClicked()
		{
			_tutorialManager.SkipTutorialByName(TutorialName.BetTutorial);
			_slotSession.ChangeBetIndex(-1, true);
		}

		public void IncreaseButtonClicked()
		{
			_tutorialManager.SkipTutorialByName(TutorialName.BetTutorial);
			_slotSession.ChangeBetIndex(1, true);
		}

		public void IncreaseButtonLongTouched()
		{
			_tutorialManager.SkipTutorialByName(TutorialName.BetTutorial);
            _slotSession.SetMaxFeatureBet(true);
        }

		public void DecreaseButtonLongTouched()
		{
			_tutorialManager.SkipTutorialByName(TutorialName.BetTutorial);

			_slotSession.SetMinBet(true);
		}
        
		/// <summary>
		/// Uses the same haveXtreme rule as UpdateView, so the increase button is disabled with the
		/// same flag in both paths.
		/// </summary>
		public void DisableButtons()
		{
			var haveXtreme = (_slotSession.IsMaxBet || _slotSession.CurrentBet.IsXtremeBet) && _slotSession.IsXtremeBetEnable;

			View.DisableIncreaseButton(haveXtreme);
			View.DisableDecreaseButton(false);
		}

        public void Dispose()
        {
			_gameStateMachine.BeginFreeSpins.Entered -= OnFreeSpinsEntered;
			_gameStateMachine.Scatter.Entered -= OnFreeSpinsEntered;
			_gameStateMachine.Bonus.Entered -= OnFreeSpinsEntered;

			_slotSession.BetChanged -= OnBetChanged;
			_slotSession.BetsUpdated -= OnBetsUpdated;
        }
    }
}
