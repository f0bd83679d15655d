/*
 * Plays the jackpot popup for a slot game: it highlights the jackpot symbol positions on the
 * reels, adds the non-jackpot part of the win to the total, and then runs the base jackpot popup
 * while the reels are faded. The jackpot symbol group, found by JackPotMarker, drives all three
 * steps. It picks the symbol positions and TotalJackPotWin here, and it picks the "jackpot{id}"
 * view state in OnPopupShowed. On close it ends the jackpot action, returns the view to "default",
 * stops the sound and may reset stored jackpot values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Common.Services;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using ReelEngine.Actions.Infra;
using Solrivex.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse.Events;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    internal class Game132SelectiveJackpotPopupController : JackPotWinPopupController
    {
        /// <summary>
        /// Formatted with the jackpot symbol's id, so id 5 gives the view state "jackpot5".
        /// </summary>
        private const string SelectJackpotStateFormat = "jackpot{0}";

        private readonly IGameConfig _config;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly IComplexWinLineActionProvider _winLineActionProvider;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly SlotSession _slotSession;
        private IClientProperties _clientProperties;
        protected ITotalWinController _totalWinController;
        /// <summary>
        /// The total win controller.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = Container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        public Game132SelectiveJackpotPopupController(JackPotWinPopupView view, ServiceContainer container,  bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, 
            string soundName, bool updateJackpotAtClose) : base(view, container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose)
        {
            _clientProperties = container.GetService<IClientProperties>();
            _slotSession = container.GetService<SlotSession>();
            _config = Container.GetService<IGameConfigProvider>().GameConfig;
            _regularSpinSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _winLineActionProvider = Container.GetService<IComplexWinLineActionProvider>();
            _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        protected override void OnPopupClosing(ISpinResponse response)
        {
            // Runs instead of the base closing logic: it ends any running jackpot action, resets
            // the view state and stops the popup sound.
            if (_jpAction != null)
            {
                _jpAction.End();
            }

            View.PostEvent(new ParamEvent<string>("default"));
            if (!string.IsNullOrEmpty(_soundName))
            {
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);
                soundInstance.Stop("");
            }

            // Jackpot values are reset only when the close option is on and the multi-spin jackpot
            // provider is registered.
            if (_updateJackpotAtClose)
            {
                var multiSpinWithJackpotsPersonalJackpotProvider = Container.GetService<MultiSpinWithJackpotsPersonalJackpotProvider>();
                if (multiSpinWithJackpotsPersonalJackpotProvider != null)
                {
                    multiSpinWithJackpotsPersonalJackpotProvider.ResetJackpotValues();
                }
            }
        }

        protected override void OnPopupShowed(ISpinResponse response)
        {
            // The view state is switched only when the jackpot group has a symbol id; otherwise
            // the view keeps its current state.
            var symbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            if (symbol != null && symbol.SymbolId.HasValue)
            {
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, symbol.SymbolId)));
            }

            if (!string.IsNullOrEmpty(_soundName))
            {
                // Stopping before playing makes the sound start from the beginning even if it was
                // already playing.
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);
                soundInstance.Stop("");
                soundInstance.Play("");
            }
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            var symbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            var frameData = response.AdditionalData as InternalMultiSpinGroup;
            // With no jackpot group or no positions, the action is empty and none of the
            // highlighting or total-win steps happen.
            if (symbol == null || symbol.Positions == null || symbol.Positions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            var isNewFastSpinLogic = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);
            // Skips the popup only when all of these hold: the game is not one of the listed ids,
            // fast spins are active, the new fast-spin logic is off, and auto spins or free spins
            // are running.
            if((_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88") && _fastSpinsProvider.IsFastSpinsActive && !isNewFastSpinLogic && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                // The win-line provider gets the response's lines plus one extra group made of the
                // jackpot positions, with null values read as their default. This must happen
                // before ShortWinLineAction and SpecialLineAction are read below.
                _winLineActionProvider.Update(_regularSpinSoundModel, response.WinLines, response.ViewReels, new List<ReelWinPostion>
                {
                    new ReelWinPostion()
                    {
                        Positions =
                            symbol.Positions.Select(p => p.GetValueOrDefault()).ToList(),
                        SymbolId = 3200
                    }
                }, null, _config.RegularSpinConfig);
                // Order: fade on; then add the total win alongside the short win lines; then the
                // special line; then the base popup; and finally fade off. The fade therefore
                // covers the whole popup.
                return new SequenceAction(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true)),new ParallelAction(new FuncIntervalAction(() =>
                    {
                        // The jackpot is subtracted so only the non-jackpot win goes into the
                        // total. For example, a total of 500 with a jackpot of 300 adds 200. In
                        // free spins the free-spins total is used instead. When frameData is
                        // null, its first win counts as the default value.
                        if (!response.IsFreeSpins)
                            TotalWinController.AddTotalWin(response.TotalWin - symbol.TotalJackPotWin.GetValueOrDefault(), (frameData?.FirstWin).GetValueOrDefault() - symbol.TotalJackPotWin.GetValueOrDefault(), 600);
                        else
                            TotalWinController.AddTotalWin(response.FreeSpinsInfo.TotalWin.Value - symbol.TotalJackPotWin.GetValueOrDefault(), (frameData?.FirstWin).GetValueOrDefault() - symbol.TotalJackPotWin.GetValueOrDefault(), 600);
                    }),
                        _winLineActionProvider.ShortWinLineAction ?? new EmptyIntervalAction(0)), _winLineActionProvider.SpecialLineAction ?? new EmptyIntervalAction(0), base.BuildPopupAction(response), new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false)));
            }
        }
    }
}
