/*
 * Drives the "QuickHit" jackpot popups by extending the game state machine's enter actions. On
 * short win lines it records the win from lines alone, builds a popup for the first QuickHit
 * group, and runs OnStop after a ConditionAction on _popupClosed. Building a popup removes its
 * group from the current response, so when the view closes, ShowSecondPopup finds the next group
 * and starts it on _jpActivator. When no groups are left, it clears the shared state.
 * _winlinesSum, _currentWin, _popupClosed and _lastSymbolIdView carry values between these steps.
 * The view's Showed and Closing events switch the popup state, play or stop the sound, and reset
 * the personal jackpot counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141 {
	class Game141SelectiveJackpotPopupController : BaseSlotPopupController<Game141SelectiveJackpotPopupView> {
		/// <summary>
		/// Filled with the jackpot symbol id to name the popup state, so symbol 3 gives "jackpot3".
		/// </summary>
		private const string SelectJackpotStateFormat = "jackpot{0}";
		protected ServiceContainer _container;
		private readonly IGameConfig _config;
		private readonly IReelSoundModel _regularSpinSoundModel;
		private readonly IComplexWinLineActionProvider _winLineActionProvider;
		private readonly IFadeReelsProvider _fadeReelsProvider;
		private readonly GameTimeAccelerationProvider _fastSpinsProvider;
		private GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly SlotSession _slotSession;
		/// <summary>
		/// Runs the popup chain for a second or later QuickHit group outside the state machine's
		/// own action sequence.
		/// </summary>
		private ActionActivator _jpActivator = null;

		protected readonly string _soundName;
		private IClientProperties _clientProperties;
		/// <summary>
		/// True while no popup is pending. BuildPopupAction clears it, and ShowSecondPopup sets it
		/// again once no QuickHit group remains.
		/// </summary>
		private bool _popupClosed = true;
		private bool _isNeedToShowPopup = false;
		private int _lastSymbolIdView = 0;

		protected ITotalWinController _totalWinController;
		/// <summary>
		/// Jackpot amount of the last popup shown in this chain. Zero marks the first popup, which
		/// decides how the total win is updated.
		/// </summary>
		private double _currentWin = 0;
		private double _firstWin = 0;
		protected AbstractAction _jpAction;
		protected bool _updateJackpotAtClose;
		/// <summary>
		/// Spin win minus all QuickHit jackpot wins, which is the part earned by lines alone.
		/// </summary>
		protected double _winlinesSum = 0;
		protected readonly IReelSoundModel _reelsSoundModel;
		protected ITotalWinController TotalWinController {
			get {
				// Resolved on first use, not in the constructor.
				if (_totalWinController == null) {
					_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
				}

				return _totalWinController;
			}
		}
		private Node _root;


		public Game141SelectiveJackpotPopupController(Game141SelectiveJackpotPopupView view, ServiceContainer container,
													 bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose)
			: base(view, container, stopBackgroundSound) {

			_container = container;
			_clientProperties = container.GetService<IClientProperties>();
			_root = container.GetService<ISlotGame>().GameNode;
			_slotSession = container.GetService<SlotSession>();
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_config = Container.GetService<IGameConfigProvider>().GameConfig;
			_regularSpinSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
			_winLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
			_fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
			_soundName = soundName;
			_updateJackpotAtClose = updateJackpotAtClose;

			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_jpActivator = new ActionActivator(container.GetService<ISlotGame>().GameNode.Game);
			_winlinesSum = 0;

			// The existing enter action is kept as the first step, or an empty action if there is
			// none.
			var parenAction = _gameStateMachine.ShortWinLines.EnterAction;

			// LazyAction builds each step with the state machine's current response, so
			// SaveWinLines must run before the popup action that reads _winlinesSum.
			_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(new[] {
				parenAction ?? new EmptyIntervalAction(0),
				new LazyAction(() => SaveWinLines(_gameStateMachine.CurrentResponse)),
				new LazyAction(() => BuildOnStopPopupAction(_gameStateMachine.CurrentResponse))
			});

			// Accelerating appends RemoveFrame after the existing enter action, which resets the
			// jackpot frame animations.
			_gameStateMachine.Accelerate.EnterAction = new	SequenceAction(new[] {
			_gameStateMachine.Accelerate.EnterAction,
			new SequenceAction(new[] {
				new LazyAction(() => RemoveFrame())
			})
			});

			// This wraps the sequence built just above. OnStop, which shows the total win, comes
			// after a ConditionAction on _popupClosed.
			_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(new[] {
				_gameStateMachine.ShortWinLines.EnterAction,
				new SequenceAction(new AbstractAction[] {
				new ConditionAction(() => _popupClosed),
				new LazyAction(() => OnStop()),
				})
			});

			View.Closed += OnClosePopup;
			View.Showed += () => OnPopupShowed(_gameStateMachine.CurrentResponse);
			View.Closing += () => OnPopupClosing(_gameStateMachine.CurrentResponse);
		}

		private AbstractAction RemoveFrame() {
			return new SequenceAction(new [] {
				new FuncIntervalAction(() => {
					// Frames jackpotAnim_0 through jackpotAnim_9 each receive the "default" event.
					for (int i = 0; i < 10; i++)
					{
						_root.FindById("jackpotAnim_" + i).StateMachine.SendEvent(new ParamEvent<string>("default"));
					}
				}, true),
			});
		}

		private AbstractAction OnStop() {
			return new SequenceAction(new[] {
				new FuncIntervalAction(() => {
					// In base spins the spin's total is shown. In free spins it is added to the
					// running free-spins total.
					if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
						TotalWinController.ShowTotalWin(_gameStateMachine.CurrentResponse.TotalWin, 600);
					else
						TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value, _gameStateMachine.CurrentResponse.TotalWin, 600);
				}, true),
				
			});
		}
		private void ShowSecondPopup()
		{
			// The previous group was already removed from the response, so this finds the next
			// QuickHit group, if any.
			var specGr = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "QuickHit");

			_jpActivator.Stop();
			_jpActivator.Action = null;
			if (specGr != null)
			{
				_isNeedToShowPopup = true;
				_jpActivator.Action = BuildOnStopPopupAction(_gameStateMachine.CurrentResponse);
				_jpActivator.Start();
			}
			else
			{
				// The chain is over, so the state is reset for the next spin.
				_popupClosed = true;
				_isNeedToShowPopup = false;
				_currentWin = 0;
			}
			
		}

		protected virtual AbstractAction SaveWinLines(ISpinResponse response ) {
			// For example, TotalWin 150 with QuickHit jackpots of 100 gives 50. When the response
			// has no special groups, the subtraction is 0.
			_winlinesSum = _gameStateMachine.CurrentResponse.TotalWin 
				- (_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "QuickHit")?.ToList().Sum(x => x.TotalJackPotWin) ?? 0);
			return new EmptyIntervalAction(0);
		}

		protected virtual AbstractAction BuildOnStopPopupAction(ISpinResponse response) {
			// The popup action is always built and stored, so its side effects still happen. For a
			// collapsing spin an empty action is returned instead.
			var collapsedStatus = response.AdditionalData as InternalCollapsingSpecGroup;
			_jpAction = BuildPopupAction(response);
			if (collapsedStatus != null)
				return new EmptyIntervalAction(0);
			return _jpAction;
		}

		private void OnClosePopup() {
			ShowSecondPopup();
		}

		protected void OnPopupClosing(ISpinResponse response) {
			// Ends the running popup sequence so it does not go on after the view closes.
			if (_jpAction != null)
			{
				_jpAction.End();
			}
				
			View.PostEvent(new ParamEvent<string>("default"));
			var specGr = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "QuickHit");

			if (!string.IsNullOrEmpty(_soundName)) {
				ISoundInstance sound = _reelsSoundModel.GetSoundInstance(_soundName);
				sound.Stop();
			}

			// The counter for the symbol just shown is reset, so its displayed jackpot restarts.
			if (_updateJackpotAtClose)
			{
				var jpCounter = _container.GetService<PersonalJackpotCounterProvider>();
				if (jpCounter != null)
				{
					jpCounter.ResetJackpotValue(_lastSymbolIdView);
				}

			}
		}

		protected void OnPopupShowed(ISpinResponse response) {
			// Switches the view to the state of the shown symbol, then restarts the popup sound
			// from the beginning.
			View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, _lastSymbolIdView)));
			if (!string.IsNullOrEmpty(_soundName)) {
				ISoundInstance sound = _reelsSoundModel.GetSoundInstance(_soundName);
				sound.Stop();
				sound.Play();
			}
		}

		protected AbstractAction BuildPopupAction(ISpinResponse response) {
			var symbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "QuickHit");

			// With no QuickHit group or no positions there is nothing to show.
			if (symbol == null || symbol.Positions == null || symbol.Positions.Count == 0)
			{
				return new EmptyIntervalAction(0);
			}

			bool isMigratedGame = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);

			// No popup is shown under fast spins during auto or free spins. The exceptions are the
			// listed game ids and the newFastSpinLogic flag.
			if (_slotSession.GameId != "48" &&
				_slotSession.GameId != "53" &&
				_slotSession.GameId != "58" &&
				_slotSession.GameId != "61" &&
				_slotSession.GameId != "88" &&
				_fastSpinsProvider.IsFastSpinsActive &&
				!isMigratedGame &&
				(_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)) {
				return new EmptyIntervalAction(0);
			}

			// The win line provider is set up with no lines and a single win position set from the
			// group's positions, with null positions becoming 0. This makes SpecialLineAction
			// highlight the jackpot symbols.
			_winLineActionProvider.Update(_regularSpinSoundModel, new List<Line>(), response.ViewReels, new List<ReelWinPostion>() { new ReelWinPostion() { Positions = symbol.Positions.Select(p => p.GetValueOrDefault()).ToList() } }, null, _config.RegularSpinConfig);
			_popupClosed = false;

			// Sequence: fade the reels, highlight the symbols, update the total win, show the
			// popup, then clear the fade. BuildPopupJackpotAction runs while this list is built,
			// so the group is removed before any step plays.
			return new SequenceAction(new[] {
				new SequenceAction(new[] {
					new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true), true),
					_winLineActionProvider.SpecialLineAction ?? new EmptyIntervalAction(0),
					new FuncIntervalAction(() => {
						if (!_gameStateMachine.CurrentResponse.IsFreeSpins){
							var specGr = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "QuickHit")?.ToList()
								                          .Sum(x => x.TotalJackPotWin);

							// The first popup shows the jackpot alone when there are no line wins,
							// or adds it to the spin total otherwise. For example, TotalWin 150,
							// _winlinesSum 50 and a jackpot of 100 call AddCurrentWin(150, 100,
							// 600).
							if (_currentWin == 0)
							{
								if (_winlinesSum == 0) TotalWinController.ShowTotalWin(symbol.TotalJackPotWin.GetValueOrDefault(), 600);
								else TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, symbol.TotalJackPotWin.GetValueOrDefault(), 600);

								_firstWin = symbol.TotalJackPotWin.GetValueOrDefault();
							}
							else
							{
								if (_winlinesSum == 0) TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, symbol.TotalJackPotWin.GetValueOrDefault(), 600);
								else TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin,  _gameStateMachine.CurrentResponse.TotalWin - _winlinesSum, 600);
							}
							
						}

						else {
							var specGr = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "QuickHit")?.ToList()
							                          .Sum(x => x.TotalJackPotWin);

							// The free-spins total equals this spin's total, so nothing was won
							// earlier in the round and the base-spin rules apply.
							if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value - _gameStateMachine.CurrentResponse.TotalWin == 0)
							{
								if (_currentWin == 0)
								{
									if (_winlinesSum == 0)
										TotalWinController.ShowTotalWin(symbol.TotalJackPotWin
																			  .GetValueOrDefault(), 600);
									else TotalWinController
										.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin, symbol.TotalJackPotWin
										 .GetValueOrDefault(), 600);

									_firstWin = symbol.TotalJackPotWin.GetValueOrDefault();
								}
								else
								{
									if (_winlinesSum == 0)
										TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin,
																		 symbol.TotalJackPotWin
																			  .GetValueOrDefault(), 600);
									else
										TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.TotalWin,
																		 _gameStateMachine.CurrentResponse.TotalWin -
																		 _winlinesSum, 600);
								}
							}

							else {
								// Earlier free-spin wins exist, so the amount added is this
								// jackpot plus the previous popup's jackpot plus the line wins.
								TotalWinController.AddCurrentWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin.Value ,symbol.TotalJackPotWin.GetValueOrDefault() + _currentWin + _winlinesSum, 600);
								_firstWin = symbol.TotalJackPotWin.GetValueOrDefault();
							}
						}
						// Recorded so the next popup in the chain takes the later-popup branch.
						_currentWin = symbol.TotalJackPotWin.GetValueOrDefault();
					}, true),
					BuildPopupJackpotAction(response),
					new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false), true)					
				})
			});
		}
		protected virtual AbstractAction BuildPopupJackpotAction(ISpinResponse response) {
			var symbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "QuickHit");
			// Removing the group lets ShowSecondPopup move on to the next one. Remove with null
			// changes nothing.
			_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Remove(symbol);

			// Groups with fewer than 5 positions show no popup. The chain moves straight to the
			// next group and is followed by a 1000 EmptyIntervalAction.
			if (symbol == null || symbol.Positions == null || symbol.Positions.Count == 0 || symbol.Positions.Count < 5)
			{
				return new SequenceAction(new AbstractAction[] {
				new FuncIntervalAction(() => {
					ShowSecondPopup();
				},true),
				 new EmptyIntervalAction(1000),
				});
			}

			bool isMigratedGame = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);

			// Shows the popup unless the fast-spin skip rules of BuildPopupAction apply during
			// auto or free spins.
			if (
				   symbol != null && (!(
				_slotSession.GameId != "48" &&
				_slotSession.GameId != "53" &&
				_slotSession.GameId != "58" &&
				_slotSession.GameId != "61" &&
				_slotSession.GameId != "88" &&
				_fastSpinsProvider.IsFastSpinsActive &&
				!isMigratedGame) ||
				(!_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins))) {
				// Saved for OnPopupShowed and OnPopupClosing, which run later off the view's
				// events.
				_lastSymbolIdView = symbol.SymbolId.GetValueOrDefault();
				// LazyAction calls View.Display only when this step runs, and the sequence waits
				// on the returned task.
				var actions = new List<AbstractAction>() { new LazyAction(() => new AwaitableAction(View.Display())) };


				var totalWin = symbol.TotalJackPotWin.GetValueOrDefault();
				View.SetTotalWin(totalWin);

				return new SequenceAction(actions);
			}
			else {
				return new EmptyIntervalAction(0);
			}
		}
	}
}
