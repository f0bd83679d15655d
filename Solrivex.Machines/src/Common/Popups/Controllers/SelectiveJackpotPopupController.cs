/*
 * Jackpot win popup that picks a view state from the jackpot group's symbol id and highlights the
 * jackpot positions on the reels before the base popup action runs. BuildPopupAction returns a
 * sequence: enable reel fade, play the special win-line animation if enabled, remove configured
 * win-position types from the current response, run the base action, then disable the fade. It
 * returns an empty action instead when the jackpot group has no positions or when the fast-spin
 * condition applies.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using JetBrains.Annotations;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Events;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class SelectiveJackpotPopupController : JackPotWinPopupController
    {
        /// <summary>
        /// Symbol id 3 gives the view state "jackpot3".
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";
        [NotNull]
        private readonly ReelEngine.GameConfig.IGameConfig _config;
        [NotNull]
        private readonly IReelSoundModel _regularSpinSoundModel;
        
        private readonly IComplexWinLineActionProvider _winLineActionProvider;

        protected readonly IFadeReelsProvider _fadeReelsProvider;
		private readonly GameTimeAccelerationProvider _fastSpinsProvider;
		
		private ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;

        private readonly SlotSession _slotSession;
        private IClientProperties _clientProperties;
        
        /// <summary>
        /// Win-position types to strip from the current response before the base action runs; null
        /// or empty removes nothing.
        /// </summary>
        private List<string> _winPositionsToRemove;
        private readonly bool _animateWinLines;

        public SelectiveJackpotPopupController(JackPotWinPopupView view, ServiceContainer container, bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose, List<string> winPositionsToRemove = null, List<string> shortWinLineGroups = null, bool animateWinLines = true) 
			: base(view, container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, shortWinLineGroups)
        {
            _clientProperties = container.GetService<IClientProperties>();
            _slotSession = container.GetService<SlotSession>();
            
            _config = Container.GetService<IGameConfigProvider>().GameConfig;
            _regularSpinSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _winLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
            _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _winPositionsToRemove = winPositionsToRemove;
            _animateWinLines = animateWinLines;
        }

        /// <summary>
        /// Posts the jackpot state only when the group has a SymbolId, then restarts the popup
        /// sound by stopping it before playing it.
        /// </summary>
        protected override void OnPopupShowed(ISpinResponse response)
        {
            var jackpotGroup = GetJackpotGroup(response);
            if (jackpotGroup?.SymbolId != null)
            {
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, jackpotGroup.SymbolId)));
            }
            if (!string.IsNullOrEmpty(_soundName))
            {
                var popupSound = _reelsSoundModel.GetSoundInstance(_soundName);
                popupSound.Stop("");
                popupSound.Play("");
            }
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            var jackpotGroup = GetJackpotGroup(response);
            // With no jackpot group or no positions nothing is animated, not even the base action.
            if (jackpotGroup == null || jackpotGroup.Positions == null || jackpotGroup.Positions.Count == 0)
            {
                return new EmptyIntervalAction();
            }
			var newFastSpins = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);
			// Skips the whole sequence when fast spins are active, the new fast-spin logic is off,
			// play is auto or free spins, and the game id is not one of the five listed.
			if (_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88" && _fastSpinsProvider.IsFastSpinsActive && !newFastSpins && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
			{
				return new EmptyIntervalAction();
			}
            if (_animateWinLines)
            {
				// Prepares SpecialLineAction for one position set built from the jackpot group
				// with no regular lines; PreviousSymbolId must have a value.
				_winLineActionProvider.Update(_regularSpinSoundModel, new List<Line>(), response.ViewReels,
					new List<ReelWinPostion>
					{
						new ReelWinPostion
						{
							// Null positions become 0.
							Positions = jackpotGroup.Positions.Select(p => p.GetValueOrDefault()).ToList(),
							SymbolId = jackpotGroup.PreviousSymbolId.Value,
							Type = jackpotGroup.Type
						}
					}, null, _config.RegularSpinConfig);
            }
            // The fade is enabled first and disabled last, so the reels stay faded through the
            // line animation and the base action.
            return new SequenceAction(
				new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true), true),
				_animateWinLines && _winLineActionProvider.SpecialLineAction != null ? _winLineActionProvider.SpecialLineAction : new EmptyIntervalAction(),
				new FuncIntervalAction(() =>
                {
                    // Runs when the sequence reaches this step, after the line animation, and
                    // changes the current response's WinPositions, not the argument.
                    if(_winPositionsToRemove != null && _winPositionsToRemove.Any())
                    {
                        foreach (var type in _winPositionsToRemove)
                        {
                            // Matches are copied with ToList first, because removing from
                            // WinPositions while iterating the same query would change the
                            // collection being enumerated.
                            var jackpotWinPositionsPositions = _gameStateMachine.CurrentResponse.WinPositions.Where(p => p.Type == type).ToList();
                            foreach (var winPosition in jackpotWinPositionsPositions)
                            {
                                _gameStateMachine.CurrentResponse.WinPositions.Remove(winPosition);
                            }
                        }
                    }
                    
                }, true),
				
                base.BuildPopupAction(response),
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false), true)
            );
        }
    }
}
