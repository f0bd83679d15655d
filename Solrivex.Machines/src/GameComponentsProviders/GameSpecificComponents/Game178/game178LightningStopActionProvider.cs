/*
 * Stops the reels of this game's free-fall engine with the lightning and hammer features mixed in.
 * Game178LightningStopActionProvider builds a LightningFreeFallStopActionV2 for each stop. It
 * feeds that action the current response's view reels as win tapes, the regular-spin sound model
 * and the regular-spin collapsing config. The stop action lets the thor feature pack the per-reel
 * fall actions. Before each reel's base stop, it waits that reel's delay and plays the lightning
 * action for the reel's positions.
 */
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    internal class Game178LightningStopActionProvider: IStopSlotActionProvider
    {
        private readonly FreeFallReelsEngineV2 _reelsEngine;
        private readonly CollapsingGameConfig _config;
        private readonly IReelSoundModel _reelSounds;
        private readonly GameStateMachine<ISpinResponse> _stateMachine;
        private readonly ServiceContainer _container;

        public Game178LightningStopActionProvider(ServiceContainer container)
        {
            _container = container;
            _reelsEngine = (FreeFallReelsEngineV2)container
                .GetService<ISlotGameEngineProvider>()
                .GameEngine;
            _stateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _config =
                (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            _reelSounds = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        /// <summary>
        /// A new action is built on every call, so the win tapes are the view reels of the response
        /// that is current at call time.
        /// </summary>
        public AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            return new LightningFreeFallStopActionV2(_container, _reelsEngine,
                _stateMachine.CurrentResponse.ViewReels, _reelSounds,
                _config.RegularSpinCollapsingConfig);

        }
    }
    
    internal class LightningFreeFallStopActionV2 : FreeFallStopActionV2
    {
        private readonly Game178LightningFeatureProvider _lightningFeatureProvider;
        private readonly IThorFeatureProvider _thorFeature;

        public LightningFreeFallStopActionV2(ServiceContainer container,
            FreeFallReelsEngineV2 reelsEngine, System.Collections.Generic.List<System.Collections.Generic.List<int>> winTapes,
            IReelSoundModel reelSounds,
            Config.CollapsingSpinConfig collapsingSpinConfig) : base(container, reelsEngine,
            winTapes, reelSounds, collapsingSpinConfig)
        {
            _thorFeature = container.GetService<IThorFeatureProvider>();
            _lightningFeatureProvider = container.GetService<Game178LightningFeatureProvider>();
        }

        /// <summary>
        /// Packing the fall actions is handed to the thor feature's hammer action, together with
        /// the win tapes and the per-reel delays.
        /// </summary>
        protected override AbstractAction PackFallActions(System.Collections.Generic.List<AbstractAction> fallActions)
        {
            return _thorFeature.GetHammerAction(WinTapes, fallActions, ReelsDelay);
        }

        protected override AbstractAction Stop(int reel, System.Collections.Generic.List<int> winTape)
        {
            var positions = new System.Collections.Generic.List<int>();
            // Collects one position for each line of the reel; e.g. reel 2 with three lines gives
            // GetPosition(2, 0), GetPosition(2, 1) and GetPosition(2, 2).
            for (int i = 0; i < ReelsEngine.InternalConfig.LineCount; i++)
            {
                positions.Add(ReelsEngine.GetPosition(reel, i));
            }

            // Order for each reel: its own delay, then the lightning action for its positions and
            // win tape, then the base stop.
            return new SequenceAction(new EmptyIntervalAction(ReelsDelay[reel]),               
                _lightningFeatureProvider.GetActionForReel(positions, winTape),
                base.Stop(reel, winTape));
        }
    }
}
