/*
 * Runs the game 164 jackpot popup inside a reel fade and settles the total win when the popup
 * closes. On show it posts a "jackpot{id}" state event for the jackpot group's symbol and replays
 * the popup sound. On closing it returns the view to "default", stops the sound and may reset the
 * personal jackpot counter. It then splits the response's win into a regular part and a jackpot
 * part for the total-win controller. The regular part leaves out SymbolPrice jackpot wins on a set
 * of lines chosen by the "Stage" group's CollectCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    internal class Game164SelectiveJackpotPopupController : JackPotWinPopupController
    {
        private const string SelectJackpotStateFormat = "jackpot{0}";

        protected ServiceContainer _container;
        protected ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved from the container on first read and cached, so the provider is looked up only
        /// when first needed.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly Node _gameNode;

        protected readonly IIconsSoundModel _iconSoundModel;

        protected readonly IFadeReelsProvider _fadeReelsProvider;

        public Game164SelectiveJackpotPopupController(
            JackPotWinPopupView view,
            ServiceContainer container,
            bool stopBackgroundSound,
            bool useTextAnimation,
            int? winPositionsSymbolId,
            string soundName,
            bool updateJackpotAtClose,
            List<string> winPositionsToRemove = null,
            List<string> shortWinLineGroups = null) : base(view, container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, shortWinLineGroups)
        {
            _container = container;

            _gameNode = container.GetService<ISlotGame>().GameNode;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;

            _fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
            // The as cast leaves _reelEngine null when the engine is not a MultiSceneReelsEngine.
            // OnPopupClosing relies on it for line lookups.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
        }

        protected override void OnPopupShowed(ISpinResponse response)
        {
            var jackPotSymbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            if (jackPotSymbol != null
                && jackPotSymbol.SymbolId.HasValue)
            {
                // SymbolId 3 yields the event string "jackpot3".
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, jackPotSymbol.SymbolId)));
            }

            if (!string.IsNullOrEmpty(_soundName))
            {
                var popupSound = _reelsSoundModel.GetSoundInstance(_soundName);
                // Stop comes before Play, so an instance still running from an earlier show is
                // stopped first.
                popupSound.Stop();
                popupSound.Play();
            }
        }

        protected override void OnPopupClosing(ISpinResponse response)
        {
            if (_jpAction != null)
            {
                _jpAction.End();
            }

            View.PostEvent(new ParamEvent<string>("default"));

            if (!string.IsNullOrEmpty(_soundName))
            {
                var popupSound = _reelsSoundModel.GetSoundInstance(_soundName);
                popupSound.Stop();
            }

            // The reset runs only when the flag is set and a PersonalJackpotCounterProvider is
            // registered.
            if (_updateJackpotAtClose)
            {
                var counter = _container.GetService<PersonalJackpotCounterProvider>();
                if (counter != null)
                {
                    counter.ResetJackpotValue(4);
                }
            }

            var freeSpinsInfo = response.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Stage");

            // CollectCount picks the lines whose SymbolPrice jackpot wins are subtracted. No
            // count, or any other value, gives 6–9; 1 gives 4–7, 2 gives 2–5 and 3 gives 0–3. A
            // count of 4 gives a set holding only -1.
            var lines = new int[] { 6, 7, 8, 9 };

            if (freeSpinsInfo?.CollectCount == 1)
                lines = new int[] { 4, 5, 6, 7 };

            if (freeSpinsInfo?.CollectCount == 2)
                lines = new int[] { 2, 3, 4, 5 };

            if (freeSpinsInfo?.CollectCount == 3)
                lines = new int[] { 0, 1, 2, 3 };

            if (freeSpinsInfo?.CollectCount == 4)
                lines = new int[] { -1 };

            // Each group's line comes from its first position. Example: a TotalWin of 500 with two
            // matching groups whose TotalJackPotWin values are 100 and 50 leaves 350 as the
            // regular win, and a null jackpot value counts as 0.
            var symbolPrices = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice" && lines.Contains(_reelEngine.GetLineByPosition(x.FirstPosition))).ToList();
            var spinResponseWinJackpot = symbolPrices.Sum(x => x.TotalJackPotWin ?? 0);
            var spinResponseWin = response.TotalWin - spinResponseWinJackpot;

            // Two cases use the round's FreeSpinsInfo.TotalWin (null as 0) instead of the spin's
            // TotalWin before subtracting: a switch into the "free" round, and the end of a
            // "freeRespin" round that has a "free" group.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free"
                && response.FreeSpinsInfo.Event == "groupSwitched")
            {
                spinResponseWin = (response.FreeSpinsInfo.TotalWin ?? 0) - spinResponseWinJackpot;
            }

            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin"
                && response.FreeSpinsInfo.Event == "finished" && response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
            {
                spinResponseWin = (response.FreeSpinsInfo.TotalWin ?? 0) - spinResponseWinJackpot;
            }

            var jackPotSymbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            // The jackpot group's TotalJackPotWin is passed as the second amount, and 600 is
            // passed as the third argument.
            TotalWinController.AddTotalWin(spinResponseWin, jackPotSymbol.TotalJackPotWin ?? 0, 600);
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            var jackPotSymbol = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            // No popup is built without a jackpot group that has at least one position.
            if (jackPotSymbol == null || jackPotSymbol.Positions == null || jackPotSymbol.Positions.Count == 0)
                return new EmptyIntervalAction(0);

            bool sgNewFastSpinLogicEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);
            // The popup is skipped only when all of these hold: the game id is none of the five
            // listed, fast spins are active, newFastSpinLogic is off, and the spin is an autospin
            // or a free spin.
            if (_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88" && _fastSpinsProvider.IsFastSpinsActive && !sgNewFastSpinLogicEnabled && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
                return new EmptyIntervalAction(0);

            // Fade is enabled before the base popup and disabled after it completes, so it stays
            // on for the popup's whole span.
            return new SequenceAction(
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true), true),
                base.BuildPopupAction(response),
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false), true)
            );
        }
    }
}
