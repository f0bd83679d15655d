using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.SlotGameExtensions
{
    /// <summary>
    /// A reels machine built from slot extensions: the types each extension requires and the
    /// components it gives go to BaseReelsSlotGame in the order of the extensions, so a later
    /// extension's component replaces an earlier one of the same type, and ExtendedGameStateMachine
    /// reads the extensions back to add their transitions.
    /// </summary>
    public class ExtendedSpinsSlotGame : BaseReelsSlotGame, IExtendedSpinsSlotGame
    {
        private readonly List<ISlotExtension> _slotExtensions;

        public ExtendedSpinsSlotGame(ILobbyFacade lobbyFacade, IAnalyticsService analyticsService, IPreloaderUpdater preloaderUpdater, Game game, IHierarchicContentManager contentManager, ExtendedSlotGameParams gameParams, params ISlotExtension[] slotExtensions)
            : base(lobbyFacade, analyticsService, preloaderUpdater, game, contentManager, gameParams,
                slotExtensions.SelectMany(extension => extension.GetInitialRequiredTypes()).ToList(),
                slotExtensions.SelectMany(extension => extension.GetExtensionComponents()).ToArray())
        {
            _slotExtensions = slotExtensions.ToList();
        }

        /// <summary>
        /// The extensions' components are registered after these, so a game's own engine, icon
        /// provider, state machine or response provider takes their place.
        /// </summary>
        protected override void InitComponentContainer()
        {
            base.InitComponentContainer();
            // The games' components cast the engine to MultiSceneReelsEngine(V2), whose icons come
            // from a multi-scene provider over the slot's content.
            RegisterAsReusable<ISlotGameEngineProvider>(c => new MultiSceneReelsEngineProviderV2(c, true));
            RegisterAsReusable<IIconResourceProvider>(c => new MultiSceneIconResourceProvider(c,
                c.GetService<ISlotContentManagerProvider>().GetSlotContentManager(), c.GetService<ISlotContentManagerProvider>().GetAdditionalContentManager()));
            // The spin flow that the extensions' transitions join.
            RegisterAsReusable<IGameStateMachineProvider>(c => new ExtendedGameStateMachineProvider(c, ((ExtendedSlotGameParams)GameParams).ShortWinLinesSpecificSpecGroup));
            // The games' slot APIs and feature-win holders receive each spin response as its
            // updaters.
            RegisterAsReusable<IResponseProvider<ISpinResponse>>(c => new SpinResponseWithUpdatersProvider<BaseSpecGroupDTO, InternalBaseSpecGroup>(c, GameParams, c.GetService<ISlotsApiService>(), new List<IPostSpinUpdaterComponent>()));
        }

        public ISlotExtension[] GetSlotExtensions()
        {
            return _slotExtensions.ToArray();
        }

        /// <summary>
        /// Only the extension's transitions are taken from here, by a state machine built after
        /// the call; its components were registered from the constructor's list.
        /// </summary>
        public void AddSlotExtension(ISlotExtension slotExtension)
        {
            _slotExtensions.Add(slotExtension);
        }

        public T GetRegisteredExtension<T>() where T : ISlotExtension
        {
            return _slotExtensions.OfType<T>().FirstOrDefault();
        }
    }
}
