/*
 * Configures one collapsing slot game by answering three questions a caller asks: which component
 * types to build eagerly at start, which factory builds each requested type, and which extra state
 * machine transitions to add, of which there are none. The eager list names keys, and the factory
 * table turns a key into a concrete, often game-specific object; for example, a request for
 * IThorFeatureProvider yields a Game178ThorFeatureProvider. Factories receive a service container
 * when they run and fetch other services from it at that moment. The three constructor arguments
 * reach the factories only through fields that the lambdas read when they run.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Features;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174.EpicWinPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.DynamicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Pulse.Actions;
using Pulse.Content;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178.Scripts;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    /// <summary>
    /// Wires up one collapsing slot game: which component types must exist at start, which concrete
    /// class fills each slot, and no extra state machine transitions.
    /// </summary>
    public class Game178SlotExtension : ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read by four factories: the reels config provider, both response providers, and the
        /// total win controller, which takes its WaysCount. Because the lambdas read the field when
        /// they run, they see the value given to the constructor.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Only its TriggerHandler is used, and it is read when the epic win popup factory runs
        /// rather than when the extension is built.
        /// </summary>
        private readonly ILobbyFacade _lobbyFacade;

        /// <summary>
        /// Keeps the three dependencies for the component factories below, which run later with
        /// their own service container.
        /// </summary>
        public Game178SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade,
            ExtendedSlotGameParams slotParams)
        {
            // No argument is checked here, so a null lobbyFacade or slotParams raises nothing at
            // construction. It would fail only in the first factory that reads a member of it,
            // such as _lobbyFacade.TriggerHandler or _slotParams.WaysCount.
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// Types built eagerly when the game starts; each one needs a matching entry in
        /// GetExtensionComponents or an earlier registration to be constructible.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // Several keys here resolve through the table below to a different class.
            // MultiSceneIconWithValuesProvider builds
            // Game178ExtendedMultiSceneIconWithValuesProvider, and IThorFeatureProvider builds
            // Game178ThorFeatureProvider. IFreeSpinsPopupViewUpdater, FreeSpinsLogoProvider and
            // the three free-spin popup providers have no entry in this table.
            return new Type[]
            {
                typeof(ReelCollapseMonitor),
                typeof(Game178SlotController),
                typeof(IFreeSpinsPopupViewUpdater),
                typeof(FreeSpinsLogoProvider),
                typeof(StartFreeSpinsPopupProvider),
                typeof(EndFreeSpinsPopupProvider),
                typeof(FreeSpinsCompletionPopupProvider),
                typeof(ElementsStateController),
                typeof(EpicWinPopupProvider),
                typeof(RandomInitialReelsProvider),
                typeof(MultiSceneIconWithValuesProvider),
                typeof(Game178CollapseAnimationProvider),
                typeof(Game178LightningFeatureProvider),
                typeof(IThorFeatureProvider),
                typeof(Game178FsMultPanelController),
            };
        }

        /// <summary>
        /// Each entry maps a requested type to a factory, so a key can be a base or interface type
        /// while the built object is a game-specific subclass, as with Game162PayItemController or
        /// MultiSceneIconWithValuesProvider.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Each factory runs with the container p, and several call p.GetService inside the
            // lambda for ISlotsApiService or ISlotContentManagerProvider. Those services must
            // therefore be resolvable when the component is built, not when this array is made.
            // The lightning provider and the Thor provider are both handed
            // Game178Icons.IsMultiplier, so one symbol test is shared by both features. The epic
            // win popup receives the content manager returned for the path BigWin.zip, looked up
            // when its factory runs, together with the two scene file names.
            return new[]
            {
                new ReusableComponent(typeof(Game178AnticipationProvider), p => new Game178AnticipationProvider(p, false)),
                new ReusableComponent(typeof(NewIconsReelsReelCollapseMonitor), p => new NewIconsReelsReelCollapseMonitor(p)),
                new ReusableComponent(typeof(ReelCollapseMonitor), p => new ReelCollapseMonitor(p)),
                new ReusableComponent(typeof(IStopSlotActionProvider), p => new Game178LightningStopActionProvider(p)),
                new ReusableComponent(typeof(Game162PayItemController), p => new Game178PayItemController(p)),
                new ReusableComponent(typeof(Game178FsMultPanel), p => new Game178FsMultPanel(p)),
                new ReusableComponent(typeof(Game178FsMultPanelController), p => new Game178FsMultPanelController(p, false)),
                new ReusableComponent(typeof(Game178SymbolPriceHelper), p => new Game178SymbolPriceHelper(p)),
                new ReusableComponent(typeof(IThorFeatureProvider), p => new Game178ThorFeatureProvider(p, Game178Icons.IsMultiplier)),
                new ReusableComponent(typeof(Game178TumbleWin), p => new Game178TumbleWin(p, true, false)),
                new ReusableComponent(typeof(ITotalWinHolderProvider), p => new TotalWinHolderProvider(p)),
                new ReusableComponent(typeof(Game178SlotController), p => new Game178SlotController(p)),
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider), p => new Game178ExtendedMultiSceneIconWithValuesProvider(p)),
                new ReusableComponent(typeof(Game178CollapseAnimationProvider), p => new Game178CollapseAnimationProvider(p, true, true, true)),
                new ReusableComponent(typeof(IInitialReelsProvider), p => new ExtendedInitialResponseReelsProvider(p)),
                new ReusableComponent(typeof(ISlotGameEngineProvider),
                    p => new FreeFallReelEngineV2Provider(p, true, new List<int>{13,14,15}, "default_2")),
                new ReusableComponent(typeof(IFallDelayLogicProvider), p => new Game178FallDelayLogicProvider(p)),
                new ReusableComponent(typeof(IReelsConfigProvider),
                    p => new FreeFallReelsConfigProviderWithOffset(p, _slotParams)),
                new ReusableComponent(typeof(IResponseProvider<ISpinResponse>), p =>
                    new SpinResponseWithUpdatersProvider<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(p, _slotParams,
                        p.GetService<ISlotsApiService>(),
                        new List<IPostSpinUpdaterComponent>())),
                new ReusableComponent(typeof(IGameConfigProvider),
                    p => new CollapsingGameConfigProvider(p, p.GetService<ISlotContentManagerProvider>())),
                new ReusableComponent(typeof(IResponseProvider<ISlotMachineInfo>),
                    p => new StartGameResponseProvider<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(p,
                        _slotParams, p.GetService<ISlotsApiService>())),
                new ReusableComponent(typeof(ISpinActionProvider),
                    p => new FreeFallSpinActionProviderV2(p)),
                new ReusableComponent(typeof(IIconsSoundModelProvider), p => new FreeFallIconsSoundModelProvider(p)),
                new ReusableComponent(typeof(SoundConfigurationProvider), p =>
                    new SoundConfigurationProvider(false, false,
                        true,
                        true,
                        true,
                        false)),
                new ReusableComponent(typeof(ResponseConverterProvider), p => new CollapseResponseConverterProvider(p)),
                new ReusableComponent(typeof(ISoundPlayer), p => new SoundPlayer(p)),
                new ReusableComponent(typeof(Game178MultiplierFeatureProvider), p => new Game178MultiplierFeatureProvider(p)),
                new ReusableComponent(typeof(ITotalWinControllerProvider),
                    p => new Game178TotalWinControllerWithDynamicWinProvider(p, _slotParams.WaysCount)),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    p => new NewIconsCollapsingStopBehaviourProvider(p, null, false)),
                new ReusableComponent(typeof(Game178LightningFeatureProvider),
                    p => new Game178LightningFeatureProvider(p, Game178Icons.IsMultiplier)),
                new ReusableComponent(typeof(EpicWinPopupProvider),p => new ManualEpicWinPopupProvider(p,
                        p.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"),
                        _lobbyFacade.TriggerHandler,
                        "scene_mobile.scene",
                        "sound.scene"
                        )),
                new ReusableComponent(typeof(ElementsStateController),
                    c => new ElementsStateController(c,
                        new List<ElementControllingEntry>
                        {
                                new ElementControllingEntry(new List<string>{"endFreeSpinsPopup"}, new List<string> { "table", "reel_bg" },
                                    new List<string> {"regular", "default"}, null,
                                    () =>
                                    {
                                        // The three entries all read the current response lazily
                                        // at the moment the popup fires, not when the list is
                                        // built, so they see the spin that triggered the popup.
                                        var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                        // The table and reel background return to the regular look
                                        // when the game has left free spins or the last free spin
                                        // has just ended; a "finished" event still counts as a
                                        // free-spin response, hence the second check.
                                        return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished";
                                    }, true, delayBeforeState: 1020),
                                    new ElementControllingEntry(new List<string>{"beginFreeSpinsPopup"}, new List<string> { "table", "reel_bg" },
                                    new List<string> {"fs"},
                                    null,
                                    () =>
                                    {
                                        // Switches the table and reel background to the free-spin
                                        // look only if the response really is in free spins.
                                        var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                        // Unlike the end-popup check, this one does not look at
                                        // FreeSpinsInfo.Event. A free-spin response whose event is
                                        // "finished" therefore passes both checks: IsFreeSpins
                                        // true with event "finished" gives true here and true in
                                        // the end-popup entry.
                                        return response.IsFreeSpins;
                                    }, delayBeforeState: 685),
                                new ElementControllingEntry(new List<string>{"freeSpinRecovery"}, new List<string> { "table", "reel_bg" },
                                    null,
                                    new List<string> {"fs"},
                                    () =>
                                    {
                                        // On recovery into free spins the "fs" look is set
                                        // directly in the fourth argument, and the check again
                                        // requires a free-spin response.
                                        var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                        return response.IsFreeSpins;
                                    }, false),
                        }))
            };
        }

        /// <summary>
        /// This game adds no transitions; an empty list keeps the base state machine unchanged.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // A fresh empty list is built on each call, so a caller that adds to the result
            // changes only its own copy. The stateMachine argument is not read.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
