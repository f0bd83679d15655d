/*
 * Turns a server-flagged anticipation cell into a near-miss reveal. On WaitAccelerationComplete,
 * UpdateNearMissInfo reads the first Anticipation special symbol group of the response into
 * CurrentNearMissInfo. The handler then writes the near-miss icon id into ViewReels at that cell
 * so the reel lands on it. When the reel engine reports that cell stopped, the icon's node plays
 * the anticipation animation; its completion swaps in the final icon, plays the stop sound and
 * notifies the lamps controller. _nearMissInProgress spans the animation and feeds conditions
 * appended to the Stop and ImmediatelyStop enter actions.
 */
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.NearMiss
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    using System.Linq;
    using Pulse;
    using Pulse.Actions;
    using reelengine.GameComponents;
    using Solrivex.Common.Util;
    using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
    using Constants;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
    using ReelEngine.DefaultGame.GameComponentsProviders;

    public class Game180NearMissProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Game180Constants _game180Constants;
        private readonly ReelsEngine _reelsEngine;
        private readonly Pulse.Entities.Index _nodeComponentIndex;
        private readonly Pulse.Entities.Index _drawableIndex;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private bool _nearMissInProgress;
        private readonly ServiceContainer _serviceContainer;

        public NearMissInfo CurrentNearMissInfo { get; private set; }

        /// <summary>
        /// Clears the previous result first, so a disabled feature, a null response or a response
        /// without an Anticipation group leaves CurrentNearMissInfo null. Only the first matching
        /// group is used. The first entry of PreviousPositions becomes the anticipated icon id and
        /// SymbolId becomes the final one, each 0 when null.
        /// </summary>
        private void UpdateNearMissInfo(ISpinResponse current)
        {
            CurrentNearMissInfo = null;
            _nearMissInProgress = false;

            if (!_game180Constants.NearMiss.Enabled)
            {
                return;
            }

            if (current?.SpecialSymbolGroups == null)
            {
                return;
            }
            var specialSymbolGroup = current.SpecialSymbolGroups
                .FirstOrDefault(group => group.Type == "Anticipation");

            if (specialSymbolGroup == null)
            {
                return;
            }

            var position = specialSymbolGroup.FirstPosition;

            var reel = _reelsEngine.GetReelByPosition(position);
            var line = _reelsEngine.GetLineByPosition(position);
            var previousPosition = specialSymbolGroup.PreviousPositions[0].GetValueOrDefault();
            var symbolId = specialSymbolGroup.SymbolId.GetValueOrDefault();

            CurrentNearMissInfo = new NearMissInfo(reel, line, previousPosition, symbolId);
        }

        private void CreateSubscriptions()
        {
            // The existing enter actions are kept and followed by a condition that no near miss is
            // in progress.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
				_gameStateMachine.Stop.EnterAction, 
				new ConditionAction(() => !_nearMissInProgress));

            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => !_nearMissInProgress));

            _gameStateMachine.WaitAccelerationComplete.Entered += () =>
            {
                if (!_game180Constants.NearMiss.Enabled)
                {
                    return;
                }

                if (_gameStateMachine.CurrentResponse.ViewReels == null)
                {
                    return;
                }
                UpdateNearMissInfo(_gameStateMachine.CurrentResponse);

                if (CurrentNearMissInfo == null)
                {
                    return;
                }
                
                // Overwrites the server icon with NearMissIconId; the completion callback below
                // writes the final icon back after the animation.
                _gameStateMachine
                    .CurrentResponse
                    .ViewReels[CurrentNearMissInfo.Reel][CurrentNearMissInfo.Line] = CurrentNearMissInfo.NearMissIconId;
            };
            
            _reelsEngine.EntityStoped += (reel, line) =>
            {
                if (!_game180Constants.NearMiss.Enabled)
                {
                    return;
                }

                if (IsNearMissPosition(reel, line))
                {
                    // Picks the stopped entity whose drawable id matches the near-miss icon now
                    // held in ViewReels. If none matches, nothing is animated and the in-progress
                    // flag stays false.
                    var entity = _reelsEngine
                        .GetReelStopedEntities(reel, line)
                        .FirstOrDefault(e => e.Get<int>(_drawableIndex) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);

                    if (entity == null)
                    {
                        return;
                    }

                    var node = entity.Get<Pulse.Scene.Node>(_nodeComponentIndex);
                    // Set before the animation starts and cleared only in its completion callback.
                    _nearMissInProgress = true;

                    node.SendEventWithCompleteAction(CurrentNearMissInfo.Animation, () =>
                    {
                        _reelsSoundModel.GetSoundInstance("icon_stop").Play("play");
                        // ViewReels is updated before the entity id is replaced, the spinning
                        // marker removed and a NeedUpdate component added; the entity is then
                        // stored back in the cache at this cell.
                        _gameStateMachine.CurrentResponse.ViewReels[reel][line] = CurrentNearMissInfo.FinalIconId;
                        Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, CurrentNearMissInfo.FinalIconId);
                        entity.RemoveComponent("SingleSpinningIndex");
                        entity.AddComponent("NeedUpdate", true);
                        _reelsEngine.EntityCacheHolder.ReplaceEntity(reel, line, entity);
                        _serviceContainer.GetService<Game180LampsController>().OnStopped(reel,line);
                        _nearMissInProgress = false;
                    });
                }
            };
        }

        /// <summary>
        /// CreateSubscriptions runs last because its handlers read every field set above. The icon
        /// resource provider is cast with as, so it is null if the registered service is not
        /// multi-scene.
        /// </summary>
        public Game180NearMissProvider(ServiceContainer serviceContainer, ReelsEngine reelsEngine)
        {
            _serviceContainer = serviceContainer;
            _game180Constants = serviceContainer.GetService<Game180Constants>();
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = reelsEngine;
            _iconResourceProvider = serviceContainer
                .GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _nodeComponentIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            _drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _reelsSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            CreateSubscriptions();
        }

        /// <summary>
        /// True only for the cell of the current near miss, and false whenever none is set.
        /// </summary>
        public bool IsNearMissPosition(int reel, int line) =>
            CurrentNearMissInfo != null && CurrentNearMissInfo.Reel == reel && CurrentNearMissInfo.Line == line;
    }
}
