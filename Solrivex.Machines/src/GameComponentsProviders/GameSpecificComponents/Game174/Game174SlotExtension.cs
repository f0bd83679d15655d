/*
 * Registers the Game174 slot's parts with the game framework. Each part is a factory keyed by a
 * service type, and each factory receives the service container. The parts cover the response
 * preprocessor, slot controller, prize API, toolbar resources and sounds, total-win provider,
 * toolbar, collect feature, jackpot popup and epic-win popup. Factories that need other services
 * resolve them from the container they are given. The epic-win factory also uses the lobby facade
 * passed to the constructor. No extra state-machine transitions are added.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Collect;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources.Interfaces;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.Toolbar.Resources;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.TotalWin;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.EpicWinPopup;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.JackpotPopup;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174
{
    public class Game174SlotExtension : ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly ExtendedSlotGameParams _gameParams;
        private readonly ILobbyFacade _lobbyFacade;

        /// <summary>
        /// The lobby facade is kept for the epic-win popup factory, which reads the facade's
        /// trigger handler when that factory runs.
        /// </summary>
        public Game174SlotExtension(ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _gameParams = slotGameParams;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// The slot controller is the only type reported as initially required. Its constructor
        /// resolves the toolbar, preprocessor and collect controller, so those types must be among
        /// the components registered below.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[] {
                typeof(Game174SlotController)
            };
        }

        /// <summary>
        /// Each factory runs later with the container it is handed, not here. This lets factories
        /// such as the two popups look up content managers at that time.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            var result = new List<ReusableComponent>();

            // API and Responce
            result.Add(new ReusableComponent(typeof(Game174ResponsePreprocessor), c => new Game174ResponsePreprocessor(c)));
            result.Add(new ReusableComponent(typeof(Game174SlotController), c => new Game174SlotController(c)));

            result.Add(new ReusableComponent(typeof(Prizes.IGame174Api), c => new Prizes.Game174Api(c)));

            // Toolbar Resources
            result.Add(new ReusableComponent(typeof(IGame174ToolbarResources), c => new Game174ToolbarResources(c)));
            result.Add(new ReusableComponent(typeof(IGame174ResourceValues), c => new Game174ResourceValues(c)));
            result.Add(new ReusableComponent(typeof(IGame174ToolbarSounds), c => new Game174ToolbarSounds(c)));
            result.Add(new ReusableComponent(typeof(ITotalWinControllerProvider), c => new Game174TotalWinControllerProvider(c)));

            // Toolbar
            result.Add(new ReusableComponent(typeof(IGame174Toolbar), c => new Toolbar.Game174Toolbar(c)));
            result.Add(new ReusableComponent(typeof(Game174SlotController), c => new Game174SlotController(c)));

            // Toolbar Collect
            result.Add(new ReusableComponent(typeof(Game174CollectController), c => new Game174CollectController(c)));
            result.Add(new ReusableComponent(typeof(IGame174CollectFeature), c => new Game174CollectFeature(c)));

            // The arguments map to the provider's parameters in order: content from the
            // "jackpot.zip" entry under the root manager's "slot" node, scene
            // "scene_mobile.scene", stopBackgroundSound true, textAnimDuration 0,
            // incrementDuration 2000, sound "jackpot" and closeWithButton false.
            // updateJackpotAtClose keeps its default of true, so closing a jp_grand popup resets
            // that counter.
            result.Add(new ReusableComponent(typeof(ISelectiveJackPotPopupProvider), c => new Game174JackPotPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"), "scene_mobile.scene", true, 0, 2000, "jackpot", false)));

            // The epic-win popup loads "BigWin.zip" by path and is given the lobby facade's
            // trigger handler, the scene name "scene_mobile.scene" and the sound scene name
            // "sound.scene".
            result.Add(new ReusableComponent(typeof(EpicWinPopupProvider), c => new ManualEpicWinPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"), _lobbyFacade.TriggerHandler, "scene_mobile.scene", "sound.scene")));

            return result.ToArray();
        }

        /// <summary>
        /// Returns a new empty list, so the state machine gets no game-specific transitions.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
