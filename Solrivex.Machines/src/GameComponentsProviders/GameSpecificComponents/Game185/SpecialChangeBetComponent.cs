/*
 * Abstract base that keeps the session bet in step with progress carried by the game state. The
 * constructor subscribes to session bet events and to state machine states. On Init and after the
 * end-of-free-spins popup, it restores the bet from the response's last bet info. Before
 * Accelerate's existing enter action, it runs ResetProgress when the bet differs from the snapshot
 * in _currentBet. ChangeBetIndex applies the same kind of test to switch the "bet_info" node
 * between "show" and "default".
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185
{
	public abstract class SpecialChangeBetComponent
	{
		protected readonly Node _gameNode;
		protected SlotSession _slotSession;
		/// <summary>
		/// Snapshot of TotalBet, taken at Init, after the end-of-free-spins popup and on Accelerate
		/// entry; later compared with the live TotalBet.
		/// </summary>
		protected double _currentBet;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected abstract bool HasProgress { get; }

		public SpecialChangeBetComponent(ServiceContainer container)
		{
			_gameNode = container.GetService<ISlotGame>().GameNode;
			_slotSession = container.GetService<SlotSession>();
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			// This virtual call runs inside the base constructor, so an override executes before a
			// derived constructor body has set its own fields.
			InitSubscriptions();
		}

		public virtual void InitSubscriptions()
		{
			_slotSession.BetIndexChanged += a => ChangeBetIndex();
			_slotSession.NewBetAvailable += a => SetBet();

			_gameStateMachine.Init.Entered += () =>
			{
				if (HasProgress)
				{
					var bet = new InternalBet();
					bet.Bet = (double) _gameStateMachine.CurrentResponse.LastBetInfo.Bet;
					bet.EffectiveBet = -1;
					// Contains decides by whatever equality InternalBet defines, with EffectiveBet
					// fixed at -1 here.
					if (_slotSession.MachinesInfo.Bets.Contains(bet))
					{
						_slotSession.SetBet(bet);
						_slotSession.ChangeBetIndex(0);
					}
					else if (bet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
					{
						_slotSession.SetMinBet();
						_slotSession.ChangeBetIndex(0);
					}
				}

				_currentBet = _slotSession.TotalBet;
			};

			_gameStateMachine.EndFreeSpinsPopup.Exited += () =>
			{
				if (_gameStateMachine.CurrentResponse.LastBetInfo != null)
				{
					var bet = new InternalBet();
					bet.Bet = (double) _gameStateMachine.CurrentResponse.LastBetInfo.Bet;
					bet.EffectiveBet = -1;
					_slotSession.SetBet(bet);
				}

				_currentBet = _slotSession.TotalBet;
			};

			_gameStateMachine.Accelerate.Entered += () =>
			{
				_currentBet = _slotSession.TotalBet;
				_gameNode.FindById("bet_info").StateMachine.SwitchToState("hide");
			};

			// Existing enter action is kept and runs second. The condition sits in a lambda given
			// to LazyAction, not computed here. Example: minimum bet 0.1 with 20 lines gives 2,
			// the snapshot is 5 and TotalBet is now 10, outside free spins, so the reset action
			// runs; otherwise an empty interval of 0 is used.
			_gameStateMachine.Accelerate.EnterAction = new SequenceAction(
				new LazyAction(() =>
					_currentBet != _slotSession.TotalBet
					&& _slotSession.GetMinBet().Bet * _slotSession.CurrentLine <= _currentBet
					&& (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
						? ResetProgress()
						: new EmptyIntervalAction(0)
				),
				_gameStateMachine.Accelerate.EnterAction
			);
		}

		/// <summary>
		/// Unlike the Init handler, a bet missing from the list is still set, unless it is below
		/// the first listed bet.
		/// </summary>
		public void SetBet()
		{
			if (!HasProgress)
				return;

			var bet = new InternalBet();
			bet.Bet = (double) _gameStateMachine.CurrentResponse.LastBetInfo.Bet;
			bet.EffectiveBet = -1;
			if (bet.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
			{
				_slotSession.SetMinBet();
				_slotSession.ChangeBetIndex(0);
			}
			else
			{
				_slotSession.SetBet(bet);
				_slotSession.ChangeBetIndex(0);
			}
		}

		/// <summary>
		/// "bet_info" shows only outside free spins, when progress exists, the bet differs from the
		/// snapshot, and minimum bet times CurrentLine is at most the snapshot.
		/// </summary>
		public virtual void ChangeBetIndex()
		{
			if (HasProgress
				&& !_gameStateMachine.CurrentResponse.IsFreeSpins
				&& _currentBet != _slotSession.TotalBet
				&& _slotSession.GetMinBet().Bet * _slotSession.CurrentLine <= _currentBet)
			{
				_gameNode.FindById("bet_info").StateMachine.SwitchToState("show");
			}
			else
			{
				_gameNode.FindById("bet_info").StateMachine.SwitchToState("default");
			}
		}

		protected abstract AbstractAction ResetProgress();
	}
}
