/*
 * A check box: accepts the touch, then on release inside its bounds flips Down and calls DoClick.
 */
using Pulse.Content;
using Pulse.Events;

namespace Pulse.Scene
{
    public class CheckBoxNode : AbstractButtonNode
    {
        public CheckBoxNode(Game game, IContentManager contentManager)
            : base(game, contentManager)
        { }

        protected override void OnTouch(AbstractTouchEvent e)
        {
            base.OnTouch(e);
            var up = e as UpEvent;
            if (e is TouchEvent)
            {
                e.Accept();
                return;
            }
            else if (up != null)
            {
                // Only the release location is tested; there is no tracking of movement in
                // between.
                if (IsInPoint(up.UpTouch.Location))
                {
                    Down = !Down;
                    DoClick();
                }
                e.Accept();
                return;
            }
        }
    }
}
