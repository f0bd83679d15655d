/*
 * Stops reels for a respin on top of Game94StopSlotAction. During Build it takes per-reel stop
 * delays from IFallDelayLogicProvider. Each reel's stop waits its delay, runs the lightning action
 * for that reel's cells listed in the previous response's "RespinPositions" group, then runs the
 * base stop. All per-reel actions are wrapped in the hammer action of IThorFeatureProvider. The
 * previous response must hold a "RespinPositions" group, because First throws
 * InvalidOperationException when none matches.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194.SlotActions
{
    /// <summary>
    /// Simply inherits Game94StopSlotAction to achieve the effect, create a delay between reel and action.
    /// That delay is taken from the IFallDelayLogicProvider.
    /// </summary>
    public class Game194RespinStopSlotAction : Game94StopSlotAction
    {
        private readonly ServiceContainer _serviceContainer;
        private readonly Game178LightningFeatureProvider _lightningFeatureProvider;
        private readonly IThorFeatureProvider _thorFeature;
        private IFallDelayLogicProvider _fallDelayLogicProvider;

        public Game194RespinStopSlotAction(
            ServiceContainer serviceContainer,
            ReelEngine.GameComponents.ReelsEngine engine, 
            List<List<int>> winTapes, 
            List<Line> winLines, 
            IList<ReelWinPostion> winPositions, 
            int spinStopDelay, 
            IReelSoundModel reelSounds, 
            bool useSounds, 
            bool stopReelsSoundImmediately,
            int[] perReelSpinStopDelay = null) : base(
            serviceContainer,
            engine, 
            winTapes, 
            winLines, 
            winPositions, 
            spinStopDelay, 
            reelSounds, 
            useSounds, 
            stopReelsSoundImmediately, 
            perReelSpinStopDelay)
        {
            _serviceContainer = serviceContainer;
            _lightningFeatureProvider = serviceContainer.GetService<Game178LightningFeatureProvider>();
            _thorFeature = serviceContainer.GetService<IThorFeatureProvider>();
        }

        /// <summary>
        /// Resolved from the container on first access and cached in the field afterwards.
        /// </summary>
        protected IFallDelayLogicProvider FallDelayLogicProvider =>
            _fallDelayLogicProvider ?? (_fallDelayLogicProvider = _serviceContainer.GetService<IFallDelayLogicProvider>());

        protected override AbstractAction Build()
        {
            // Replaces whatever per-reel delays the constructor received, including null, before
            // the base build. This way Stop and WrapPerReelActions both index the provider's
            // delays.
            _perReelSpinStopDelay = FallDelayLogicProvider.GetReelFallDelay();
            return base.Build();
        }

        protected override AbstractAction WrapPerReelActions(List<AbstractAction> perReelActions)
        {
            var previousPositions = _gameStateMachine
                .PreviousResponse
                .SpecialSymbolGroups
                .First(group => group.Type == "RespinPositions")
                .Positions
                .Select(position => position.Value)
                .ToList();
            
            // Each reel is copied, so marking cells below leaves _winTapes unchanged.
            var reelsWinTapesReplace = _winTapes
                .Select(reel => reel.ToList())
                .ToList();

            
            // Only cells whose engine position appears in the previous respin list keep their icon
            // id for the hammer check; every other cell is set to -1.
            for (var reelIndex = 0; reelIndex < _winTapes.Count; reelIndex++)
            {
                for (var itemIndex = 0; itemIndex < _winTapes[reelIndex].Count; itemIndex++)
                {
                    var position = _engine.GetPosition(reelIndex, itemIndex);
                    if (!previousPositions.Contains(position))
                    {
                        // respin-specific icon. -1 == reel icon
                        reelsWinTapesReplace[reelIndex][itemIndex] = -1;
                    }
                }
            }

            // The fall actions start at intervals taken from the provider's per-reel delays.
            return _thorFeature.GetHammerAction(reelsWinTapesReplace, perReelActions, _perReelSpinStopDelay);
        }


        /// <summary>
        /// Filters the previous respin positions to this reel through GetReelByPosition, then
        /// checks each cell of the tape against them. For example, with delays {0, 100, 200}, reel
        /// 2 waits 200, then plays its lightning, then stops. The delay array must have an entry
        /// for every reel index.
        /// </summary>
        protected override AbstractIntervalAction Stop(int reel, List<int> winTape)
        {
            // take all respin positions (positions which changed from last response)
            var previousPositions = _gameStateMachine
                .PreviousResponse
                .SpecialSymbolGroups
                .First(group => group.Type == "RespinPositions")
                .Positions
                .Select(position => position.Value)
                .Where(position => _engine.GetReelByPosition(position) == reel)
                .ToList();
            
            // find respin specific icons on this reel and its targets
            var respinIconslIds = new List<int>();
            // respinPositions and respinIconslIds are filled together in tape order, so index i of
            // one matches index i of the other.
            var respinPositions = new List<int>();
            for (int i = 0; i < winTape.Count; i++)
            {
                var position = _engine.GetPosition(reel, i);
                if (previousPositions.Contains(position))
                {
                    respinPositions.Add(position);
                    respinIconslIds.Add(winTape[i]); 
                }
            }

            return new SequenceIntervalAction(
                new EmptyIntervalAction(_perReelSpinStopDelay[reel]),
                _lightningFeatureProvider.GetActionForReel(respinPositions, respinIconslIds),
                base.Stop(reel, winTape)
            );
        }
    }
}
