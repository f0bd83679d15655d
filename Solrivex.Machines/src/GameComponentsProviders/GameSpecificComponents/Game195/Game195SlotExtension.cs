/*
 * Gives one slot game its set of components. The constructor only stores the content manager,
 * lobby facade and game parameters. Nothing is built there: each factory returned by
 * GetExtensionComponents reads these fields later, when the container calls it.
 * GetInitialRequiredTypes names four of those component types, so they are built at start-up. The
 * state machine hook adds no transitions.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse.Content;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195
{
    /// <summary>
    /// Registers the game's component factories and replaces several default providers with
    /// game-specific versions.
    /// </summary>
    public class Game195SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read only by the epic win popup factory, which takes ShortWinLinesSpecificSpecGroup from
        /// it when that factory runs.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        /// <summary>
        /// Used by the flash cash factory to resolve "slot/jackpot.zip" when the component is
        /// created, not when this extension is constructed.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Supplies the TriggerHandler passed to the game's epic win popup provider.
        /// </summary>
        private readonly ILobbyFacade _lobbyFacade;

        public Game195SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// These types are resolved at start, so their constructors and the controller's
        /// subscriptions exist before the first spin.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // Each of these four types also has an entry in GetExtensionComponents below, and that
            // entry's factory supplies the instance created at start-up.
            return new Type[]
            {
                typeof(Game195SlotController),
                typeof(Game195MisteryComponent),
                typeof(Game195FlashCashComponent),
                typeof(Game195ActivatorComponent),
            };
        }

        public ReusableComponent[] GetExtensionComponents()
        {
            // Each entry pairs the type that other code asks for with a factory that receives the
            // service container c. Where the key is a default type (the start and end free spin
            // popups, ISlotGameEngineProvider, SingleSceneIconStopBehaviourProvider,
            // EpicWinPopupProvider), the factory returns a different class in its place. For
            // example, the icon stop key gets the game's own provider with an empty skip list and
            // disableSingleSpinningDuringStb set to true. That provider therefore checks every
            // position and clears SingleSpinningIndex on each icon it animates.
            return new ReusableComponent[]
            {
                new ReusableComponent(
                    typeof(StartFreeSpinsPopupProvider),
                    (c) => new ExtendedStartFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetStartFreeSpinContentManager(), "scene_mobile.scene",
                        true, false, false, false, false, true)),

                new ReusableComponent(
                    typeof(EndFreeSpinsPopupProvider),
                    (c) => new ExtendedEndFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(), "scene_mobile.scene", false, false,
                        false,null, null, false)),

                new ReusableComponent(
                    typeof(ISlotGameEngineProvider),
                    (c) => new MultiSceneReelsEngineProviderV2(c, true, null, new List<int>(){14}, "show_tale")),
                
                new ReusableComponent(
                    typeof(Game195SlotController),
                    (c) => new Game195SlotController(c)),
                
                new ReusableComponent(
                    typeof(GameComponentsProviders.IconStopbehaviors.SingleSceneIconStopBehaviourProvider),
                    (c) => new Game195SingleSceneIconStopBehaviourWithFSSupportProvider(c, new List<int>(), true)),
                
                new ReusableComponent(
                    typeof(Game195ActivatorComponent),
                    (c) => new Game195ActivatorComponent(c)),
                
                new ReusableComponent(
                    typeof(Game195MisteryComponent),
                    (c) => new Game195MisteryComponent(c)),
              
                new ReusableComponent(
                    typeof(Game195FlashCashComponent),
                    (c) => new Game195FlashCashComponent(c, ContentExtensions.GetByPath(_contentManager, "slot/jackpot.zip"))),
              
                new ReusableComponent(
                    typeof(EpicWinPopupProvider),
                    (c) => new Game195ExtendedEpicWinPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"), _lobbyFacade.TriggerHandler, "scene_mobile.scene",
                        "sound.scene", true, true, _slotParams.ShortWinLinesSpecificSpecGroup)),
            };
        }

        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // No extra transitions; the game hooks existing states instead.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
