/*
 * Implements three interface methods that describe this game's setup: a list of factories keyed by
 * service type, the types to build at start, and the extra state machine transitions. The
 * constructor only stores the content manager, lobby facade and slot parameters. Nothing is built
 * until a factory is called. Each factory then reads these stored fields and takes any other
 * service it needs, such as ISlotsApiService or ISlotContentManagerProvider, from the container
 * passed into it. Because of this, the stored fields must already be set before any factory runs,
 * which the constructor guarantees.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game189;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game199
{
    /// <summary>
    /// Registers the components for this game: the reel engine with falling symbols, responses,
    /// sounds, buying bonuses and scatter stops, all built from the shared service container.
    /// </summary>
    public class Game199SlotExtension: ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// The same slot parameters instance is handed to three factories: the reels config
        /// provider with offset, the spin response provider and the start game response provider. A
        /// change to these parameters affects all three.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        /// <summary>
        /// Used only by the collapse animation factory, which looks up "slot/additional.zip" each
        /// time that factory runs rather than when this extension is constructed. A missing archive
        /// therefore shows up when the animation provider is built, not here.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        private readonly ILobbyFacade _lobbyFacade;

        /// <summary>
        /// Only stores its arguments, so it performs no lookups and makes no calls that could fail.
        /// All real work happens later, inside the factories and the other methods, once the
        /// container is in use.
        /// </summary>
        public Game199SlotExtension(
            IHierarchicContentManager contentManager, 
            ILobbyFacade lobbyFacade, 
            ExtendedSlotGameParams slotParams
            )
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// These types are resolved when the game starts, so their constructors run at setup even
        /// if nothing else asks for them. That matters for controllers that subscribe to events in
        /// their constructor.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // Every type in this list also has a matching factory in GetExtensionComponents.
            // IFallDelayLogicProvider is listed by its interface, so the object built at start is
            // the Game199BaseFallDelayLogicProvider from its factory. Removing a controller from
            // this list means its constructor runs only if something else asks for it.
            return new[]
            {
                typeof(Game199SlotController),
                typeof(Game199CollapseAnimationProviderV2),
                typeof(Game199CollectionComponent),
                typeof(IFallDelayLogicProvider),
            };
        }
          
        /// <summary>
        /// Each entry ties a service type to a factory. The factory's output may be a subclass or a
        /// component from another game; Game189 and Game191 are reused here as they stand.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Each call returns a new array, and each factory creates a new object every time it
            // is invoked. The spin and start game response providers use the same pair of group
            // types, CollapsingSpecGroupDTO and InternalCollapsingSpecGroup, so both read the
            // server data in the same shape. The spin provider gets an empty updater list, so no
            // post-spin updaters run for this game. The engine, stop, spin and icon sound
            // providers are all free-fall variants, and the response converter is the collapse
            // one, so these entries are chosen to work together.
            return new[]
            {
                new ReusableComponent(
                    typeof(Game199CollapseAnimationProviderV2), 
                    container => new Game199CollapseAnimationProviderV2(
                        container, 
                        _contentManager.GetByPath("slot/additional.zip"), 
                        true, 
                        true,  
                        false 
                    )
                ),

                new ReusableComponent(
                    typeof(ITotalWinControllerProvider),
                    container =>
                        new Game199CollapseTotalWinControllerWithDynamicWinProvider(container, 0, false)
                ),
                 new ReusableComponent(
                    typeof(IInitialReelsProvider),
                    container =>
                        new ExtendedInitialResponseReelsProvider(container)
                ),

                new ReusableComponent(
                    typeof(reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider),
                    container => new FreeFallReelEngineV2Provider(container, false)
                ),
                new ReusableComponent(
                    typeof(IReelsConfigProvider),
                    container =>
                        new FreeFallReelsConfigProviderWithOffset(
                            container,
                            _slotParams
                        )
                ),

                new ReusableComponent(
                    typeof(IResponseProvider<ISpinResponse>),
                    container => new SpinResponseWithUpdatersProvider<CollapsingSpecGroupDTO,
                        InternalCollapsingSpecGroup>(
                        container,
                        _slotParams,
                        container.GetService<ISlotsApiService>(),
                        new List<IPostSpinUpdaterComponent>()
                    )
                ),
                new ReusableComponent(
                    typeof(IGameConfigProvider),
                    container => new CollapsingGameConfigWithExtensionProvider<Game199Constants>(
                        container,
                        container.GetService<ISlotContentManagerProvider>()
                    )
                ),

                new ReusableComponent(
                    typeof(IResponseProvider<ISlotMachineInfo>),
                    container => new StartGameResponseProvider<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(
                        container,
                        _slotParams,
                        container.GetService<ISlotsApiService>()
                    )
                ),


                new ReusableComponent(
                    typeof(IStopSlotActionProvider),
                    container => new FreeFallStopSlotActionProviderV2(container)
                ),
                new ReusableComponent(
                    typeof(ISpinActionProvider),
                    container => new FreeFallSpinActionProviderV2(container)
                ),
                new ReusableComponent(
                    typeof(IIconsSoundModelProvider),
                    container => new FreeFallIconsSoundModelProvider(container)
                ),

                new ReusableComponent(
                    typeof(SoundConfigurationProvider),
                    container => new SoundConfigurationProvider(
                        false,
                        false,
                        true,
                        false,
                        true,
                        false
                    )
                ),

                new ReusableComponent(
                    typeof(ResponseConverterProvider),
                    container => new CollapseResponseConverterProvider(container)
                ),
                new ReusableComponent(
                    typeof(IFallDelayLogicProvider),
                    container => new Game199BaseFallDelayLogicProvider(container)
                ),

                new ReusableComponent(
                    typeof(Game199SlotController),
                    container => new Game199SlotController(container)
                ),
                
                new ReusableComponent(
                    typeof(IBuyFeatureInfoUpdater),
                    container => new Game191BuyFeatureInfoUpdater(container)
                ),

                new ReusableComponent(
                    typeof(SingleSceneIconStopBehaviourProvider),
                    container =>
                        new Game189SingleSceneIconStopBehaviourWithFSSupportProvider(container, new List<int>(), false)
                ),
                
                new ReusableComponent(
                    typeof(Game199CollectionComponent),
                    container => new Game199CollectionComponent(container)
                ),
            };
        }

        /// <summary>
        /// This game adds no transitions of its own, so the state machine runs with only the
        /// default transitions.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>>
            RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // A new empty list is returned on every call, so callers can add to it without
            // affecting anything else.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
