/*
 * Sets up slot games by registering component factories into a service container through
 * RegisterAsReusable, then driving init, update and dispose. BaseAnimationSlotGame registers its
 * animation-engine providers before the base class registers its own. Once slot init finishes, it
 * completes the slot-loaded completion source with itself. BaseModularSlotGame lets the base
 * register first, then adds its modular providers and gives each module factories that resolve
 * shared services from the main Container. It also forwards initialization, per-frame updates and
 * disposal to every module in list order. EmptyModularSlotMachineInfo supplies placeholder machine
 * data for the session that is built before any server response.
 */
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Pulse;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders;
using Pulse.Content;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;

namespace Solrivex.Machines.Slots
{

    public class BaseAnimationSlotGame : BaseSlotGame
    {
        public BaseAnimationSlotGame(ILobbyFacade lobbyFacade,
                                     IAnalyticsService analyticsService,
                                     IPreloaderUpdater preloaderUpdater,
                                     Game game,
                                     IHierarchicContentManager contentManager,
                                     AnimationBasedGameParams gameParams,
                                     List<System.Type> requiredProviders,
                                     params ReusableComponent[] reusableComponents)
            : base(lobbyFacade, analyticsService, preloaderUpdater, game, contentManager, gameParams, requiredProviders, reusableComponents)
		{
		}

        protected override void InitComponentContainer()
        {
            // The engine provider receives fixed scene names, and the entries containing {0} are
            // format patterns that take one argument. The same "show" and "hide" names appear as
            // triggers in the sound controller below.
            RegisterAsReusable<ISlotGameEngineProvider>(c => new AnimationBasedGameEngineProvider(c, "showIcons", null, null, "show", "hide", "events", "post{0}", "idle", "item_{0}", "icon_{0}"));
            // Both config interfaces are registered with separate factories, and each factory
            // constructs its own AnimationBasedGameConfigProvider.
            RegisterAsReusable<ISlotGameConfigProvider>(c => new AnimationBasedGameConfigProvider(c));
            RegisterAsReusable<IAnimationBasedGameConfigProvider>(c => new AnimationBasedGameConfigProvider(c));
            RegisterAsReusable<ISpinActionProvider>(c => new AnimationGameOutgoingActionProvider(c));
            RegisterAsReusable<IStopSlotActionProvider>(c => new AnimationGameStopActionProvider(c));
            RegisterAsReusable<ISlotPrimaryActionsProvider>(c => new AnimationBasedSlotPrimaryActionsProvider(c));
            // ISlotContentManagerProvider is resolved when this factory runs, not at registration,
            // so it must be in the container by then. Both its slot content manager and its
            // additional content manager go to the icon provider.
            RegisterAsReusable<IIconResourceProvider>(c => new MultiSceneIconResourceProvider(c, c.GetService<ISlotContentManagerProvider>().GetSlotContentManager(), 
                                                                                              c.GetService<ISlotContentManagerProvider>().GetAdditionalContentManager(), 3));
            RegisterAsReusable<ICheatNodeProvider>(c => new AnimationGameCheatNodeProvider(c));
            RegisterAsReusable<IFadeReelsProvider>(c => new FadeIconsProvider(c));
            RegisterAsReusable<IWinLineActionProvider>(c => new AnimationGameWinLineActionProvider(c));
            // Background sound follows scene triggers: "show" plays it, "hide" stops it and
            // "pause" pauses it.
            RegisterAsReusable<BaseSlotSoundController>(c => new AnimationEngineSlotSoundController(c, new List<SlotSoundConfigEntry> {
                    new SlotSoundConfigEntry() { SoundType = SlotSoundType.Background, SoundState = SoundState.Playing, Trigger = "show" },
                    new SlotSoundConfigEntry() { SoundType = SlotSoundType.Background, SoundState = SoundState.Stopped, Trigger = "hide" },
                    new SlotSoundConfigEntry() { SoundType = SlotSoundType.Background, SoundState = SoundState.Paused, Trigger = "pause" },
            }));
            // Base registrations come after the animation ones here, which is the reverse of the
            // modular game's order.
            base.InitComponentContainer();
        }

        protected override void InitSlotFinished()
        {
            base.InitSlotFinished();
            
            var cheat = Container.GetService<ICheatNodeProvider>();
            // This runs after base.InitSlotFinished, so the game is handed out as loaded only
            // after base initialization has finished.
            _slotLoadedCompletionSource.SetResult(this);
        }
    }


    public class BaseModularSlotGame : BaseReelsSlotGame, IModularSlotGame
    {
        private readonly List<reelengine.pcl.src.GameComponents.ISlotGameModule> _modules;
        /// <summary>
        /// Returns the very list the constructor received, so changes to it are seen both by the
        /// game and by anything that resolves the list from the container.
        /// </summary>
        public List<reelengine.pcl.src.GameComponents.ISlotGameModule> Modules => _modules;

        public BaseModularSlotGame(ILobbyFacade lobbyFacade,
                                     IAnalyticsService analyticsService,
                                     IPreloaderUpdater preloaderUpdater,
                                     Game game,
                                     IHierarchicContentManager contentManager,
                                     reelengine.pcl.src.GameComponents.IGameParams gameParams,
                                     List<reelengine.pcl.src.GameComponents.ISlotGameModule> modules,
                                     List<System.Type> requiredProviders,
                                     params ReusableComponent[] reusableComponents)
            : base(lobbyFacade, analyticsService, preloaderUpdater, game, contentManager, (ReelEngine.DefaultGame.GameComponents.ReelsSlotGameParams)gameParams, requiredProviders, reusableComponents)
        {
            _modules = modules;
        }

        protected override void InitComponentContainer()
        {
            // Base registrations run first, so the modular spin and cheat providers below
            // are registered after them.
            base.InitComponentContainer();
            RegisterAsReusable<ISlotPrimaryAnimationProvider>(c => new ModularSlotPrimaryAnimationProvider(c));
            // The spin response provider is closed over the BaseSpecGroupDTO and
            // InternalBaseSpecGroup types. It takes this game's params and the slots API service
            // resolved from the container.
            RegisterAsReusable<ReelEngine.NetAPI.IResponseProvider<ReelEngine.NetAPI.ISpinResponse>>(c => new ModularSpinResponseProvider<Network.Api.Slots.Dto.BaseSpecGroupDTO, ReelEngine.NetAPI.InternalBaseSpecGroup>(c, GameParams, c.GetService<Solrivex.Common.Services.ISlotsApiService>()));
            RegisterAsReusable<ICheatNodeProvider>(c => new ModularSlotGameCheatNodeProvider(c));

            // The module list is registered as a component, so providers resolve the same list
            // instance that Modules returns.
            RegisterAsReusable<List<reelengine.pcl.src.GameComponents.ISlotGameModule>>(c => Modules);

            // Each module gets its own registrations that point back to the main game: ISlotGame
            // resolves to this game. The other lambdas call Container.GetService only when the
            // module resolves them, so a module gets whatever the main container holds at that
            // moment.
            _modules.ForEach(m =>
            {
                m.RegisterComponent<ISlotGame>(c => this);
                m.RegisterComponent<SlotSession>(c => Container.GetService<SlotSession>());
                m.RegisterComponent<IGameStateMachineProvider>(c => Container.GetService<IGameStateMachineProvider>());
                m.RegisterComponent<ISlotContentManagerProvider>(c => Container.GetService<ISlotContentManagerProvider>());
                m.RegisterComponent<IGameResourcesProvider>(c => Container.GetService<IGameResourcesProvider>());
                m.RegisterComponent<IReelSoundModelProvider>(c => Container.GetService<IReelSoundModelProvider>());
                m.RegisterComponent<IFadeReelsProvider>(c => Container.GetService<IFadeReelsProvider>());
                m.RegisterComponent<IDisplayConfigurationGame>(c => Container.GetService<IDisplayConfigurationGame>());
                m.RegisterComponent<IDeviceInfoProvider>(c => Container.GetService<IDeviceInfoProvider>());
            });

            // Every reusable component passed to the constructor is added to the container under
            // its ComponentType, after the module wiring above.
            foreach (var rc in _reusableComponents)
            {
                Container.AddService(rc.ComponentType, rc.Factory);
            }
            
        }

        protected override void CreateEmptySlotSession()
        {
            // Before any server data exists, the session is built on placeholder info that holds
            // one empty entry per module GameId.
            RegisterAsReusable<Solrivex.Machines.Slots.Common.SlotSession>(c => new ModularSlotSession(new EmptyModularSlotMachineInfo(_modules.Select(m => m.ModuleParams.GameId).ToList()), c, GameParams.GameId));
        }

        protected override void CreateSlotSession(ReelEngine.NetAPI.ISlotMachineInfo response)
        {
            // The response is passed on through an as-cast, so a response that is not an
            // IModularSlotMachineInfo reaches the session as null.
            RegisterAsReusable<Solrivex.Machines.Slots.Common.SlotSession>(c => new ModularSlotSession(response as ReelEngine.NetAPI.IModularSlotMachineInfo, c, GameParams.GameId));                        
        }

        protected override void InitAdditionalComponents()
        {
            base.InitAdditionalComponents();
            // Module initialization is marshalled onto the game's context; each module must be a
            // Scene.Node, or the as-cast gives null and the call throws.
            ContextMarshaller.Marshal(Game, () => Modules.ForEach(m => (m as Pulse.Scene.Node).Initialize()));
        }

        public override void Update(GameTime time, Pulse.Scene.TransformModel transformModel, Pulse.Scene.ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Each frame the base game updates first, then every module in list order with the
            // same time and models.
            _modules.ForEach(m => m.Update(time,transformModel,customModels));
        }
        
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Modules are disposed after the base game, whatever the value of the disposing flag.
            _modules.ForEach(m => m.Dispose());
        }
    }

    public class EmptyModularSlotMachineInfo : ReelEngine.NetAPI.ModularSlotMachineInfo
    {
        public EmptyModularSlotMachineInfo(List<string> moduleIds)
        {
            Symbols = new List<ReelEngine.NetAPI.Symbol>();
            // Bets holds a single default InternalBet, while symbols and lines start empty.
            Bets = new List<ReelEngine.NetAPI.InternalBet>() { new ReelEngine.NetAPI.InternalBet() };
            Lines = new List<int>();
            // Keys are the given module ids, each mapped to empty symbols and lines. For ids "a"
            // and "b" two entries result, and a repeated id makes ToDictionary throw
            // ArgumentException.
            ModulesInfo = moduleIds.ToDictionary(mId => mId, mId => new ReelEngine.NetAPI.SlotMachineModuleInfo()
            {
                Symbols = new List<ReelEngine.NetAPI.Symbol>(),
                Lines = new List<int>()
            });
        }
    }
}
