/*
 * Applies no scrolling physics: each input call is re-raised as an event, with Move and Up packed
 * into ScrollArgs, so listeners act on the raw gesture. SetParams ignores the sizes it is given.
 */
using System;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Common.Scroll
{
    public class EmptyScrollBehavior : ScrollBehavior
    {
        public override void Cancel() => Canceled();

        public override void Down(Vector2D position) => MadeDown(position);

        public override void Move(Vector2D position, float dx, float dy, float dt) =>
            Moved(new ScrollArgs { Position = position, Dx = dx, Dy = dy, Dt = dt });

        public override void Up(Vector2D position, float dx, float dy, float dt) =>
            MadeUp(new ScrollArgs { Position = position, Dx = dx, Dy = dy, Dt = dt });
        /// <summary>
        /// Events start with empty handlers, so raising them needs no null check.
        /// </summary>
        public event Action Canceled = () => {};

        public event Action<Vector2D> MadeDown = a => {};

        public event Action<ScrollArgs> Moved = a => {};

        public event Action<ScrollArgs> MadeUp = a => {};

        public override void SetParams(Size scrollSize, Size contentSize)
        {
        }
    }
}
