/*
 * Adds stop and scroll-to-position operations to the scene library's ScrollBehavior.
 */
using Pulse.Scene;

namespace Solrivex.Common.Scroll {
    public abstract class GameScrollBehaviorBase : ScrollBehavior {
        public abstract void StopScroll();
        public abstract void ScrollToPosition(float start, float pathToGo, int duration);
    }
}
