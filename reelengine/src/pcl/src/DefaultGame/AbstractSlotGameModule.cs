/*
 * Hosts a slot game module as a scene node. It keeps the module's params and spin conditions and
 * fills a service container with factories. It then takes its engine from an engine provider in
 * that container. Initialization registers the services before resolving the engine, each frame
 * updates the base node and then the engine, and disposal releases the icon models, resources and
 * engine provider that the container returns.
 */
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using reelengine.pcl.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponents;
using System;

namespace reelengine.pcl.src.DefaultGame
{
      public class AbstractSlotGameModule : Node
      {
            public IGameParams ModuleParams { get; private set; }
            public ISlotGameEngine ModuleEngine { get; protected set; }
            public ISlotGameConfig ModuleConfig { get; protected set; }
            public ModuleSpinConditions ModuleSpinConditions { get; private set; }
            /// <summary>
            /// Every factory receives this container, so one registration can resolve others when
            /// it is built.
            /// </summary>
            public readonly ServiceContainer Container = new ServiceContainer();

            public AbstractSlotGameModule(Game game, IHierarchicContentManager contentManager, IGameParams moduleParams, ModuleSpinConditions spinConditions) : base(game, contentManager)
            {
                  ModuleParams = moduleParams;
                  ModuleSpinConditions = spinConditions;
            }

            /// <summary>
            /// Services are registered before InitModule, which resolves the engine provider from
            /// the container.
            /// </summary>
            protected override void OnInitialize()
            {
                  base.OnInitialize();
                  InitComponentContainer();
                  InitModule();
            }

            /// <summary>
            /// Factories receive the container; overrides may add or replace registrations, and an
            /// ISlotGameEngineProvider must be available by the time InitModule runs.
            /// </summary>
            protected virtual void InitComponentContainer()
            {
                  // The module registers itself, so components built from the container can reach
                  // it as ISlotGameModule.
                  RegisterAsReusable<ISlotGameModule>(c => this);
                  // The lambda reads the ModuleParams property when the factory runs, not when it
                  // is registered.
                  RegisterAsReusable<IGameParams>(c => ModuleParams);
                  // 60 matches the frame rate used for the reel configuration.
                  RegisterAsReusable<IIconModelProvider>(c => new IconModelProvider(c, false, 60));
                  RegisterAsReusable<IIconsNodeProvider>(c => new IconsNodeProvider(c));
                  RegisterAsReusable<IIconsSoundModelProvider>(c => new IconsSoundModelProvider(c, 60));
                  RegisterAsReusable<IModuleActionChecker>(c => new ModuleActionChecker(c));
            }

            protected virtual void InitModule()
            {
                  // The engine is read once here, so a later change to the provider's GameEngine
                  // is not seen by Update.
                  ModuleEngine = Container.GetService<ISlotGameEngineProvider>().GameEngine;
            }

            protected void RegisterAsReusable<T>(Func<ServiceContainer, object> factory)
            {
                  // The service is keyed by T while the factory returns object, so callers must
                  // return an instance of T.
                  Container.AddService<T>(factory);
            }

            public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
            {
                  base.Update(time, transformModel, customModels);
                  // Requires InitModule to have set ModuleEngine; otherwise this throws.
                  ModuleEngine.Update(time);
            }

            protected override void Dispose(bool disposing)
            {
                  // The base node is torn down first, and the container's services are released
                  // after it.
                  base.Dispose(disposing);

                  // Container services are released only on explicit disposal, not when disposing
                  // is false.
                  if (disposing)
                  {
                        var models = Container.GetService<IIconModelProvider>();
                        models?.Dispose();

                        var resources = Container.GetService<IGameResourcesProvider>();
                        resources?.Dispose();

                        // The engine provider is disposed only when it implements IDisposable.
                        var engine = Container.GetService<ISlotGameEngineProvider>() as IDisposable;
                        engine?.Dispose();
                  }
            }
      }
}
