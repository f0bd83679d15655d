/*
 * Supplies this machine's components to the slot game through three hooks: an empty list of extra
 * state machine transitions, a list of types to resolve when the game starts, and factories that
 * bind service types to this machine's classes. The constructor only keeps its arguments, and the
 * factories read them later, when each factory runs with the service container.
 * Game180RespinsPanelController and Game180SlotController attach their state machine handlers in
 * their constructors, so they must be resolved at start. Both also look up other services
 * registered here, such as the state machine provider and the reels engine provider.
 */
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.EpicWinPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.IconsWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.TotalWin;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    /// <summary>
    /// Wires this machine's components into the slot game; this extension adds no state machine
    /// transitions.
    /// </summary>
    public class Game180SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// WaysCount is read inside the total win factory, so its value is taken when that factory
        /// runs, not when the extension is constructed.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Only its TriggerHandler is used, and it is handed to the manual epic win popup provider.
        /// </summary>
        private readonly ILobbyFacade _lobbyFacade;

        public Game180SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>
            {
            };
        }

        /// <summary>
        /// Resolved eagerly at game start so their constructors attach their state machine handlers
        /// before the first spin.
        /// </summary>
        public System.Type[] GetInitialRequiredTypes()
        {
            // Resolving these types here runs their constructors. For the two controllers above,
            // that is when their handlers are attached to the state machine, so any later spin
            // finds the respins panel and the bonus sequence already wired.
            // Game180RespinsPanelController also reads the reels engine and the state machine in
            // its constructor, through the engine provider and state machine provider entries
            // below.
            return new[]
            {
                typeof(Game180ReelController),
                typeof(Game180AnticipationComponent),
                typeof(Game180RespinsPanelController),
                typeof(Game180SlotController),
                typeof(reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider),
                typeof(Game180LampsController),
                typeof(Game168BuyFeatureInfoUpdater)
            };
        }

        /// <summary>
        /// Each entry maps a service type to a factory run with the service container; the types
        /// here resolve to these machine-specific implementations.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Each factory gets the container as c and may resolve other services from it when it
            // runs. For example, the epic win popup loads the BigWin.zip content manager through
            // ISlotContentManagerProvider at that point. Two casts in this document depend on
            // these entries. Game180RespinsPanelController casts the engine from the
            // ISlotGameEngineProvider entry to MultiSceneReelsEngineV2. Game180SlotController
            // casts the state machine to Game180ExtendedGameStateMachine and gets null if the cast
            // fails. A different factory for either entry must keep those types.
            return new[]
            {
                new ReusableComponent(
                    typeof(IGameStateMachineProvider), c => new Game180ExtendedGameStateMachineProvider(c)),
                new ReusableComponent(
                    typeof(Game180SlotController), c => new Game180SlotController(c)),
                new ReusableComponent(
                    typeof(Game180AnticipationComponent), c => new Game180AnticipationComponent(c)),
                new ReusableComponent(
                    typeof(MachineAnimationProvider), c => new MachineAnimationProvider(c)),
                new ReusableComponent(
                    typeof(IFreeSpinsModeProvider), c =>
                        new Game180FreeSpinsModeProvider(c, "reel_bg", "{0}", new[] {"free", "freeRespin"})),
                new ReusableComponent(
                    typeof(ITotalWinControllerProvider), c => new Game180TotalWinControllerWithDynamicWinProvider(c, _slotParams.WaysCount)),
                new ReusableComponent(
                    typeof(EpicWinPopupProvider), c =>
                        new ManualEpicWinPopupProvider(
                        c,
                        c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"),
                        _lobbyFacade.TriggerHandler,
                        "scene_mobile.scene",
                        "sound.scene",
                            true)),
                new ReusableComponent(
                    typeof(Game180WinAnimationProvider), c => new Game180WinAnimationProvider(c)),
                new ReusableComponent(
                    typeof(Game180TotalMultPanel), c => new Game180TotalMultPanel(c)),
                new ReusableComponent(
                    typeof(IIconValuesSystems), c => new Game180MultiSceneIconValuesSystems(c)),
                new ReusableComponent(
                    typeof(MultiSceneIconWithValuesProvider), c =>
                        new Game180ExtendedMultiSceneIconWithValuesProvider(c)),
                new ReusableComponent(
                    typeof(ISpinActionProvider), c =>
                        new SlotActions.Game180SpinActionProvider(c, true)),
                new ReusableComponent(
                    typeof(IStopSlotActionProvider), c =>
                        new SlotActions.Game180StopSlotActionProvider(c, true)),
                new ReusableComponent(
                    typeof(Game180IconsReplacer), c => new Game180IconsReplacer(c)),
                new ReusableComponent(
                    typeof(RespinResetIndexesProvider), c => new RespinResetIndexesProviderWithFollowEntitiesSupport(c, true, true)),
                new ReusableComponent(
                    typeof(GameConfigController), c => new Game180ExtendableGameConfigController(c)),
                new ReusableComponent(
                    typeof(reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider), c => new Game180ReelEngineProvider(c, true)),
                new ReusableComponent(
                    typeof(IGame180FeatureProvider), c => new Game180FeatureProviderFactory(c)),
                new ReusableComponent(
                    typeof(Game180BonusFeaturesProvider), c => new Game180BonusFeaturesProvider(c)),
                new ReusableComponent(
                    typeof(Game180LampsController), c => new Game180LampsController(c)),
                new ReusableComponent(
                    typeof(Game180ReelController), c => new Game180ReelController(c)),
                new ReusableComponent(
                    typeof(Game180RespinsPanelController), c => new Game180RespinsPanelController(c)),
                new ReusableComponent(
                    typeof(IBuyFeatureInfoUpdater), c => new Game168BuyFeatureInfoUpdater(c)),
                new ReusableComponent(
                    typeof(ISoundPlayer),
                    c => new SoundPlayer(c)),
            };
        }
    }
}
