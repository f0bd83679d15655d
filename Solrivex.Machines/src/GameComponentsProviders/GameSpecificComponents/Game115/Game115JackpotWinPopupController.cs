/*
 * Drives the Game115 jackpot popup around a spin. BuildOnStopPopupAction builds the popup action
 * and remembers the jackpot symbol group, and the view's Showed and Closing events then use that
 * saved group. On show it posts a jackpot{SymbolId} event to the view and restarts the configured
 * sound. On closing it ends the pending action, returns the view to its default state, stops the
 * sound, optionally resets the matching personal jackpot counter and forgets the group. Building
 * must therefore happen before the popup is shown, or the wrong state and counter are used.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
	public class Game115JackpotWinPopupController : BaseSlotPopupController<Game115JackPotWinPopupView>
	{
		protected readonly IReelSoundModel _reelsSoundModel;
		private readonly bool _useTextAnimation;
		private readonly int? _winPositionsSymbolId;
		protected readonly string _soundName;
		protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
		protected GameStateMachine<ISpinResponse> _gameStateMachine;
		protected ServiceContainer _container;
		protected readonly SlotSession _slotSession;
		protected IClientProperties _clientProperties;
		protected bool _updateJackpotAtClose;
		protected AbstractAction _jpAction;
		private const string SelectJackpotStateFormat = "jackpot{0}";
		private readonly IGameConfig _config;
		private readonly IReelSoundModel _regularSpinSoundModel;
		private readonly IComplexWinLineActionProvider _winLineActionProvider;
		private readonly IFadeReelsProvider _fadeReelsProvider;
		/// <summary>
		/// Only groups whose Type equals this marker count as jackpots; it is not readonly, so
		/// derived code can change it.
		/// </summary>
		protected internal string JackPotMarker = "ShapeGroup";

		public Game115JackpotWinPopupController(Game115JackPotWinPopupView view, ServiceContainer container,
			bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose) : base(view, container, stopBackgroundSound)
		{
			_container = container;
			_clientProperties = container.GetService<IClientProperties>();
			_slotSession = container.GetService<SlotSession>();
			_useTextAnimation = useTextAnimation;
			_winPositionsSymbolId = winPositionsSymbolId;
			_soundName = soundName;
			_updateJackpotAtClose = updateJackpotAtClose;

			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
			// Both handlers read CurrentResponse when the event fires, not at construction.
			View.Showed += () => OnPopupShowed(_gameStateMachine.CurrentResponse);
			View.Closing += () => OnPopupClosing(_gameStateMachine.CurrentResponse);
		}

		protected virtual void OnPopupShowed(ISpinResponse response)
		{
							var jackpot = _savedSpecialSymbolGroup;

			if (jackpot != null && jackpot.SymbolId != null)
			{
				// For SymbolId 2 this posts "jackpot2", selecting that jackpot's scene state.
				View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, jackpot.SymbolId)));
			}
			
			if (!String.IsNullOrEmpty(_soundName))
			{
				var sound = _reelsSoundModel.GetSoundInstance(_soundName);
				// Stopping before playing restarts the sound from the beginning if it is already
				// playing.
				sound.Stop();
				sound.Play();
			}
		}

		protected virtual void OnPopupClosing(ISpinResponse response)
		{
			// Ending the stored action stops any count still running when the popup closes.
			_jpAction?.End();
			View.PostEvent(new ParamEvent<string>("default"));
			if (!String.IsNullOrEmpty(_soundName))
			{
				_reelsSoundModel.GetSoundInstance(_soundName).Stop();
			}

			if (_updateJackpotAtClose)
			{
				var pjCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
				if (pjCounterProvider != null && _savedSpecialSymbolGroup?.SymbolId != null)
				{
					// The counter index is SymbolId minus one, e.g. SymbolId 3 resets counter 2.
					pjCounterProvider.ResetJackpotValue(_savedSpecialSymbolGroup.SymbolId.Value - 1);
				}
			}

			// Clearing keeps a later popup from reusing this spin's group.
			_savedSpecialSymbolGroup = null;
		}

		public virtual AbstractAction BuildOnStopPopupAction(ISpinResponse response, SpecialSymbolGroup specialSymbolGroup)
		{
			var collapsingSpecialSymbolGroup = response.AdditionalData as InternalCollapsingSpecGroup;

			// The action is built and stored in every case. The saved group and _jpAction
			// therefore reflect this spin even when an empty action is returned for an
			// InternalCollapsingSpecGroup response.
			_jpAction = BuildPopupAction(response, specialSymbolGroup);

			return collapsingSpecialSymbolGroup != null ? new EmptyIntervalAction(0) : _jpAction;
		}
		
		private SpecialSymbolGroup _savedSpecialSymbolGroup;

		protected virtual AbstractAction BuildPopupAction(ISpinResponse response, SpecialSymbolGroup specialSymbolGroup)
		{
			// A null SymbolId also passes the != 0 test; OnPopupShowed and the counter reset check
			// for null separately.
			var jackpotSpecialSymbolGroup = specialSymbolGroup.Type == JackPotMarker && specialSymbolGroup.SymbolId != 0 ? specialSymbolGroup : null;
			_savedSpecialSymbolGroup = jackpotSpecialSymbolGroup;

			// With fast spins active, the new fast-spin logic switched off, and either auto spins
			// or free spins running, the popup is skipped; the group is still saved above.
			var isFastSpined = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);
			if (_fastSpinsProvider.IsFastSpinsActive && !isFastSpined && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
			{
				return new EmptyIntervalAction(0);
			}

			if (jackpotSpecialSymbolGroup != null && (!(_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88" && _fastSpinsProvider.IsFastSpinsActive && !isFastSpined) || !_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins))
			{
				// Display is wrapped lazily, so the view is shown only when the action starts, not
				// while it is being built.
				var actions = new List<AbstractAction>
				{
					new LazyAction(() => new AwaitableAction(View.Display()))
				};

				// A missing total counts as 0.
				var totalJackPotWin = jackpotSpecialSymbolGroup.TotalJackPotWin.GetValueOrDefault();
				// With text animation the count runs in parallel with the display; otherwise the
				// final total is written before the popup appears.
				if (_useTextAnimation)
				{
					actions.Add(View.GetAnimationAction(totalJackPotWin));
				}
				else
				{
					View.SetTotalWin(totalJackPotWin);
				}

				return new ParallelAction(actions);
			}

			return new EmptyIntervalAction(0);
		}
	}
}
