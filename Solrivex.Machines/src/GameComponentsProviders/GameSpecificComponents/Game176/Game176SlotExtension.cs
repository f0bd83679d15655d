/*
 * Registers the services that make up Game176 with the slot host. The host gets three things from
 * it: a list of types to build at start, a factory for each service key, and an empty list of
 * extra state machine transitions. The factories in GetExtensionComponents are lambdas that take a
 * container and pull their own dependencies from it. They run only when the host invokes them, not
 * when the array is created. The two fields are the only state: the constructor sets them and the
 * factories read them. Several keys are base or interface types, and their factories return
 * collapse-specific or Game176 implementations instead.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter.Resources;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.QuestMap;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Factory;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.Resources;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.SpecialWilds;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Content;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
    /// <summary>
    /// Wires Game176 into the slot host by listing the services it needs at start and the factories
    /// that build them.
    /// </summary>
    public class Game176SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Not readonly, but only the constructor assigns it here. The factory lambdas capture the
        /// instance and read this field each time they run, so they see the value it holds at that
        /// moment, not a copy taken when the array was built.
        /// FreeFallReelsConfigProviderWithOffset, SpinResponseWithUpdatersProvider and
        /// StartGameResponseProvider receive the object itself. The total win factory reads only
        /// its WaysCount and passes that number to Game176TotalWinControllerWithDynamicWinProvider.
        /// </summary>
        private ExtendedSlotGameParams _slotParams;
        /// <summary>
        /// Used only by the quest map factory. That factory calls GetByPath with "slot/map.zip"
        /// each time it runs and hands the result to Game176QuestMapController, so the archive
        /// lookup is deferred until then instead of happening in the constructor.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;

        /// <summary>
        /// slotParams is captured by the factories below. Reel config, both response providers and
        /// the win bar are built from it, so they all read the same parameters.
        /// </summary>
        public Game176SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotParams)
        {
            // Neither argument is checked for null. A null slotParams still lets construction
            // succeed, and nothing reads it until a factory that uses it runs. The total win
            // factory, for example, would then throw a NullReferenceException when it reads
            // WaysCount.
            _slotParams = slotParams;
            // The two assignments are independent, and nothing else runs in the constructor. No
            // factory is invoked and no content is fetched until the host calls into the
            // extension.
            _contentManager = contentManager;
        }
        
        /// <summary>
        /// Types listed here are requested when the game starts, so each one is built eagerly
        /// rather than on first use. Adding a controller here makes its constructor run at startup.
        /// Game176SlotController, for example, attaches its state hooks in its constructor.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // A new array is built on every call, so a caller that changes it does not affect
            // later calls. The list mixes concrete controllers with interfaces such as
            // IFreeSpinsPopupViewUpdater. Eight of its sixteen types have a factory in
            // GetExtensionComponents: ReelCollapseMonitor, the traveling wild reel, slot, quest
            // map, wilds panel and top bar controllers, Game176CollapseAnimationProvider and
            // MultiSceneIconWithValuesProvider. For that last key, the instance built at startup
            // is Game176ExtendedMultiSceneIconWithValuesProvider, because its factory returns that
            // type.
            return new[]
            {
                typeof(ReelCollapseMonitor),
                typeof(Game176TravelingWildReelController),
                typeof(Game176SlotController),
                typeof(IFreeSpinsPopupViewUpdater),
                typeof(Game176CollapseAnimationProvider),
                typeof(FreeSpinsLogoProvider),
                typeof(StartFreeSpinsPopupProvider),
                typeof(EndFreeSpinsPopupProvider),
                typeof(FreeSpinsCompletionPopupProvider),
                typeof(ElementsStateController),
                typeof(EpicWinPopupProvider),
                typeof(RandomInitialReelsProvider),
                typeof(MultiSceneIconWithValuesProvider),
                typeof(Game176QuestMapController),
                typeof(Game176WildsPanelController),
                typeof(Game176TopBarController)
            };
        }

        /// <summary>
        /// Each entry pairs a key type with a lambda that receives the container c, and
        /// dependencies are fetched from c when the lambda runs. Both response providers, for
        /// example, take ISlotsApiService from c and use the same CollapsingSpecGroupDTO and
        /// InternalCollapsingSpecGroup pair, so spin and start-game responses share one spec-group
        /// shape. The spin provider gets a new, empty updater list on each invocation. Some
        /// factories ignore c: SoundConfigurationProvider gets fixed flags, and
        /// Game176EndFeatureStateProvider takes no arguments. IBangActionProvider and
        /// ICollapseFallActionProvider each construct their own FallActionListProvider, so these
        /// factories never hand both keys one object.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Entries are grouped by feature: collapse, state machine, progress bar, wilds bonus,
            // quest map, wilds panel, win bar, and then the resource values, traveling wild and
            // stop behaviour. A type that appears twice as a key would give two competing
            // factories for one service, so each key should be listed once.
            return new[]
            {
                //Collapse
                new ReusableComponent(
                    typeof(ReelCollapseMonitor),
                    (c => new ReelCollapseMonitor(c))
                ),
                new ReusableComponent(
                    typeof(MultiSceneIconWithValuesProvider),
                    (c => new Game176ExtendedMultiSceneIconWithValuesProvider(c))
                ),
                new ReusableComponent(
                    typeof(Game176CollapseAnimationProvider),
                    (c => new Game176CollapseAnimationProvider(c, true, true))
                ),
                new ReusableComponent(
                    typeof(IInitialReelsProvider),
                    (c => new ExtendedInitialResponseReelsProvider(c))
                ),
                new ReusableComponent(
                    typeof(ISlotGameEngineProvider),
                    (c => new FreeFallReelEngineV2Provider(c, true))
                ),
                new ReusableComponent(
                    typeof(IFallDelayLogicProvider),
                    (c => new Game162FallDelayLogicProvider(c))
                ),
                new ReusableComponent(
                    typeof(BonusGameProvider),
                    (c => new BonusGameProvider(c, true, true, null, null, null, false))
                ),
                new ReusableComponent(
                    typeof(IReelsConfigProvider),
                    (c => new FreeFallReelsConfigProviderWithOffset(c, _slotParams))
                ),
                new ReusableComponent(
                    typeof(IResponseProvider<ISpinResponse>),
                    (c => new SpinResponseWithUpdatersProvider<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(
                        c,
                        _slotParams,
                        c.GetService<ISlotsApiService>(),
                        new List<IPostSpinUpdaterComponent>()))
                ),
                new ReusableComponent(
                    typeof(IGameConfigProvider),
                    (c => new CollapsingGameConfigProvider(c, c.GetService<ISlotContentManagerProvider>()))
                ),
                new ReusableComponent(
                    typeof(IResponseProvider<ISlotMachineInfo>),
                    (c => new StartGameResponseProvider<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(
                        c,
                        _slotParams,
                        c.GetService<ISlotsApiService>()))
                ),
                new ReusableComponent(
                    typeof(ISpinActionProvider),
                    (c => new FreeFallSpinActionProviderV2(c))
                ),
                new ReusableComponent(
                    typeof(IStopSlotActionProvider),
                    (c => new FreeFallStopSlotActionProviderV2(c))
                ),
                new ReusableComponent(
                    typeof(IIconsSoundModelProvider),
                    (c => new FreeFallIconsSoundModelProvider(c))
                ),
                new ReusableComponent(
                    typeof(SoundConfigurationProvider),
                    (c => new SoundConfigurationProvider(
                        false,
                        false,
                        true,
                        true, true))
                ),
                new ReusableComponent(
                    typeof(ResponseConverterProvider),
                    (c => new CollapseResponseConverterProvider(c))
                ),
                new ReusableComponent(
                    typeof(Game176SlotController),
                    (c => new Game176SlotController(c))
                ),
                
                //State machine
                new ReusableComponent(
                    typeof(IGameStateMachineProvider),
                    (c => new Game176ExtendedGameStateMachineProvider(c))
                ),
                new ReusableComponent(
                    typeof(IGame176FeatureStateProviderFactory),
                    (c => new Game176FeatureStateProviderFactory(c))
                ),

                new ReusableComponent(
                    typeof(IGame176EndFeatureStateProvider),
                    (c => new Game176EndFeatureStateProvider())
                ),
                new ReusableComponent(
                    typeof(IGame176CollectCreditChestStateProvider),
                    (c => new Game176CollectCreditChestStateProvider(c))
                ),
                new ReusableComponent(
                    typeof(IGame176AdvanceChestStateProvider),
                    (c => new Game176AdvanceChestStateProvider(c))
                ),
                new ReusableComponent(
                    typeof(IGame176MultiplierStateProvider),
                    (c => new Game176MultiplierStateProvider(c))
                ),
                new ReusableComponent(
                    typeof(IGame176EndFeaturesStateProvider),
                    (c => new Game176EndFeaturesStateProvider(c))),
                new ReusableComponent(
                    typeof(Game176StateMachineFeatureStatesProviderController),
                    (c => new Game176StateMachineFeatureStatesProviderController(c))),
                new ReusableComponent(
                    typeof(IGame176StateMachineFeatureStatesProvider),
                    (c => new Game176StateMachineFeatureStatesProvider(c))),

                //Progress bar
                new ReusableComponent(
                    typeof(Game176CollapseMeterController),
                    (c => new Game176CollapseMeterController(c))
                ),
                new ReusableComponent(
                    typeof(IGame176CollapseMeter),
                    (c => new Game176CollapseMeter(c))
                ),
                new ReusableComponent(
                    typeof(IGame176CollapseMeterResources),
                    (c => new Game176CollapseMeterResources(c))
                ),
                
                //Wilds bonus
                new ReusableComponent(
                    typeof(IBangActionProvider), 
                    (c => new FallActionListProvider())
                ),
                new ReusableComponent(
                    typeof(ICollapseFallActionProvider), 
                    (c => new FallActionListProvider())
                ),

                //Quest map
                new ReusableComponent(
                    typeof(Game176QuestMapController), 
                    (c => new Game176QuestMapController(c, _contentManager.GetByPath("slot/map.zip")))
                ),
                
                //Wilds panel
                new ReusableComponent(
                    typeof(IGame176WildsPanel), 
                    (c => new Game176WildsPanel(c))
                ),
                new ReusableComponent(
                    typeof(IGame176CreditWild), 
                    (c => new Game176SpecialCreditWild(c))
                ),
                new ReusableComponent(
                    typeof(IGame176AdvanceWild), 
                    (c => new Came176AdvanceSpecialWild(c))
                ),
                new ReusableComponent(
                    typeof(Game176WildsPanelController), 
                    (c => new Game176WildsPanelController(c))
                ),
                new ReusableComponent(
                    typeof(IGame176WildsPanelResources), 
                    (c => new Game176WildsPanelResources(c))
                ),
                new ReusableComponent(
                    typeof(IGame176WildFlyActionProvider), 
                    (c => new Game176WildFlyActionProvider(c))
                ),
                new ReusableComponent(
                    typeof(ISoundPlayer), 
                    (c => new SoundPlayer(c))
                ),

                //WinBar
                new ReusableComponent(
                    typeof(ITotalWinControllerProvider), 
                    (c => new Game176TotalWinControllerWithDynamicWinProvider(c, _slotParams.WaysCount))
                ),
                new ReusableComponent(
                    typeof(Game176TopBarController), 
                    (c => new Game176TopBarController(c))
                ),

                new ReusableComponent(
                    typeof(IGame176ResourceValues), 
                    (c => new Game176ResourceValues(c))
                ),
                new ReusableComponent(
                    typeof(Game176TravelingWildReelController), 
                    (c => new Game176TravelingWildReelController(c))
                ),
                new ReusableComponent(
                    typeof(SingleSceneIconStopBehaviourProvider), 
                    (c => new CollapsingStopBehaviourProvider(c))
                )
            };
        }

        /// <summary>
        /// Adds no transitions of its own. The empty list leaves the base state machine's
        /// transitions as they are. Game-specific flow is attached through the state machine
        /// provider registered above and through the hooks in Game176SlotController.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // A fresh empty list is created on every call, so no list is shared between calls, and
            // a caller that appends to the result changes only that call's list. The stateMachine
            // argument is never read, so the result is the same whichever machine is passed in.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
