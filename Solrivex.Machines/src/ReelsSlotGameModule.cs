/*
 * Sets up a reel slot module by registering reusable factories for its providers, keyed by service
 * type, before handing over to the base module's container setup. The constructor keeps the lobby
 * facade, which later supplies client properties, and adds the blurred-icons provider to the
 * required provider list. The initial reels provider is built with icon caps. The icon resource
 * provider receives content managers chosen by the module's game id.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.DefaultGame.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelsSlotModulePrimaryActionsProvider = reelengine.pcl.src.DefaultGame.GameComponentsProviders.ReelsSlotModulePrimaryActionsProvider;

namespace Solrivex.Machines.Slots
{
    public class ReelsSlotGameModule : BaseSlotGameModule
    {
        private ILobbyFacade _lobbyFacade;

        public ReelsSlotGameModule(ILobbyFacade lobbyFacade, Game game, IHierarchicContentManager contentManager,
            ReelsSlotGameParams moduleParams, ModuleSpinConditions spinConditions,
            List<Type> requiredProviders,
            params ReusableComponent[] reusableComponents)
            : base(game, contentManager, moduleParams, spinConditions, requiredProviders, reusableComponents)
        {
            _lobbyFacade = lobbyFacade;
            _requiredProviders.Add(typeof(Solrivex.Machines.Slots.GameComponentsProviders.DisableBluredIconsProvider));
        }

        protected override void InitComponentContainer()
        {
            RegisterAsReusable<IIconsEnumeratorProvider>(c => new IconsEnumeratorProvider(c));
            RegisterAsReusable<IIconDrawOrderCalculator>(c => new IconDrawOrderCalculator());
            RegisterAsReusable<ISlotGameConfigProvider>(c => new ReelsConfigProvider(c));
            RegisterAsReusable<IReelsConfigProvider>(c => new ModuleReelsConfigProvider(c));
            RegisterAsReusable<GameComponentsProviders.DisableBluredIconsProvider>(c => new Solrivex.Machines.Slots.GameComponentsProviders.DisableBluredIconsProvider(c));
            // This instance is not constructed here. The factory resolves it from the lobby facade
            // each time it runs and ignores the container argument.
            RegisterAsReusable<Solrivex.Common.Services.IClientProperties>(container => _lobbyFacade.Resolve<Solrivex.Common.Services.IClientProperties>());
            RegisterAsReusable<GameComponentsProviders.GameTimeAccelerationProvider>(container => new GameComponentsProviders.GameTimeAccelerationProvider(container));
            RegisterAsReusable<ISlotGameEngineProvider>(c => new ReelEngineProvider(c, true));
            RegisterAsReusable<ISlotPrimaryActionsProvider>(c => new ReelsSlotModulePrimaryActionsProvider(c));
            // Both the main and the additional content managers are looked up through the
            // container's content manager provider for ModuleParams.GameId.
            RegisterAsReusable<IIconResourceProvider>(c => new SingleSceneIconResourceProvider(c,
                c.GetService<ISlotContentManagerProvider>().GetModuleContentManager(ModuleParams.GameId),
                c.GetService<ISlotContentManagerProvider>().GetModuleAdditionalContentManager(ModuleParams.GameId)));
            RegisterAsReusable<GameComponentsProviders.WinLines.IWinLineActionProvider>(c => new GameComponentsProviders.WinLines.WinLineActionProvider(c));
            // Sets caps of 2 for icons 0 and 1 and 0 for icon 2 across the whole layout.
            // InitialReelsProvider swaps an icon once its count passes the cap, so icon 2 is
            // replaced at its first appearance whenever another choice exists.
            RegisterAsReusable<IInitialReelsProvider>(c => new InitialReelsProvider(c, new Dictionary<int, int>() { { 0, 2 }, { 1, 2 }, { 2, 0 } }));
            RegisterAsReusable<IStopSlotActionProvider>(c => new StopSlotModuleActionProvider(c, ModuleParams.GameId));
            RegisterAsReusable<ISpinActionProvider>(c => new SpinActionProvider(c));
            base.InitComponentContainer();
        }
    }
}
