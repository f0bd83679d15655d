/*
 * Shows a jackpot popup for spins whose response holds a special group of the JackPotMarker type.
 * The constructor adds a lazily built popup step after the existing Stop, ShortWinLines and
 * EndCollapseState enter actions. The checks in the three builders let at most one of them produce
 * the popup for a response, depending on whether a short-win-line group is present or the spin is
 * collapsing. The last built action is stored so that closing the view can end it, while the view
 * events drive the animation state, the sound and an optional personal jackpot reset.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
	class JackPotWinPopupController : BaseSlotPopupController<JackPotWinPopupView>
	{
		/// <summary>
		/// GetJackpotGroup matches special groups on this type.
		/// </summary>
		protected internal string JackPotMarker = "JackPotWin";
		protected readonly IReelSoundModel _reelsSoundModel;
		private readonly bool _useTextAnimation;
		private readonly int? _winPositionsSymbolId;
		protected readonly int? _reservedSymbolId;
		protected readonly string _soundName;
		protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
		protected ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
		protected ServiceContainer _container;
		protected readonly SlotSession _slotSession;
		protected IClientProperties _clientProperties;
		protected bool _updateJackpotAtClose;
		/// <summary>
		/// Holds the last popup action built by any of the three hooks, so that OnPopupClosing can
		/// end it.
		/// </summary>
		protected AbstractAction _jpAction;
		/// <summary>
		/// When one of these group types is present, the popup moves from the Stop hook to the
		/// ShortWinLines hook.
		/// </summary>
		private List<string> _shortWinLineGroups = null;

        public JackPotWinPopupController(JackPotWinPopupView view, ServiceContainer container,
			bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose, List<string> shortWinLineGroups = null)
            : base(view, container, stopBackgroundSound)
		{
			_container = container;
			_clientProperties = container.GetService<IClientProperties>();
			_slotSession = container.GetService<SlotSession>();
			_useTextAnimation = useTextAnimation;
			_winPositionsSymbolId = winPositionsSymbolId;
			_soundName = soundName;
			_updateJackpotAtClose = updateJackpotAtClose;
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
			_shortWinLineGroups = shortWinLineGroups;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			var onStopAction = _gameStateMachine.Stop.EnterAction;
			var onShowAfterShortWinLinesAction = _gameStateMachine.ShortWinLines.EnterAction;
			// Each hook keeps the state's existing action first and builds the popup only when
			// that action finishes.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(onStopAction ?? new EmptyIntervalAction(), new LazyAction(() => BuildOnStopPopupAction(_gameStateMachine.CurrentResponse)));
			_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(onShowAfterShortWinLinesAction ?? new EmptyIntervalAction(), new LazyAction(() => BuildOnShortWinLinesPopupAction(_gameStateMachine.CurrentResponse)));
			var onShowOnCollapseFinishedAction = _gameStateMachine.EndCollapseState.EnterAction; ;
			_gameStateMachine.EndCollapseState.EnterAction = new SequenceAction(onShowOnCollapseFinishedAction ?? new EmptyIntervalAction(), new LazyAction(() => BuildOnEndCollapsePopupAction(_gameStateMachine.CurrentResponse)));

			View.Showed += () => OnPopupShowed(_gameStateMachine.CurrentResponse);
			View.Closing += () => OnPopupClosing(_gameStateMachine.CurrentResponse);
		}

		protected virtual void OnPopupShowed(ISpinResponse response)
		{
			// Puts the view into its "anim" state; OnPopupClosing returns it to "default".
			View.PostEvent(new ParamEvent<string>("anim"));
			if (!string.IsNullOrEmpty(_soundName))
			{
				var sound = _reelsSoundModel.GetSoundInstance(_soundName);
				sound.Stop("");
				sound.Play("");
			}
		}

		protected virtual void OnPopupClosing(ISpinResponse response)
		{
			if (_jpAction != null)
			{
				_jpAction.End();
			}
			View.PostEvent(new ParamEvent<string>("default"));
			if (!string.IsNullOrEmpty(_soundName))
			{
				var sound = _reelsSoundModel.GetSoundInstance(_soundName);
				sound.Stop("");
			}
			if (_updateJackpotAtClose)
			{
				// The provider may resolve to null, in which case the reset is skipped.
				var pj = _container.GetService<PersonalJackpotCounterProvider>();
				if (pj != null)
				{
					pj.ResetJackpotValues();
				}
			}
		}

		protected virtual AbstractAction BuildOnStopPopupAction(ISpinResponse response)
		{
			// Yields to the ShortWinLines hook when a configured group type is present, and to the
			// EndCollapseState hook when the response carries collapsing data.
			if (_shortWinLineGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
				_shortWinLineGroups.Any(g => _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(gr => gr.Type == g)))
			{
				return new EmptyIntervalAction();
			}

			var collapsingInform = response.AdditionalData as InternalCollapsingSpecGroup;
			if (collapsingInform != null)
			{
				return new EmptyIntervalAction();
			}

			_jpAction = BuildPopupAction(response);

			return _jpAction;
		}

		protected virtual AbstractAction BuildOnShortWinLinesPopupAction(ISpinResponse response)
		{
			// The inverse of the Stop check: it proceeds only for a matching short-win-line group
			// on a spin that is not collapsing.
			if (_shortWinLineGroups == null || _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
				!_shortWinLineGroups.Any(g => _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(gr => gr.Type == g)))
			{
				return new EmptyIntervalAction();
			}

			var collapsingInform = response.AdditionalData as InternalCollapsingSpecGroup;
			if (collapsingInform != null)
			{
				return new EmptyIntervalAction();
			}

			_jpAction = BuildPopupAction(response);

			return _jpAction;
		}

		protected virtual AbstractAction BuildOnEndCollapsePopupAction(ISpinResponse response)
		{
			var collapsingInform = response.AdditionalData as InternalCollapsingSpecGroup;
			// Only the final collapse builds the popup: with three groups it is skipped at
			// counters 1 and 2 and built at 3.
			if (collapsingInform == null || collapsingInform.CollapsingCounter != collapsingInform.Groups.Count)
			{
				return new EmptyIntervalAction();
			}
			_jpAction = BuildPopupAction(response);
			return _jpAction;
		}

		public virtual SpecialSymbolGroup GetJackpotGroup(ISpinResponse response)
		{
			return response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
		}

		protected virtual AbstractAction BuildPopupAction(ISpinResponse response)
		{
			var jackPotGroup = GetJackpotGroup(response);

			var isNewFastSpinLogicEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);

			// Needs a jackpot group, plus either a spin that is neither auto nor free, or no
			// fast-spin block. Fast spins block only when they are active, the game id is not in
			// the fixed list and the new fast-spin logic property is false.
			if (jackPotGroup != null && ((!(_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58"
			&& _slotSession.GameId != "61" && _slotSession.GameId != "88" && _fastSpinsProvider.IsFastSpinsActive && !isNewFastSpinLogicEnabled))
			|| (!_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins)))
			{
				var popupActions = new List<AbstractAction>()
				{
					new LazyAction(() => new AwaitableAction(View.Display()))
				};

				// Matching win positions are added to the total and removed from the response's
				// list; for example, a jackpot of 500 with two positions winning 20 and 30 shows
				// 550.
				double totalWin = jackPotGroup.TotalJackPotWin.GetValueOrDefault();
				if (_winPositionsSymbolId != null && response.WinPositions != null && response.WinPositions.Any())
				{
					var winPositionsWIthSymbolId = response.WinPositions.Where(wp => wp.SymbolId == (int)_winPositionsSymbolId).ToList();
					totalWin += winPositionsWIthSymbolId.Select(wp => wp.Win).Sum();
					winPositionsWIthSymbolId.ForEach(wp => response.WinPositions.Remove(wp));
				}

				// With text animation the amount animates in parallel with the display step;
				// otherwise it is set directly.
				if (_useTextAnimation)
				{
					popupActions.Add(View.GetAnimationAction(totalWin));
				}
				else
				{
					View.SetTotalWin(totalWin);
				}

				return new ParallelAction(popupActions);
			}

			return new EmptyIntervalAction();
		}
    }
}
