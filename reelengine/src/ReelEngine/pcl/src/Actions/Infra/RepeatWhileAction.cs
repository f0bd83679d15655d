/*
 * Action that runs a wrapped action repeatedly, restarting it each time it finishes while a
 * condition returns true.
 */
using System;
using Pulse.Actions;

namespace reelengine.pcl.src.Actions.Infra
{
    public class RepeatWhileAction : AbstractAction
    {
        private readonly AbstractAction _action;
        private Func<bool> _condition;
        
        public RepeatWhileAction(AbstractAction action, Func<bool> condition)
        {
            _condition = condition;
            _action = action;
        }

        public override void Begin()
        {
            base.Begin();
            _action.Begin();
        }

        public override void End()
        {
            _action.End();
            base.End();
        }

        /// <summary>
        /// When the inner Step reports completion, a true condition restarts the inner action and
        /// keeps this action running, and a false one ends it; while the inner action is still
        /// running, this action never ends.
        /// </summary>
        protected override bool Update(float elapsedtime, float lastupdatetime)
        {
            if (_action.Step(lastupdatetime))
            {
                if (_condition())
                {
                    _action.Begin();
                    if (Loop != null) Loop();
                    return false;
                }

                return true;
            }

            return false;
        }

        private Action Loop;
    }
}
