/*
 * Builds a timed action that turns reel icons into wilds, with a flying effect for each source
 * position. WildTransformAction reads the source-to-target map in wildInfos and loads one
 * "feature.scene" node per source. It places that node on the source icon and rotates it toward
 * the first target. Source effects run one after another. Within one source, every target's id
 * swap and "show" animation start together, at the moment the effect is timed to reach them. The
 * scene node is removed and disposed at the end of its own step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Scene;
using Pulse.Utils;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game173
{
    /// <summary>
    /// Builds the wild-spread timeline on top of FlyActionHelper, whose LoadSceneToSlot,
    /// GetStartMovingScenePosition and GetIconCenterPossitionOffset place the effect scenes.
    /// </summary>
    public class Game173RandomWildProvider : FlyActionHelper
    {
        #region private fields
        /// <summary>
        /// Parent node for every effect scene; "small_sand_delay" is also looked up under it.
        /// </summary>
        private Node _gameNode;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        #endregion
        protected MultiSceneReelsEngine _reelsEngine;
        /// <summary>
        /// Passed to LoadSceneToSlot each time an effect scene is loaded.
        /// </summary>
        private int _speed = 200;

        public Game173RandomWildProvider(ServiceContainer container) : base(container)
        {
            // An explicit cast, so construction throws InvalidCastException if the engine is not a
            // MultiSceneReelsEngine.
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // "as" yields null instead of throwing when the icon provider is not multi-scene, and
            // that value goes straight into ReplaceEntityId.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
        }
        /// <summary>
        /// For example, Math.PI / 2 gives 90 and Math.PI gives 180.
        /// </summary>
        public static float RadToDeg(float rad) => (float)(rad * 180 / Math.PI);
        /// <summary>
        /// Returns the heading in degrees from point to targetPoint, using the same axis
        /// orientation as the positions passed in. For example, (0,0) to (10,10) gives Atan2(10,10)
        /// = pi/4, which is 45.
        /// </summary>
        private static float LookAtAngleRaw(Vector2D point, Vector2D targetPoint)
        {
            // Near-vertical pairs skip Atan2 and return exactly -90 when point has the larger Y,
            // and +90 otherwise. Identical points also give +90.
            if (Math.Abs(targetPoint.X - point.X) < 0.001)
                if (point.Y > targetPoint.Y)
                    return -RadToDeg((float)(Math.PI / 2));
                else
                    return RadToDeg((float)(Math.PI / 2));
            else
            {
                float rad = (float)Math.Atan2((targetPoint.Y - point.Y), (targetPoint.X - point.X));
                float deg = RadToDeg(rad);
                return deg;
            }
        }

        /// <summary>
        /// wildInfos maps a source position to its target positions. wildIds[key][i] is the icon id
        /// given to target i of that source, so every key and index in wildInfos must exist in
        /// wildIds. A null or empty wildInfos yields an empty action.
        /// </summary>
        public AbstractAction WildTransformAction(Dictionary<int, List<int>> wildInfos, Dictionary<int, List<int>> wildIds)
        {
            if (wildInfos == null || !wildInfos.Any())
                return new EmptyIntervalAction();
            // The time the effect needs to reach the targets, taken from the enter action of the
            // "anim" state. If that enter action is null, the value falls back to 0.
            int attackAnimTimeToReachPosition = ((AbstractIntervalAction)_gameNode.FindById("small_sand_delay").StateMachine.FindStateById("anim").EnterAction)?.Duration ?? 0;
            List<AbstractAction> totalAction = new List<AbstractAction>();
            foreach (KeyValuePair<int, List<int>> info in wildInfos)
            {
                List<AbstractAction> flyAction = new List<AbstractAction>();
                Node flyScene = LoadSceneToSlot("feature.scene", true,_speed);
                // Full length of this scene's "anim" state, used to hold the scene until its
                // animation ends.
                int fullDelay = ((AbstractIntervalAction)flyScene.StateMachine.FindStateById("anim").EnterAction)?.Duration ?? 0;
                _gameNode.AddChild(flyScene);
                for (int j = 0; j < info.Value.Count; j++)
                {
                    // Copies j because the lambda runs later. Capturing j itself would read its
                    // final value, Count, and index past the end of wildIds[info.Key].
                    int index = j;
                    List<AbstractAction> spreadAction = new List<AbstractAction>();
                    int reelIndex = _reelsEngine.GetReelByPosition(info.Value[j]);
                    int lineIndex = _reelsEngine.GetLineByPosition(info.Value[j]);
                    // Takes the first stopped entity at that reel and line, which may be null if
                    // none is there.
                    Entity originalEntity = _reelsEngine.GetReelStopedEntities(reelIndex, lineIndex).FirstOrDefault();
                    
                    // The swap, the "show" start and the stop run inside the lambdas, so the
                    // wildIds lookup happens only when the timeline reaches this step. The wait in
                    // between uses the "show" duration of icon id 2, whatever id was written.
                    spreadAction.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            int iconId = wildIds[info.Key][index];
                            Game141HelperComponent.ReplaceEntityId(_reelsEngine,_iconResourceProvider,originalEntity,iconId);
                            _reelsEngine.StartAnimation(originalEntity, "show");
                        }),
                        new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(2, "show")),
                        new FuncIntervalAction(() =>
                        {
                            _reelsEngine.StopAnimation(originalEntity, "show");
                        })));
                    // Wraps each target separately; the outer ParallelAction makes all targets of
                    // one source start at once.
                    flyAction.Add(new ParallelAction(spreadAction));
                }
                int sourcePosition = info.Key;
                // Position and angle are fixed now, at build time, so they reflect reel geometry
                // when WildTransformAction is called.
                Vector2D startRotationPosition = GetStartMovingScenePosition(sourcePosition, GetIconCenterPossitionOffset());
                // Aims at info.Value[0] only, so each target list must be non-empty or this throws
                // ArgumentOutOfRangeException.
                Vector2D endRotationPosition = GetStartMovingScenePosition(info.Value[0], GetIconCenterPossitionOffset());
                flyScene.TransformModel.Angle = LookAtAngleRaw(startRotationPosition, endRotationPosition); 
                flyScene.TransformModel.Position = startRotationPosition;
                // Timeline example: with fullDelay 1500, reach time 600 and a "show" length of
                // 800, targets change at 600, and cleanup runs at 600 + 800 + 900 = 2300.
                totalAction.Add(
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            // Stop before Play restarts the shared sound instance from the
                            // beginning for every source.
                            _reelsSoundModel.GetSoundInstance("wild_show").Stop();
                            _reelsSoundModel.GetSoundInstance("wild_show").Play();
                            flyScene.Visible = true; 
                            flyScene.StateMachine.SwitchToState("anim");
                        }),
                        new EmptyIntervalAction(attackAnimTimeToReachPosition),
                        new ParallelAction(flyAction),
                        new EmptyIntervalAction(fullDelay - attackAnimTimeToReachPosition),
                        new FuncIntervalAction(() =>
                        {
                            _reelsSoundModel.GetSoundInstance("wild_show").Stop();
                            flyScene.StateMachine.SwitchToState("default"); 
                            // Detaches through Parent, so the scene must still be attached to a
                            // node when cleanup runs.
                            flyScene.Parent.RemoveChild(flyScene);
                            flyScene.Dispose();
                            flyScene = null;
                        })
                      ));
               }
            // Sources play strictly in dictionary enumeration order, each waiting for the previous
            // one's cleanup.
            return new SequenceAction(totalAction);
        }
    }
}
