/*
 * Extends the jackpot win popup so it shows a picture for the specific jackpot that was hit. The
 * constructor resolves its services from the container once. When the popup is shown, it finds the
 * first special symbol group marked with JackPotMarker and posts a view state built from that
 * group's symbol id, then restarts the configured sound. When the popup closes, it ends any
 * running jackpot action, returns the view to "default" and stops the sound. If
 * updateJackpotAtClose is set, it also resets the personal jackpot counters.
 */
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Events;
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.Common.Popups.Views;
using ReelEngine.NetAPI;
using System.Linq;
using ReelEngine.GameStateMachine;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    /// <summary>
    /// Selects jackpot images
    /// </summary>
    internal class Game109JackpotWinPopupController : JackPotWinPopupController
    {
        /// <summary>
        /// Builds the view state name from the jackpot symbol id, so symbol id 3 selects the state
        /// "jackpot3".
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

        public Game109JackpotWinPopupController(JackPotWinPopupView view, ServiceContainer container, bool stopBackgroundSound,
            bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose)
            : base(view, container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose)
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

        protected override void OnPopupShowed(ISpinResponse response)
        {
            // The null-conditional access lets a response with no special symbol groups give null.
            // A missing group or symbol id skips the image event and leaves the view in its
            // current state.
            var p = response.SpecialSymbolGroups?.FirstOrDefault(g => g.Type == JackPotMarker);

            if (p != null && p.SymbolId.HasValue)
            {
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, p.SymbolId)));
            }
                         
            if (!string.IsNullOrEmpty(_soundName))
            {
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);

                // Stopping before playing restarts the sound from the beginning if it is still
                // playing from an earlier popup.
                soundInstance.Stop("");
                soundInstance.Play("");
            }
        }

        protected override void OnPopupClosing(ISpinResponse response)
        {
            if (_jpAction!=null)
                _jpAction.End();        
            
            // Puts the view back in "default" so the next popup does not open on the previous
            // jackpot image.
            View.PostEvent(new ParamEvent<string>("default"));

            if (!string.IsNullOrEmpty(_soundName))
            {
                var soundInstance = _reelsSoundModel.GetSoundInstance(_soundName);
                soundInstance.Stop("");
            }
           
            var p = response.SpecialSymbolGroups?.FirstOrDefault(g => g.Type == JackPotMarker);

            //Reset Jackpot Values
            //Jackpots are reset in slot game after displaying win popup!
            if (_updateJackpotAtClose)
            {
                // The result is null-checked, so a container without a counter provider simply
                // skips the reset.
                PersonalJackpotCounterProvider counterProvider = Container.GetService<PersonalJackpotCounterProvider>();

                if (counterProvider != null)
                {
                    counterProvider.ResetJackpotValues();
                }
            }
        }
    }
}
