/*
 * A push button: touching it presses it, moving keeps it pressed only while the touch stays
 * inside, and releasing while pressed clears the press and clicks. Each handled touch event is
 * accepted so it stops there.
 */
using Pulse.Content;
using Pulse.Events;

namespace Pulse.Scene
{
    public class ButtonNode : AbstractButtonNode
    {
        public ButtonNode(Game game, IContentManager contentManager)
            : base(game, contentManager)
        { }

        protected override void OnTouch(AbstractTouchEvent e)
        {
            base.OnTouch(e);
            if (e is TouchEvent)
            {
                Down = true;
                e.Accept();
            }
            else if (e is CancelTouchEvent)
            {
                Down = false;
                e.Accept();
            }
            else if (e is MoveEvent)
            {
                var move = (MoveEvent) e;
                // Moving off the button clears Down, so a later release does not click; moving
                // back on sets it again.
                Down = IsInPoint(move.MoveTouch.Location);
                e.Accept();
            }
            else if (e is UpEvent)
            {
                // Only a release that finds the button still down produces a click.
                if (Down)
                {
                    Down = false;
                    DoClick();
                }
                e.Accept();
            }
        }
    }
}
