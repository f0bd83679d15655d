/*
 * Wraps one configured round and its scene. Load fetches the scene from the resource manager,
 * builds the executors and one component per recognised configuration entry, initialises them and
 * hooks their button and sender events. Those events are raised again as ButtonSelected, stamped
 * with the server index of the latest message. ProcessMessage hands each message to every
 * component and then to the executors, returning the executors' task. Show attaches the scene,
 * Hide only sends a message, and Unload deinitialises components, detaches the scene and clears
 * its archive. Load must run before ProcessMessage, Show, Hide or DisableInteraction, since they
 * use the components and executors it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Components;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Execute;
using MinigameEngine.Enums;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using MinigameEngine.Utils;

namespace MinigameEngine
{
    /// <summary>
    /// One bonus round: loads its scene, builds its components and passes messages to them and to
    /// the scripted executors.
    /// </summary>
    public class Round : IRound
    {
        private readonly BonusContext _bonusContext;
        private readonly IResourceEntity _parent;
        private readonly List<IResourceEntity> _sharedResources;
        private readonly IResourceManager _resourceManager;
        private readonly RoundConfiguration _roundConfiguration;
        /// <summary>
        /// Replaced by SkipExecution, so runs started before a skip keep the cancelled token while
        /// later messages get a fresh one.
        /// </summary>
        private CancellationTokenSource _executeTokenSource;
        /// <summary>
        /// Never replaced; once Interrupt cancels it, any later Load throws at its cancellation
        /// check.
        /// </summary>
        private CancellationTokenSource _loadTokenSource;

        private IExecutorsHolder _executeHelper;

        /// <summary>
        /// Holds the server index of the most recently processed message and is copied into every
        /// SelectionArgs this round raises.
        /// </summary>
        private int _serverIndex;
        private RoundMessage _currentMessage;

        /// <summary>
        /// Kept so SkipExecution can link a new execution source to the bonus token rather than to
        /// the cancelled one.
        /// </summary>
        private readonly CancellationToken _parentToken;
        
        public Round(IResourceEntity parent, List<IResourceEntity> sharedResources, RoundConfiguration roundConfiguration, IResourceManager resourceManager,
            BonusContext bonusContext, CancellationToken parentToken)
        {
            _parentToken = parentToken;
            // Execution and loading use separate tokens tied to the bonus token, so execution can
            // be skipped without stopping loading.
            _executeTokenSource = CancellationTokenSource.CreateLinkedTokenSource(parentToken);
            _loadTokenSource = CancellationTokenSource.CreateLinkedTokenSource(parentToken);
            
            _parent = parent;
            _sharedResources = sharedResources;
            _roundConfiguration = roundConfiguration;
            _resourceManager = resourceManager;
            _bonusContext = bonusContext;
        }
        
        /// <summary>
        /// Null until Load sets it, which is why Unload checks it before detaching.
        /// </summary>
        public IResourceEntity RoundScene { get; private set; }
        public List<IRoundComponent> Components { get; private set; }

        public event EventHandler<SelectionArgs> ButtonSelected = delegate {};

        public List<int> ServerIndexes()
        {
            return _roundConfiguration.ServerIndexes;
        }

        public RoundConfiguration Configuration
        {
            get { return _roundConfiguration; }
        }

        public bool IsInteractiveRound
        {
            // Only Scene rounds count as interactive; every other round type, such as Animation,
            // counts as non-interactive.
            get { return _roundConfiguration.Type == RoundType.Scene; }
        }

        public Task ProcessMessage(RoundMessage message)
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round process message {message.Type}, zip name {_roundConfiguration.ZipName}, scene name {_roundConfiguration.SceneName}");
            _currentMessage = message;
            // Stored so button events report the server index of the latest message.
            _serverIndex = message.ServerIndex();
            
            foreach (var component in Components)
            {
                // Components get the message before the execution scripts run.
                component.ProcessMessage(message);
            }

            // The token is read now, so a later SkipExecution still cancels this run, because it
            // cancels the old source before swapping in a new one.
            return _executeHelper.Execute(message, _executeTokenSource.Token);
        }

        public void Load()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round load, zip name {_roundConfiguration.ZipName}, scene name {_roundConfiguration.SceneName}");
            RoundScene = _resourceManager.GetScene(_roundConfiguration.ZipName, _roundConfiguration.SceneName, true);
            
            // A cancel during the scene fetch releases the archive before the throw, so nothing
            // stays cached.
            if (_loadTokenSource.IsCancellationRequested)
            {
                _resourceManager.Clear(_roundConfiguration.ZipName);
            }
            _loadTokenSource.Token.ThrowIfCancellationRequested();

            // Built only after the cancel check, so an interrupted load creates no executors or
            // components.
            _executeHelper = new ExecutorsHolder(RoundScene, _sharedResources, _roundConfiguration.Execute, _bonusContext);
            
            // The round's own scene is first, so components search it before the shared scenes.
            var sharedResource = new List<IResourceEntity> { RoundScene };
            sharedResource.AddRange(_sharedResources);
            // With two shared scenes, for example, components receive the list [RoundScene,
            // shared1, shared2].
            Components = CreateComponents(sharedResource);

            foreach (var component in Components)
            {
                // Init runs before the events below are hooked, so anything a component raises
                // during Init is not forwarded.
                component.Init();
                
                var buttonsComponent = component as ButtonsComponent;
                if (buttonsComponent != null)
                {
                    // Clicks and sender calls are both forwarded as ButtonSelected with the
                    // current server index.
                    buttonsComponent.Clicked += OnButtonClicked;
                }

                // Both type checks run on every component, so one that is both kinds gets both
                // handlers.
                var senderComponent = component as SenderComponent;
                if (senderComponent != null)
                {
                    senderComponent.Invoked += SenderOnInvoked;
                }
            }
        }

        public void Unload()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round unload, zip name {_roundConfiguration.ZipName}, scene name {_roundConfiguration.SceneName}");
            if (Components != null)
            {
                foreach (var component in Components)
                {
                    component.Deinit();
                }
            }

            if (RoundScene != null)
            {
                // The scene is removed before its archive is cleared from the resource manager.
                _parent.RemoveChild(RoundScene, Pulse.ComponentRemoveMode.Deinitialize);
                _resourceManager.Clear(_roundConfiguration.ZipName);
            }
        }

        public void DisableInteraction()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round disable interaction, zip name {_roundConfiguration.ZipName}, scene name {_roundConfiguration.SceneName}");
            // Only components implementing IButtonsComponent are disabled; other components and
            // the executors are unaffected.
            var buttonsComponents = Components.OfType<IButtonsComponent>();
            
            foreach (var buttonComponent in buttonsComponents)
            {
                buttonComponent.Disable();
            }
        }

        public Task Show()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round show, zip name {_roundConfiguration.ZipName}, scene name {_roundConfiguration.SceneName}");
            
            // The scene is attached first, and the Show message then goes through components and
            // executors like any other message.
            _parent.AddChild(RoundScene);
            // Show and Hide reuse the last message's properties, so some message must have been
            // processed first.
            return ProcessMessage(new RoundMessage(RoundMessageType.Show, _currentMessage.Properties));
        }

        public Task Hide()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round hide, zip name {_roundConfiguration.ZipName}, scene name {_roundConfiguration.SceneName}");
            
            // Hide does not detach the scene; it stays a child of the parent until Unload removes
            // it.
            return ProcessMessage(new RoundMessage(RoundMessageType.Hide, _currentMessage.Properties));
        }

        public void Interrupt()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round interrupt, zip name {_roundConfiguration.ZipName}, scene name {_roundConfiguration.SceneName}");
            // Cancels loading as well, so a Load still running stops at its cancel check.
            _executeTokenSource.Cancel();
            _loadTokenSource.Cancel();
        }

        public void SkipExecution()
        {
            MiniGameEngineTestLogger.AddTestLog($"MGE: Round skip execution, zip name {_roundConfiguration.ZipName}, scene name {_roundConfiguration.SceneName}");
            _executeTokenSource.Cancel();
            // A fresh token lets the round run later messages after its current actions were
            // cancelled.
            _executeTokenSource = CancellationTokenSource.CreateLinkedTokenSource(_parentToken);
        }

        private void OnButtonClicked(object sender, SelectionArgs e)
        {
            // The args object is changed in place before it is raised again, so the component's
            // own args also carry the server index.
            e.ServerIndex = _serverIndex;
            ButtonSelected(this, e);
        }

        private void SenderOnInvoked(object sender, SelectionArgs e)
        {
            e.ServerIndex = _serverIndex;
            ButtonSelected(this, e);
        }

        private List<IRoundComponent> CreateComponents(List<IResourceEntity> scene)
        {
            var components = new List<IRoundComponent>();
            // With no component configuration the list stays empty, so ProcessMessage and
            // DisableInteraction loop over nothing.
            if (_roundConfiguration.Components != null)
            {
                foreach (var componentConfiguration in _roundConfiguration.Components)
                {
                    // ButtonSet is tested on its own, not in the else-if chain; it matches no
                    // later branch either.
                    if (componentConfiguration.Type == ComponentType.ButtonSet)
                    {
                        // Each cast assumes the entry's Type matches its runtime class; a mismatch
                        // throws InvalidCastException while the round loads.
                        components.Add(new ButtonsComponent((ButtonSetConfiguration) componentConfiguration, scene));
                    }

                    // Unknown component types are skipped without error.
                    if (componentConfiguration.Type == ComponentType.Sender)
                    {
                        components.Add(new SenderComponent((SenderSetConfiguration) componentConfiguration, scene));
                    }
                    else if (componentConfiguration.Type == ComponentType.SceneProvider)
                    {
                        // The scene provider also gets the resource manager and the round's zip
                        // name, unlike the other components.
                        components.Add(new SceneProviderComponent(_resourceManager, scene,
                                                              (SceneProviderConfiguration) componentConfiguration, _roundConfiguration.ZipName));
                    }
                    else if (componentConfiguration.Type == ComponentType.RandomGenerator)
                    {
                        components.Add(
                                new RandomGeneratorComponent(scene, (RandomGeneratorConfiguration) componentConfiguration));
                    }
                    else if (componentConfiguration.Type == ComponentType.HistoryItems)
                    {
                        // History items get the context's storage repository provider.
                        components.Add(new HistoryItemsComponent(scene, (HistoryItemsConfiguration) componentConfiguration, _bonusContext.StorageRepositoryProvider));
                    }
                    else if (componentConfiguration.Type == ComponentType.CardsGenerator)
                    {
                        components.Add(new CardsGeneratorComponent(scene, (CardsGeneratorConfiguration) componentConfiguration));
                    }
                    else if (componentConfiguration.Type == ComponentType.CardColorSuitGenerator)
                    {
                        components.Add(new CardColorSuitGeneratorComponent(scene, (CardColorSuitGeneratorConfiguration) componentConfiguration));
                    }
                    else if (componentConfiguration.Type == ComponentType.Variables)
                    {
                        components.Add(new VariablesComponent(scene, componentConfiguration));
                    }
                    else if (componentConfiguration.Type == ComponentType.Tutorial)
                    {
                        // The tutorial gets the whole bonus context.
                        components.Add(new TutorialComponent(_bonusContext, (TutorialConfiguration) componentConfiguration, scene));
                    }
                }
            }

            // Components keep configuration order, which is also the order in which they receive
            // Init, messages and Deinit.
            return components;
        }
    }
}
