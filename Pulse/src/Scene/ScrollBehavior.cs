using System;

namespace Pulse.Scene
{
    /// <summary>
    /// Provides an abstract interface for derived scrolling behaviors.
    /// </summary>
    public abstract class ScrollBehavior
    {
        /// <summary>
        /// Occurs when the scroll changes position.
        /// </summary>
        public event Action<Vector2D> ChangePosition;         

        /// <summary>
        /// Occurs when the scroll stops.
        /// </summary>
        public event Action ScrollFinished;                   

        /// <summary>
        /// Acts when a scrolling has to be aborted. 
        /// </summary>
        public abstract void Cancel();

        /// <summary>
        /// Occurs when user presses the mouse.
        /// </summary>
        /// <param name="position">the mouse position</param>
        public abstract void Down(Vector2D position);

        /// <summary>
        /// Occurs when user moves the mouse.
        /// </summary>
        /// <param name="position">the mouse position</param>
        /// <param name="dx">width</param>
        /// <param name="dy">height</param>
        /// <param name="dt">delta time</param>
        public abstract void Move(Vector2D position, float dx, float dy, float dt);

        /// <summary>
        /// Occurs when user releases the mouse.
        /// </summary>
        /// <param name="position">the mouse position</param>
        /// <param name="dx">width</param>
        /// <param name="dy">height</param>
        /// <param name="dt">delta time</param>
        public abstract void Up(Vector2D position, float dx, float dy, float dt);

        /// <summary>
        /// Occurs when scrollview size or content size change.
        /// </summary>
        /// <param name="scrollSize">content display size</param>
        /// <param name="contentSize">full content size</param>
        public abstract void SetParams(Size scrollSize, Size contentSize);

        /// <summary>
        /// Subclasses report positions through this helper; it does nothing when no one is
        /// subscribed.
        /// </summary>
        protected void OnChangePosition(Vector2D position)
        {
            if (ChangePosition != null) ChangePosition(position);
        }

        /// <summary>
        /// Raised once when inertia settles; ScrollNode uses it to round the position and hide the
        /// bars.
        /// </summary>
        protected void OnScrollFinished()
        {
            if (ScrollFinished != null) ScrollFinished();
        }
    }
}
