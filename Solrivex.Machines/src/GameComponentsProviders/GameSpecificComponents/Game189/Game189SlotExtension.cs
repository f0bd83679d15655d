/*
 * Registers this game's components with the slot framework. It lists the types created at game
 * start, and gives a factory for each component keyed by an interface or provider type. Each
 * factory receives the container `c` and resolves further services from it. The lambdas capture
 * the stored slot params and content manager, so those fields are only read when a factory runs,
 * not when the component array is built. No state machine transitions are added.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game189
{
    /// <summary>
    /// The `ISpinResponse` type argument matches the `IResponseProvider&lt;ISpinResponse&gt;` entry
    /// registered in `GetExtensionComponents`.
    /// </summary>
    public class Game189SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Passed to the reels config provider and to both the spin and start-game response
        /// providers.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        private readonly Pulse.Content.IHierarchicContentManager _contentManager;
        private readonly ILobbyFacade _lobbyFacade;

        /// <summary>
        /// The content manager is only read when the animation provider is built, and the slot
        /// params go to the config and response providers.
        /// </summary>
        public Game189SlotExtension(Pulse.Content.IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// These types are created when the game starts. The controller resolves the engine and
        /// total-win providers in its constructor, so those must be registered here as well.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // Each type listed here has a matching key in `GetExtensionComponents`.
            // `IFallDelayLogicProvider` is requested by interface and resolves to
            // `Game189BaseFallDelayLogicProvider` there.
            return new[]
            {
                typeof(Game189SlotController),
                typeof(Game189CollapseAnimationProviderV2),
                typeof(IFallDelayLogicProvider)
            };
        }

        /// <summary>
        /// Builds a new array on every call. Callers that resolve an interface key receive the
        /// concrete type built by its factory, such as the free-fall engine for
        /// `ISlotGameEngineProvider`. Flags and literals are passed positionally, so a change must
        /// follow each constructor's parameter order.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // The spin and start-game response providers use the same pair of types,
            // `CollapsingSpecGroupDTO` and `InternalCollapsingSpecGroup`, and both take the slots
            // API service from the container. The spin provider gets a new, empty list of
            // post-spin updaters. The game config provider is specialised with `Game189Constants`
            // and uses the container's slot content manager provider. The animation provider
            // fetches its content by path each time its factory is invoked.
            return new ReusableComponent[]
            {
                new ReusableComponent(typeof(Game189CollapseAnimationProviderV2), c => new Game189CollapseAnimationProviderV2(c, _contentManager.GetByPath("slot/additional.zip"), true, true, false)),
                new ReusableComponent(typeof(ITotalWinControllerProvider), c => new CollapseTotalWinControllerWithDynamicWinProvider(c, 0, true)),
                new ReusableComponent(typeof(IInitialReelsProvider), c => new ExtendedInitialResponseReelsProvider(c, null)),
                new ReusableComponent(typeof(ISlotGameEngineProvider), c => new FreeFallReelEngineV2Provider(c, false, null, "")),
                new ReusableComponent(typeof(IReelsConfigProvider), c => new FreeFallReelsConfigProviderWithOffset(c, _slotParams)),
                new ReusableComponent(typeof(IResponseProvider<ISpinResponse>), c => new SpinResponseWithUpdatersProvider<Solrivex.Network.Api.Slots.Dto.CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(c, _slotParams, c.GetService<Solrivex.Common.Services.ISlotsApiService>(), new List<IPostSpinUpdaterComponent>())),
                new ReusableComponent(typeof(IGameConfigProvider), c => new CollapsingGameConfigWithExtensionProvider<Game189Constants>(c, c.GetService<ISlotContentManagerProvider>())),
                new ReusableComponent(typeof(IResponseProvider<ISlotMachineInfo>), c => new StartGameResponseProvider<Solrivex.Network.Api.Slots.Dto.CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(c, _slotParams, c.GetService<Solrivex.Common.Services.ISlotsApiService>())),
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new FreeFallStopSlotActionProviderV2(c)),
                new ReusableComponent(typeof(ISpinActionProvider), c => new FreeFallSpinActionProviderV2(c)),
                new ReusableComponent(typeof(IIconsSoundModelProvider), c => new FreeFallIconsSoundModelProvider(c)),
                new ReusableComponent(typeof(SoundConfigurationProvider), c => new SoundConfigurationProvider(false, false, true, false, true, false, 0, true)),
                new ReusableComponent(typeof(ResponseConverterProvider), c => new CollapseResponseConverterProvider(c)),
                new ReusableComponent(typeof(IFallDelayLogicProvider), c => new Game189BaseFallDelayLogicProvider(c)),
                new ReusableComponent(typeof(Game189SlotController), c => new Game189SlotController(c)),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), c => new Game189SingleSceneIconStopBehaviourWithFSSupportProvider(c, new List<int>(), false)),
            };
        }


        /// <summary>
        /// This game adds no state machine transitions of its own, so an empty list keeps the
        /// default flow.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
