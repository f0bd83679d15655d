/*
 * Plays a lightning scene over chosen cells of a collapsing reel grid, then animates the stopped
 * icon under each one and can swap it for another icon. GetActionForReel filters positions with
 * the injected predicate and queues ActivateAddLightningAtPos for each match. That method runs one
 * ActionActivator per position and replaces any earlier one at the same cell. AddLightningAtPos
 * builds each sequence: place the scene with a value from the current response, play its state,
 * then run the icon's "active" animation and apply the replace map. AllPlayed reads the shared
 * activator dictionary to tell whether every run has finished.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178 {
    public class Game178LightningFeatureProvider {
        private readonly Node _root;
        private readonly CollapseReelsEngineV2 _reelsEngine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly GameResourcesProvider _gameResourceProvider;
        /// <summary>
        /// Maps an icon's drawable id to the id it becomes after its animation; null disables all
        /// replacement.
        /// </summary>
        private readonly Dictionary<int, int> _replaceMap;
        /// <summary>
        /// When true the scene is removed right after its own animation; when false it is removed
        /// as the icon animation starts.
        /// </summary>
        private readonly bool _removeAfterAnim;
        private readonly bool _placeInCenter;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private const string LightningState = "anim";

        /// <summary>
        /// Keyed by reel position; finished activators stay until the same position is activated
        /// again, so AllPlayed also counts finished runs.
        /// </summary>
        private IDictionary<int, ActionActivator> _actionActivators = new Dictionary<int, ActionActivator>();
        /// <summary>
        /// True when no activator exists yet, since All over an empty set is true.
        /// </summary>
        public bool AllPlayed => _actionActivators.Values.All(activator => activator.Action.IsDone);

        /// <summary>
        /// The reel engine cast throws unless the engine is a CollapseReelsEngineV2; the "as" casts
        /// give null on a type mismatch instead.
        /// </summary>
        public Game178LightningFeatureProvider(ServiceContainer serviceContainer, System.Func<int, bool> isLightning, Dictionary<int, int> replaceMap = null, bool removeAfterAnim = true, bool placeInCenter = true) {
            _gameResourceProvider = serviceContainer.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _root = serviceContainer.GetService<ISlotGame>().GameNode;
            _reelsEngine = (CollapseReelsEngineV2) serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _slotContentManagerProvider = serviceContainer.GetService<ISlotContentManagerProvider>();
            _iconResourceProvider = serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _isLightning = isLightning;
            _replaceMap = replaceMap;
            _removeAfterAnim = removeAfterAnim;
            _placeInCenter = placeInCenter;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        private Vector2D GetReelLocation(int pos)
        {
            var reel = _reelsEngine.GetReelByPosition(pos);
            var line = _reelsEngine.GetLineByPosition(pos);

            // A per-reel size table, when present, overrides the single shared symbol size.
            var symbolSize = _reelsEngine.InternalConfig.SymbolSizeByReel != null
                ? _reelsEngine.InternalConfig.SymbolSizeByReel[reel]
                : _reelsEngine.InternalConfig.SymbolSize;

            var localPosition = _placeInCenter ? new Vector2D((reel + 0.5f) * symbolSize.X, (line + 0.5f) * symbolSize.Y) : new Vector2D(reel * symbolSize.X, line * symbolSize.Y);
            var animLayerPos = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;

            return localPosition * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + animLayerPos;
        }

        /// <summary>
        /// Leaves the text unchanged when the scene has no "icon_txt" node, the response is fake or
        /// no matching group exists.
        /// </summary>
        private void DrawValue(Node node, int pos)
        {
            var text = node.FindById<TextRendererNode>("icon_txt");
            if (text == null || _gameStateMachine.CurrentResponse.IsFakeResponse)
                return;
            var internalSpecialGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            // During a Collapse state the groups come from the current collapse step, indexed by
            // CollapsingCounter in the response's additional data.
            var collapsing = _gameStateMachine.RootState.AnyActiveState("Collapse");
            IList<SpecialSymbolGroup> specialSymbolGroups;
            if (collapsing)
            {
                specialSymbolGroups = internalSpecialGroup.Groups[internalSpecialGroup.CollapsingCounter].SpecialSymbolGroups;  
            }
            else
            {
                specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
            }
            // Only a SymbolPrice multiplier group whose first position is this cell counts; its
            // CollectCount becomes the shown value.
            var lightningData = specialSymbolGroups.FirstOrDefault(group => group.Type == "SymbolPrice" && group.SubType == "multiplier" && group.FirstPosition == pos);
            if (lightningData == null)
                return;
            text.Text = lightningData.CollectCount.ToString();
        }
        
        /// <summary>
        /// Positions and icons are parallel lists, and icons needs at least as many entries as
        /// positions. Each queued action only starts an activator and does not wait for it, so the
        /// lightnings overlap.
        /// </summary>
        public AbstractIntervalAction GetActionForReel(List<int> positions, List<int> icons)
        {
            var actions = new List<AbstractIntervalAction>();
            
            for (var index = 0; index < positions.Count; index++)
            {
                var position = positions[index];
                var id = icons[index];
                if (_isLightning(id))
                {
                    actions.Add(new FuncIntervalAction(() => ActivateAddLightningAtPos(position)));
                }
            }

            return actions.ToIntervalSequence();
        }

        private Node GetLightningScene()
        {
            return _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetAdditionalContentManager(), "feature_lightning.scene");
        }

        

        

        private readonly System.Func<int, bool> _isLightning;

        public void ActivateAddLightningAtPos(int pos)
        {
            // Stops an unfinished earlier run at this cell so that two activators never drive the
            // same position.
            if (_actionActivators.ContainsKey(pos))
            {
                var activator = _actionActivators[pos];
                if(!activator.Action.IsDone)    
                    activator.Stop();
                _actionActivators.Remove(pos);
            }

            var line = _reelsEngine.GetLineByPosition(pos);
            var actionActivator = new ActionActivator(_root.Game);
            _actionActivators[pos] = actionActivator;
            
            actionActivator.Action = new SequenceAction(AddLightningAtPos(pos, $"anim_{line}"),
                new FuncIntervalAction(actionActivator.Stop));
            actionActivator.Start();
        }

        public AbstractAction AddLightningAtPos(int pos, string state = LightningState)
        {
            // The scene node is loaded when the sequence is built, not when it runs, so each call
            // makes its own node.
            var lightningScene = GetLightningScene();
            var prepareAnim = new FuncIntervalAction(() =>
            {
                DrawValue(lightningScene, pos);

                // The value is drawn before the scene is attached and positioned above the reels.
                lightningScene.DrawOrder = 700;
                _root.AddChild(lightningScene);
                lightningScene.TransformModel.Position = GetReelLocation(pos);
            });
            // Built lazily so that the entity lookup sees the reels as they stand after the
            // lightning animation; an empty cell yields an empty action.
            var removePanel = new LazyAction(() => {
                var reel = _reelsEngine.GetReelByPosition(pos);
                var line = _reelsEngine.GetLineByPosition(pos);
                var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
                if (entity == null)
                {
                    return new EmptyIntervalAction();
                }

                var targetState = "active";
                
                // Read before any replacement, so the replace map is keyed by the icon's original
                // drawable id.
                var drawId = entity.Get<int>(_reelsEngine.EntityEngine
                    .GetComponentIndex("DrawableIndex"));
                
                
                // The middle step waits for the length of the icon's "active" animation before the
                // replacement runs.
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        // Clears the single-spinning flag, when the entity has one, before the
                        // icon animation starts.
                        if (entity.HasComponent<bool>(_reelsEngine.EntityEngine
                                .GetComponentIndex("SingleSpinningIndex")))
                        {
                            entity
                                .Set<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                        }

                        _reelsEngine.IconAnimationHelper.StartAnimOnEntity(entity, targetState,false);
                        if (!_removeAfterAnim)
                            _root.RemoveChild(lightningScene);
                    }),
                    new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, targetState)),
                    new FuncIntervalAction(() =>
                    {
                        // The new id is applied, the entity is marked with NeedUpdate and put back
                        // into the entity cache at its reel and line.
                        if (_replaceMap != null && _replaceMap.ContainsKey(drawId))
                        {
                            Game141.Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity,
                                _replaceMap[drawId]);
                            var currentReel = _reelsEngine.GetReelByPosition(pos);
                            var currentLine = _reelsEngine.GetLineByPosition(pos);

                            entity.AddComponent<bool>("NeedUpdate", true);
                            
                            _reelsEngine.EntityCacheHolder.ReplaceEntity(currentReel, currentLine, entity);
                        }
                        // The icon animation stops whether or not the icon was replaced.
                        _reelsEngine.IconAnimationHelper.StopAnimOnEntity(entity, targetState,false);
                    }));
            });
            var animLightning = new ChangeStateAndWaitDurationAction(lightningScene, state, null);
            // With removal after the animation, the scene disappears before the icon step;
            // otherwise the icon step itself removes it.
            if(_removeAfterAnim)
                return new SequenceAction(prepareAnim, animLightning, new FuncIntervalAction(() => _root.RemoveChild(lightningScene)), removePanel);
            else return new SequenceAction(prepareAnim, animLightning, removePanel);
        }

    }
}
