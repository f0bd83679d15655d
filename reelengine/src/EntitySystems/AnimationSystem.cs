/*
 * Advances the animation actions stored in each ProcessAnimation entity by the frame's elapsed
 * milliseconds and drops the actions that finish. When a finished action leaves its entity with no
 * actions, DrawAnimation is removed from every entity that has it, except those whose
 * KeepLastAnimationFrame flag is true. Both entity sets come from filters built once in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Index = Pulse.Entities.Index;

namespace ReelEngine.EntitySystems
{
    public class AnimationSystem : AbstractSystem
    {
        private readonly Index _drawAnimationIndex;

        private readonly Index _processAnimationIndex;

        private readonly Index _keepLastAnimationFrameIndex;

        private readonly IArrayHolder<Entity> _processAnimationEntities;

        private readonly IArrayHolder<Entity> _drawAnimationSymbols;

        public AnimationSystem(Engine engine) : base(engine)
        {
            _processAnimationIndex = engine.GetComponentIndex("ProcessAnimation");
            _drawAnimationIndex = engine.GetComponentIndex("DrawAnimation");
            _keepLastAnimationFrameIndex = engine.GetComponentIndex("KeepLastAnimationFrame");

            var drawableFilter = engine.GetFilterByIndex(_drawAnimationIndex);
            _drawAnimationSymbols = engine.GetEntities(drawableFilter);

            var processAnimationFilter = engine.GetFilterByIndex(_processAnimationIndex);
            _processAnimationEntities = engine.GetEntities(processAnimationFilter);
        }

        public override void Update(GameTime time)
        {
            var entities = _processAnimationEntities.Array;

            foreach (var entity in entities)
            {
                var actions = entity.Get<SetArray<AbstractAction>>(_processAnimationIndex);

                for (int i = 0; i < actions.Array.Length; i++)
                {
                    var action = actions.Array[i];

                    action.Step(time.ElapsedTime.Milliseconds);

                    if (action.IsDone)
                    {
                        actions.Remove(action);

                        var animatedSymbols = _drawAnimationSymbols.Array;

                        for (int j = 0; j < animatedSymbols.Length; j++)
                        {
                            // The flag counts only when the component exists and is true;
                            // HasComponent is checked first so entities without it are not read.
                            var keepLastFrame = animatedSymbols[j].HasComponent<bool>(_keepLastAnimationFrameIndex) && animatedSymbols[j].Get<bool>(_keepLastAnimationFrameIndex);
                            // The clearing is not limited to the entity whose action finished.
                            // With two actions, the first to finish leaves one in the list and
                            // nothing is cleared. The second empties the list and clears
                            // DrawAnimation on every entity that is not kept.
                            if (!actions.Array.Any() && !keepLastFrame)
                            {
                                animatedSymbols[j].RemoveComponent("DrawAnimation");
                            }
                        }
                    }
                }
            }
        }
    }
}
