/*
 * Base scene node for a slot game that owns a service container and the game engine it resolves
 * from it. On initialization it first fills the container with the default providers and then
 * resolves the engine, so the providers exist before the engine is built. Each frame it updates
 * the node and then steps the engine. On dispose it disposes several resolved providers, and the
 * engine provider too when that provider is IDisposable.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.DefaultGame
{
    public abstract class AbstractSlotGame<TSlotParams> : Node where TSlotParams : IGameParams
    {
        #region Fields & Properties

        protected readonly IHierarchicContentManager _contentManager;

        /// <summary>
        /// Container shared by every provider; subclasses add or replace registrations by
        /// overriding InitComponentContainer.
        /// </summary>
        protected readonly ServiceContainer Container = new ServiceContainer();

        /// <summary>
        /// Stays null until InitSlot runs; Update checks for this.
        /// </summary>
        protected ISlotGameEngine _engine = null;

        public Game Game
        {
            // Reads Game through a GameComponent cast of this node.
            get { return ((GameComponent)this).Game; }
        }

        public TSlotParams SlotParams
        {
            get;
            private set;
        }

        public IGameParams GameParams
        {
            get { return SlotParams; }
        }

        public IHierarchicContentManager SlotContentManager
        {
            get { return _contentManager; }
        }

        #endregion

        #region Initialization

        protected AbstractSlotGame(Game game, IHierarchicContentManager contentManager, TSlotParams slotParams)
            : base(game, contentManager)
        {
            _contentManager = contentManager;
            this.SlotParams = slotParams;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Registration must come before InitSlot, which resolves services from the container.
            this.InitComponentContainer();
            this.InitSlot();
        }

        protected virtual void InitComponentContainer()
        {
            // Registers this game itself, so providers built from the container can reach the
            // ISlotGame.
            this.Container.AddService<ISlotGame>(c => this);

            this.RegisterAsReusable<IGameResourcesProvider>(c => new GameResourcesProvider(c));

            this.RegisterAsReusable<IGameStateMachineProvider>(c => new GameStateMachineProvider(c));
                    
            this.RegisterAsReusable<IIconModelProvider>(c => new IconModelProvider(c, false));

            this.RegisterAsReusable<ISlotContentManagerProvider>(c=> new SlotContentManagerProvider(c));

            this.RegisterAsReusable<IIconsNodeProvider>(c => new IconsNodeProvider(c));

            this.RegisterAsReusable<IIconsSoundModelProvider>(c => new IconsSoundModelProvider(c));

            this.RegisterAsReusable<IReelSoundModelProvider>(c => new ReelSoundModelProvider(c));

            this.RegisterAsReusable<ISpinParams>(c => new SpinParams());
        }

        /// <summary>
        /// Registers the factory under T; the factory receives the container so a provider can
        /// resolve its own dependencies.
        /// </summary>
        protected void RegisterAsReusable<T>(Func<ServiceContainer, object> factory)
        {
            this.Container.AddService<T>(factory);
        }

        /// <summary>
        /// ISlotGameEngineProvider and IIconActionsProvider must be resolvable by now, or these
        /// calls fail.
        /// </summary>
        protected virtual void InitSlot()
        {
            _engine = this.Container.GetService<ISlotGameEngineProvider>().GameEngine;
            // The returned instance is not kept; the call matters only for what resolving it does.
            this.Container.GetService<IIconActionsProvider>();
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Skips the engine step for frames that run before InitSlot has set the engine.
            if (_engine != null)
                _engine.Update(time);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                this.Container.GetService<IGameStateMachineProvider>().Dispose();
                this.Container.GetService<IGameResourcesProvider>().Dispose();
                this.Container.GetService<IIconModelProvider>().Dispose();
                // Disposed only when the provider implements IDisposable; otherwise the cast gives
                // null and it is left alone.
                IDisposable engineProvider = Container.GetService<ISlotGameEngineProvider>() as IDisposable;
                if (engineProvider != null) engineProvider.Dispose();
            }
        }

        #endregion
    }
}
