/*
 * Builds a timed sequence that plays a named animation on the icon stopped at one reel position
 * and, by default, waits for the animation's length and then stops it. The engine is taken from
 * the container once, at construction. The icon is looked up only when the action is built, so it
 * reflects the board at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.EntityActions
{
    public class PlayIconAnimationAction : BuildAction
    {
        private readonly ServiceContainer _container;
        private readonly MultiSceneReelsEngine _reelsEngine;
        private readonly int _pos;
        private readonly bool _waitTillCompleted;
        private readonly bool _stopAtEnd;
        private readonly string _animation;

        public PlayIconAnimationAction(ServiceContainer container,
            int pos, string animation, bool waitTillCompleted = true, 
                bool stopAtEnd = true)
        {
            _container = container;
            _pos = pos;            
            _animation = animation;
            _waitTillCompleted = waitTillCompleted;
            _stopAtEnd = stopAtEnd;
            // The cast assumes the container's game engine is a MultiSceneReelsEngine; any other
            // engine type makes construction throw InvalidCastException.
            _reelsEngine = (MultiSceneReelsEngine) container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
        }

        protected override AbstractAction Build()
        {
            // Only the first stopped entity at the position is used; if there is none, icon is
            // null and is passed on as it is.
            var icon = _reelsEngine.GetReelStopedEntities(_pos, true).FirstOrDefault();
            var seq = new List<AbstractAction>();
            seq.Add(
                new FuncIntervalAction(() => _reelsEngine.StartAnimation(icon, _animation))
            );

            if (_waitTillCompleted)
            {
                // The wait length is read when the action is built, from the same icon and
                // animation name that the start step uses.
                seq.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(icon, _animation)));
                seq.Add(
                    new FuncIntervalAction(() =>
                    {
                        // With stopAtEnd false the animation is left running after the wait, but
                        // the sequence still lasts for the full animation duration.
                        if (_stopAtEnd)
                        {
                            _reelsEngine.StopAnimation(icon, _animation);
                        }
                    })
                );
            }

            return new SequenceAction(seq);
        }        
    }
}
