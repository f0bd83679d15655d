/*
 * Builds a slot game module on top of AbstractSlotGameModule and fills its service container in a
 * set order: the base registrations, then default reel, config, line, win-strategy, win-conversion
 * and line-node providers, then any components the caller passes in. Module start loads the slot
 * resources and runs the base initialisation. It then resolves each required provider type so
 * those services exist before play. The same required-provider list drives disposal.
 * RegisterComponent and GetComponent give outside code direct access to the shared container.
 */
using System;
using System.Collections.Generic;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.GameComponents;
using reelengine.pcl.DefaultGame.GameComponents;
using reelengine.pcl.src.DefaultGame;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineConverters;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinPositionsConverters;

namespace Solrivex.Machines.Slots
{
    public class BaseSlotGameModule : AbstractSlotGameModule, ISlotGameModule
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SlotModule");
        /// <summary>
        /// Service types that InitModule resolves early and Dispose later disposes. The list is
        /// iterated without a null check, so callers must pass a list, even an empty one.
        /// </summary>
        protected readonly List<Type> _requiredProviders;
        /// <summary>
        /// Extra registrations applied after the defaults. A null params argument becomes an empty
        /// array, so the registration loop never sees null.
        /// </summary>
        private readonly ReusableComponent[] _reusableComponents;

        /// <summary>
        /// The module is itself a scene Node, so the property returns this instance.
        /// </summary>
        public Node ModuleNode
        {
            get { return this; }
        }

        public BaseSlotGameModule(Game game, IHierarchicContentManager contentManager, IGameParams moduleParams, ModuleSpinConditions spinConditions, List<Type> requiredProviders, params ReusableComponent[] reusableComponents) : base(game, contentManager, moduleParams, spinConditions)
        {
            _requiredProviders = requiredProviders;
            _reusableComponents = reusableComponents ?? new ReusableComponent[0];
        }


        protected override void InitComponentContainer()
        {
            // Base registrations come first; the module's defaults and then the caller's
            // components are added on top, in that order.
            base.InitComponentContainer();

            RegisterAsReusable<IReelsStateProvider>(c => new ModuleReelsStateProvider(c));
            RegisterAsReusable<IGameConfigProvider>(c => new GameModuleConfigProvider(c, c.GetService<ISlotContentManagerProvider>(), ModuleParams.GameId));
            RegisterAsReusable<ILinesModelProvider>(c => new SlotGameModuleLinesModelProvider(c, c.GetService<ISlotContentManagerProvider>()));
            RegisterAsReusable<IComplexWinLineActionProvider>(c => new NWaysLineActionProvider(c, true));

            //these are the strategies for calculating wins
            RegisterAsReusable<IWinLineStrategyProvider>(c => new CycledWinLineStrategyProvider(c));

            //for converting wins to client api structure
            RegisterAsReusable<IWinLinesConverter>(c => new BaseWinLinesConverter());
            RegisterAsReusable<IWinPositionsConverter>(c => new BaseWinPositionsConverter());


            RegisterAsReusable<ILinesNodeProvider>(c => new LinesNodeProvider(c));

            // Caller-supplied components are registered last, each under its own type with its own
            // factory.
            foreach (var reusableComponent in _reusableComponents)
            {
                Container.AddService(reusableComponent.ComponentType, reusableComponent.Factory);
            }
        }

        protected override void InitModule()
        {
            // Slot resources are loaded before the base initialisation runs.
            var resourcesProvider = Container.GetService<IGameResourcesProvider>();
            resourcesProvider.LoadSlot();
            base.InitModule();
            // Each required type is resolved only for its side effect, so the container builds
            // that provider now instead of on first use; the returned instance is discarded.
            foreach (var requiredProvider in _requiredProviders)
            {
                Container.GetService(requiredProvider);
            }
        }

        //ISlotGameModule

        IGameParams ISlotGameModule.ModuleParams
        {
            get { return ModuleParams; }
        }

        /// <summary>
        /// This member and the other explicit ISlotGameModule members expose the base module's
        /// state through the interface.
        /// </summary>
        ISlotGameEngine ISlotGameModule.ModuleEngine
        {
            get { return ModuleEngine; }
        }

        ISlotGameConfig ISlotGameModule.ModuleConfig
        {
            get { return ModuleConfig; }
        }

        ModuleSpinConditions ISlotGameModule.ModuleSpinConditions
        {
            get { return ModuleSpinConditions; }
        }

        //!ISlotGameModule


        public void RegisterComponent<T>(Func<ServiceContainer, T> component) where T : class
        {
            // Adds a factory under typeof(T). The factory receives the container, so it can
            // resolve its own dependencies.
            Container.AddService(typeof(T), component);
        }

        public T GetComponent<T>() where T : class
        {
            return Container.GetService<T>();
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);


            // After base disposal, each required provider is looked up again and disposed if it
            // implements IDisposable. The as-cast skips types that do not implement it.
            foreach (var requiredProvider in _requiredProviders)
            {
                var disposableProvider = Container.GetService(requiredProvider) as IDisposable;
                disposableProvider?.Dispose();
            }
            // Both collections are emptied, so the module no longer holds the component factories
            // or the type list.
            Array.Clear(_reusableComponents, 0, _reusableComponents.Length);
            _requiredProviders.Clear();
        }
    }

}
