/*
 * Prepares a feature scene for stacked-reel stops and builds a StackedReelsStopSlotAction on each
 * stop request. The constructor resolves the sound model, state machine and config, and stores the
 * state-name patterns and sound names. It then loads the named feature scene through the slot
 * content manager, shows it and attaches it under the game node's child with id contestMovingNode,
 * so the scene is in the tree before any spin stops. Each GetStopSlotAction call pairs that
 * prepared scene and its looked-up nodes with the current response's reels and wins.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.AnticipationComponentProviders
{
    using Pulse.Actions;
    using global::ReelEngine.GameComponentsProviders;
    using global::ReelEngine.GameComponents;
    using global::ReelEngine.GameConfig;
    using Pulse;
    using global::ReelEngine.GameStateMachine;
    using global::ReelEngine.NetAPI;
    using Solrivex.Machines.Slots.ReelsEngine.Actions;
    using Pulse.Scene;
    using System.Collections.Generic;
    using global::ReelEngine.DefaultGame.GameComponentsProviders;

    public class StackedReelsStopSlotActionProvider : IStopSlotActionProvider
    {
        private readonly ServiceContainer _container;
        private readonly IReelSoundModel _regularSpinSoundModel;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly IGameConfig _config;
        private readonly Node _featureScene;
        /// <summary>
        /// Holds every node in the feature scene that has the select-icon id, as found by
        /// FindAllById. It stays null when the scene did not load.
        /// </summary>
        private readonly IEnumerable<Node> _selectIconNode;
        private readonly Node _setIconsNode;
        private readonly bool _stopReelsSoundImmediately;
        private readonly bool _useSounds;
        private readonly string _straightStatePattern;
        private readonly string _backStatePattern;
        private readonly string _featureSound;
        private readonly string _slowDownReelsSound;
        private readonly string _setIconSound;

        public StackedReelsStopSlotActionProvider(
            ServiceContainer container,
            string featureSceneName,
            string selectIconNodeId,
            string setIconsNodeId,
            string straightStatePattern,
            string backStatePattern,
            string featureSound,
            string slowDownReelsSound,
            string setIconSound,
            bool useSounds = true,
            bool stopReelsSoundImmediately = false
        )
        {
            _container = container;

            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _config = container.GetService<IGameConfigProvider>().GameConfig;

            _useSounds = useSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;

            _straightStatePattern = straightStatePattern;
            _backStatePattern = backStatePattern;

            _featureSound = featureSound;
            _slowDownReelsSound = slowDownReelsSound;
            _setIconSound = setIconSound;

            ISlotContentManagerProvider contentProvider = container.GetService<ISlotContentManagerProvider>();

            // The scene is loaded by aspect from the slot content manager. When the load returns
            // null, the block below is skipped, so the scene and both node fields stay null and
            // are passed as null to every action.
            _featureScene = contentProvider.LoadNodeFromContentManagerByAspect(contentProvider.GetSlotContentManager(), featureSceneName);

            if (_featureScene != null)
            {
                // Active and Visible are both set true in one chained assignment before the draw
                // order and parent are set.
                _featureScene.Active = _featureScene.Visible = true;
                _featureScene.DrawOrder = 801;

                reelengine.pcl.ISlotGame slotGame = container.GetService<reelengine.pcl.ISlotGame>();
                // The scene is attached once per provider instance. Every action built later
                // reuses this same attached scene rather than loading its own.
                slotGame.GameNode.FindById("contestMovingNode").AddChild(_featureScene);

                _selectIconNode = _featureScene.FindAllById<Node>(selectIconNodeId);
                _setIconsNode = _featureScene.FindById(setIconsNodeId);
            }
        }

        /// <summary>
        /// Only the reels, win lines and win positions are read per call. All scene nodes, patterns
        /// and sound names are the ones fixed in the constructor.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode mode)
        {
            return new StackedReelsStopSlotAction(
                _container,
                _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _featureScene,
                _selectIconNode,
                _setIconsNode,
                _straightStatePattern,
                _backStatePattern,
                _featureSound,
                _slowDownReelsSound,
                _setIconSound,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel,
                _useSounds,
                _stopReelsSoundImmediately,
                20f
            );
        }
    }
}
