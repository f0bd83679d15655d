/*
 * Rewrites the drawable id of the stopped symbols when the free spins popup opens in the
 * "freeRespin" round. The constructor runs the popup's existing enter action in parallel with a
 * sequence that waits through an EmptyIntervalAction of 300 and then calls
 * ReplaceIconsOnBeginRespin. The existing action therefore still runs, and the rewrite comes after
 * the start of the popup.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    using System.Collections.Generic;
    using System.Linq;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using reelengine.pcl.src.GameComponentsProviders;

    public class Game182FollowIconDrawIdResetProvider
    {
        private readonly Index  _drawableIndex;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelsEngine;

        /// <summary>
        /// Drawable ids that the rewrite leaves as they are; every other stopped symbol gets the
        /// new id.
        /// </summary>
        private readonly List<int> _bonusIcons = new List<int>()
        {
            20,
            21,
        };

        public Game182FollowIconDrawIdResetProvider(ServiceContainer serviceContainer)
        {
            _reelsEngine      = serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            var entityEngine  = _reelsEngine.EntityEngine;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;

            _drawableIndex    = entityEngine.GetComponentIndex("DrawableIndex");

            _gameStateMachine.BeginFreeSpinsPopup.EnterAction    = new ParallelAction(_gameStateMachine.BeginFreeSpinsPopup.EnterAction, new SequenceAction(new EmptyIntervalAction(300), new FuncIntervalAction(ReplaceIconsOnBeginRespin, true)));
        }

        private void ReplaceIconsOnBeginRespin()
        {
            // Only the free spins round named "freeRespin" is rewritten; the base game and other
            // rounds return here.
            if(_gameStateMachine.CurrentResponse.IsFreeSpins == false || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return;
            }

            for(var reelIndex = 0; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
            {
                for (var lineIndex = 0; lineIndex < _reelsEngine.ReelConfig.LineCount; lineIndex++)
                {
                    // Only the first stopped entity at each reel and line is changed, and empty
                    // cells are skipped.
                    var entity = _reelsEngine.GetReelStopedEntities(reelIndex, lineIndex, true).FirstOrDefault();
                    if (entity == null)
                    {
                        continue;
                    }

                    // The choice depends only on the response, so it is the same for every cell:
                    // exactly two free spin groups gives 53, and any other count gives 13.
                    var result = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 2;

                    var drawable = entity.Get<int>(_drawableIndex);
                    if (!_bonusIcons.Contains(drawable))
                    {
                        entity.Set(_drawableIndex, result ? 53 : 13);
                    }
                }
            }

        }
    }
}
