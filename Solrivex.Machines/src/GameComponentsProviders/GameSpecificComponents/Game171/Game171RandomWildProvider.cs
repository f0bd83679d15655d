/*
 * Builds fly animations that carry random wilds from their reel cells to unlock holders on the
 * game node, using the inherited CollectFromMachineHolderToIcon with the "feature.scene" effect.
 * Each wild gets its own sequence, and all of them run together in one ParallelAction. Beside each
 * flight, a delayed branch adds a "DrawableIndex" component of 2 to that cell's stopped entity.
 * The base-game method groups wilds by a key that picks unlock_holder_{key} and staggers them with
 * sound. The free-spin method sends every wild to fs_unlock_holder_0 at once, without sound.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game171
{
    public class Game171RandomWildProvider : FlyActionHelper
    {

        private Node _gameNode;

        private readonly FreeFallReelsEngineV2 _reelsEngine;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider _iconResourceProvider;

        private Node _featureScene;

        private readonly IIconsSoundModel _iconSoundModel;

        /// <summary>
        /// The cast requires the game engine to be a FreeFallReelsEngineV2. The feature scene is
        /// loaded here so that its "anim" state duration can time the draw-index change.
        /// </summary>
        public Game171RandomWildProvider(ServiceContainer container) : base(container)
        {
            _reelsEngine = (FreeFallReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as
                reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;


            _featureScene = _contentManagerProvider.GetAdditionalContentManager().Load<Node>("feature.scene");

            // Flights follow a quadratic Bezier whose control point is at half the slot width and
            // y 0, so each path bends toward that point between start and end.
            InterpolationFunction = (start, end, value) => {
                return Vector2D.SquaredBezieInterpolation(start, new Vector2D(_reelsEngine.InternalConfig.SlotSize.X / 2f, 0f), end, value);
            };
        }

        /// <summary>
        /// wildInfos maps a holder key to the positions of its wilds. A null or empty map yields an
        /// empty action.
        /// </summary>
        public AbstractAction BuildRandomWildAction(Dictionary<int, List<int>> wildInfos)
        {
            if (wildInfos == null || !wildInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var winExact = new List<AbstractAction>();

            int deltaStep = 0; //параметр задержки



            // deltaStep counts wilds across all keys and is not reset per key, so the n-th wild
            // overall starts 200·n later. For example, the third wild waits 400.
            foreach (var monster in wildInfos)
            {
                var unlockImage = _gameNode.FindById($"unlock_holder_{monster.Key}");

                foreach(var wildPosition in monster.Value)
                {
                    var partedActions = new List<AbstractAction>();

                    int curReelIndex = _reelsEngine.GetReelByPosition(wildPosition);
                    int curLineIndex = _reelsEngine.GetLineByPosition(wildPosition);

                    // The first stopped entity at the wild's reel and line. It is captured by the
                    // delayed callback that sets its DrawableIndex.
                    var reel = _reelsEngine.GetReelStopedEntities(curReelIndex, curLineIndex).FirstOrDefault();
                    // The target is the holder found for this key, converted to a position in the
                    // moving scene for each wild.
                    var destination = GetDestinationMovingScenePosition(unlockImage);
                    var actions = CollectFromMachineHolderToIcon(
                        wildPosition, destination, 0, false, false, "feature.scene",
                          "icon_txt", "anim");


                    // The sound restarts before the stagger delay, so each wild restarts it as
                    // soon as the combined action begins. The second branch waits the feature
                    // "anim" duration minus 10 plus the same stagger, which times the draw-index
                    // change to each wild's own flight.
                    partedActions.Add(new ParallelAction(
                         new SequenceAction(
                                new FuncIntervalAction(
                                    () => {
                                        _reelsSoundModel.GetSoundInstance("wild_show").Stop();
                                        _reelsSoundModel.GetSoundInstance("wild_show").Play();
                                    }),
                                new EmptyIntervalAction(deltaStep * 200),
                                    actions.Item1,
                                 actions.Item2,
                          new FuncIntervalAction(
                                    () => {
                                        _reelsSoundModel.GetSoundInstance("wild_show").Stop();
                                    })),

                          new SequenceAction(
                              new EmptyIntervalAction(_featureScene.StateMachine.GetStateDuration("anim") - 10 + deltaStep * 200),
                              new FuncIntervalAction(
                          () => {
                              reel.AddComponent("DrawableIndex", 2);
                          }))

                    
                        )
                        );

                    winExact.Add(new SequenceAction(partedActions));

                    deltaStep++; //параметр задержки
                }
            }

            return new ParallelAction(winExact);
        }

        /// <summary>
        /// Free-spin variant. All wilds share the single holder fs_unlock_holder_0 and start
        /// together with no stagger or sound. Each entity gets DrawableIndex 2 after a fixed 450,
        /// which does not depend on the feature scene's "anim" duration.
        /// </summary>
        public AbstractAction BuildFreeSpinsRandomWildAction(List<int> wildInfos)
        {
            if (wildInfos == null || !wildInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var winExact = new List<AbstractAction>();

                var unlockImage = _gameNode.FindById($"fs_unlock_holder_{0}");

                foreach (var wildPosition in wildInfos)
                {
                    var partedActions = new List<AbstractAction>();

                    int curReelIndex = _reelsEngine.GetReelByPosition(wildPosition);
                    int curLineIndex = _reelsEngine.GetLineByPosition(wildPosition);

                    // The entity in the wild's cell, captured for the delayed DrawableIndex change
                    // below.
                    var reel = _reelsEngine.GetReelStopedEntities(curReelIndex, curLineIndex).FirstOrDefault();
                    var destination = GetDestinationMovingScenePosition(unlockImage);
                    var actions = CollectFromMachineHolderToIcon(
                        wildPosition, destination, 0, false, false, "feature.scene",
                          "icon_txt", "anim");


                    // The flight's two actions from the fly helper run in order, while the
                    // parallel branch changes the draw index at its own fixed time.
                    partedActions.Add(new ParallelAction(

                          new SequenceAction(
                                actions.Item1,
                                 actions.Item2),

                          new SequenceAction(
                              new EmptyIntervalAction(450),
                              new FuncIntervalAction(
                          () => {
                              reel.AddComponent("DrawableIndex", 2);
                          }))


                        )
                        );

                    winExact.Add(new SequenceAction(partedActions));

                }

            return new ParallelAction(winExact);
        }
    }
}
