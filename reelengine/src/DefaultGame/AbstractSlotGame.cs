/*
 * Base scene node for a slot game. It gives each game its own service container, fills that
 * container with the default component providers and drives the slot engine every frame. On
 * initialization the providers are registered first and the engine is resolved afterwards. Derived
 * classes override InitComponentContainer to add or replace services, and InitSlot to finish
 * setup. Every provider factory receives the same container. Dispose releases the main providers
 * after the base node has been disposed.
 */
using reelengine.pcl.DefaultGame;
using reelengine.pcl.src;
using reelengine.pcl.src.DefaultGame.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using IGameParams = reelengine.pcl.src.GameComponents.IGameParams;
using IGameResourcesProvider = ReelEngine.GameComponentsProviders.IGameResourcesProvider;
using IGameStateMachineProvider = ReelEngine.GameComponentsProviders.IGameStateMachineProvider;
using IIconModelProvider = ReelEngine.GameComponentsProviders.IIconModelProvider;
using IIconsNodeProvider = ReelEngine.GameComponentsProviders.IIconsNodeProvider;
using IIconsSoundModelProvider = ReelEngine.GameComponentsProviders.IIconsSoundModelProvider;
using IReelSoundModelProvider = ReelEngine.GameComponentsProviders.IReelSoundModelProvider;

namespace ReelEngine.DefaultGame
{
	public abstract class AbstractSlotGame : Node
	{
		protected readonly IHierarchicContentManager _contentManager;
		protected readonly ServiceContainer Container;
		protected reelengine.pcl.src.GameComponents.ISlotGameEngine _engine;

		public new Game Game { get { return base.Game; } }

		public IGameParams GameParams { get; private set; }

		public IHierarchicContentManager SlotContentManager { get { return _contentManager; } }

		protected AbstractSlotGame(Game game, IServiceContainerProvider serviceContainerProvider,
			IHierarchicContentManager contentManager, IGameParams gameParams)
			: base(game, contentManager)
		{
			_contentManager = contentManager;
			// Each instance gets a fresh container from the provider, so services registered here
			// stay local to this game.
			Container = serviceContainerProvider.RegisterNewServiceContainer();
			GameParams = gameParams;
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// Order matters: InitSlot resolves services, so they must be registered before it
			// runs.
			InitSlotComponents();
			InitSlot();
		}

		protected virtual void InitSlotComponents()
		{
			InitComponentContainer();
		}

		protected virtual void InitComponentContainer()
		{
			// The game and its parameters are registered first, and the provider factories below
			// receive the container from which they can be resolved.
			Container.AddService<reelengine.pcl.ISlotGame>(c => this);
			Container.AddService<IGameParams>(c => GameParams);
			RegisterAsReusable<IGameResourcesProvider>(c => new GameResourcesProvider(c));
			RegisterAsReusable<IGameStateMachineProvider>(c => new GameStateMachineProvider(c));
			RegisterAsReusable<IIconModelProvider>(c => new IconModelProvider(c));
			RegisterAsReusable<ISlotContentManagerProvider>(c => new SlotContentManagerProvider(c));
			RegisterAsReusable<IIconsNodeProvider>(c => new IconsNodeProvider(c));
			RegisterAsReusable<IIconsSoundModelProvider>(c => new IconsSoundModelProvider(c));
			RegisterAsReusable<IReelSoundModelProvider>(c => new ReelSoundModelProvider(c));
			RegisterAsReusable<ISlotPrimaryAnimationProvider>(c => new SlotPrimaryAnimationProvider(c));
			RegisterAsReusable<reelengine.pcl.src.GameComponents.ISpinParams>(c => new SpinParams());
		}

		protected void RegisterAsReusable<T>(System.Func<ServiceContainer, object> factory)
		{
			Container.AddService<T>(factory);
		}

		protected virtual void InitSlot()
		{
			// Needs an ISlotGameEngineProvider in the container. The default registrations above
			// do not add one, so a derived class must register it before this runs.
			_engine = Container.GetService<ISlotGameEngineProvider>().GameEngine;
		}

		public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
		{
			base.Update(time, transformModel, customModels);
			// _engine is only set in InitSlot, so this guards updates that arrive before
			// initialization or when the provider yields no engine.
			if (_engine != null)
			{
				_engine.Update(time);
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				Container.GetService<IGameStateMachineProvider>().Dispose();
				Container.GetService<IGameResourcesProvider>().Dispose();
				Container.GetService<ReelEngine.GameComponentsProviders.IIconModelProvider>().Dispose();
				// The engine provider is disposed only when it implements IDisposable.
				if (Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>() is System.IDisposable game)
				{
					game.Dispose();
				}
			}
		}
	}
}
