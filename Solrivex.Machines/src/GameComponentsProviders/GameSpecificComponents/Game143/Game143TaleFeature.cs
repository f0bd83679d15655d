/*
 * Drives tail visuals on reel icons whose drawable index is in a configured set. When an unfrozen
 * reel accelerates, matching icons switch to the show state. When an unfrozen reel changes
 * direction, matching icons outside the visible rows start the hide animation. A shared counter
 * goes up when a hide animation starts and down when that icon's hide state exits. The Stopping
 * state's enter action waits on this counter. Engine handlers are attached in Initialize and
 * removed in Deinitialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143
{
    /// <summary>
    /// Shows tail states on matching icons as a reel accelerates, and plays hide-tail animations on
    /// icons in the extra rows above and below the visible area when a reel changes direction.
    /// </summary>
    public class Game143TaleFeature : ResponseDependentGameComponentProvider
    {
        readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngine _reelEngine;
        /// <summary>
        /// Matched with Contains against each entity's DrawableIndex component, so an empty set
        /// produces no tail effects.
        /// </summary>
        private readonly IEnumerable<int> _iconIds;
        private readonly string _showTaleState;
        /// <summary>
        /// The hide name both starts the animation and finds the icon state whose exit ends it, so
        /// the icon's state machine must have a state with this id.
        /// </summary>
        private readonly string _hideTaleState;

        /// <summary>
        /// Number of hide animations started whose hide state has not yet exited; Stopping cannot
        /// finish until it is back to zero.
        /// </summary>
        private int _animations = 0;


        public Game143TaleFeature(ServiceContainer container, IEnumerable<int> iconIds,
            string showTaleState = "show",
            string hideTaleState = "hide") : base(container)
        {
            _container = container;
            _iconIds = iconIds;
            _showTaleState = showTaleState;
            _hideTaleState = hideTaleState;
            
            // The as cast leaves null for any other engine type, and Initialize would then fail
            // when subscribing.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
        }

        public override void Initialize()
        {
            base.Initialize();
            
            _reelEngine.ReelDirectionChanged += ReelEngineOnReelDirectionChanged;
            _reelEngine.ReelAccelerated += ReelEngineOnReelAccelerated;
            
            // Stopping waits until every hide-tail animation has finished, so reels never settle
            // while tails are still playing.
            _gameStateMachine.Stopping.EnterAction = 
                new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                    new ConditionAction(() => {
                        return _animations == 0;
                    }));
        }

        protected override void Deinitialize()
        {
            _reelEngine.ReelDirectionChanged -= ReelEngineOnReelDirectionChanged;
            _reelEngine.ReelAccelerated -= ReelEngineOnReelAccelerated;
            
            base.Deinitialize();
        }

        private void ReelEngineOnReelAccelerated(int reel)
        {
            // Icons on frozen reels are left in their current state.
            if (!_reelEngine.FrozenReels.Contains(reel))
            {
                // Walks every row, including the AdditionalUpLines rows above the visible area,
                // which start at negative indexes.
                for (int current_line = -(int) _reelEngine.InternalConfig.AdditionalUpLines; current_line < (int) _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines; current_line++)
                {
                    // With AdditionalUpLines 1 and an internal LineCount of 5, the loop visits
                    // rows -1 to 3, five rows in all.
                    var entities = _reelEngine.GetReelStopedEntities(reel, current_line);

                    foreach (var e in entities)
                    {
                        var drawableIndex = e.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        if (_iconIds.Contains(drawableIndex))
                        {
                            // This only switches state and starts no animation, so the counter
                            // that Stopping waits on is untouched.
                            _reelEngine.SwitchIconToState(e, _showTaleState);
                            
                        }
                    }
                }
            }
        }

        private void ReelEngineOnReelDirectionChanged(int reel)
        {
            if (!_reelEngine.FrozenReels.Contains(reel))
            {
                // The loop bounds come from InternalConfig, but the visible-row test uses
                // ReelConfig. Example: internal LineCount 5, AdditionalUpLines 1 and visible
                // LineCount 3 give rows -1 to 3, and only rows -1 and 3 are animated.
                for (int line = -(int) _reelEngine.InternalConfig.AdditionalUpLines; line < (int) _reelEngine.InternalConfig.LineCount - _reelEngine.InternalConfig.AdditionalUpLines; line++)
                {
                    // Only rows outside the visible area get the hide animation.
                    if (line >= 0 && line < _reelEngine.ReelConfig.LineCount)
                        continue;

                    var entities = _reelEngine.GetReelStopedEntities(reel, line);

                    foreach (var entity in entities)
                    {
                        var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        if (_iconIds.Contains(drawableIndex))
                        {
                            // The count is raised before the animation starts, so the Stopping
                            // condition never sees zero while this animation is pending.
                            _animations++;
                            _reelEngine.StartAnimation(entity, _hideTaleState);
                            // The handler is declared before it is assigned so that it can
                            // unsubscribe itself; each animation decrements the counter exactly
                            // once.
                            Action action = null;
                            action = () =>
                            {
                                // The animation is stopped and the count lowered first; the
                                // handler then detaches itself so a later exit of the same state
                                // cannot lower the count again.
                                _reelEngine.StopAnimation(entity, _hideTaleState);
                                _animations--;
                                entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                    .FindStateById(_hideTaleState).Exited -= action;
                            };
                            // Subscribed to the state of this entity's own icon node, so each
                            // handler tracks exactly one animation.
                            entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(_hideTaleState).Exited += action;
                        }
                    }
                }
            }
        }
    }
}
