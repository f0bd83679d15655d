/*
 * Cheat node that raises Selected on a touch-up instead of handling swipes, built with reel index
 * 0. It accepts the event so that a second call for the same event does nothing.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Cheat
{
    public class IconCheatNode : CheatNode
    {
        /// <summary>
        /// Starts with an empty delegate, so Selected() can be invoked without a null check.
        /// </summary>
        public event System.Action Selected = () => { };

        public IconCheatNode(ServiceContainer container, Pulse.Game game) : base(container, game, 0)
        {
            // The base OnInitialize subscribes this same override again, and the IsAccepted check
            // stops that second call from firing Selected twice.
            TouchEvent += DoSwipeTouch;
        }

        public override void DoSwipeTouch(Node arg1, AbstractTouchEvent arg2)
        {
            var te = arg2 as UpEvent;
            if (te != null && !arg2.IsAccepted)
            {
                arg2.Accept();
                Selected();
            }
        }
    }
}
