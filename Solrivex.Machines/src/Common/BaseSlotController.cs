/*
 * Base for slot controllers: the constructor hands itself to its view through InitController
 * before storing the container, so the view's Controller property works from then on.
 */
using Pulse;

namespace Solrivex.Machines.Slots.Common
{
    public abstract class BaseSlotController<T> : ISlotController where T : ISlotVIew
    {
        protected T View;
        protected ServiceContainer Container;
        
        protected BaseSlotController(T view, ServiceContainer container)
        {
            View = view;
            View.InitController(this);
            Container = container;
        }

        public virtual void SlotLoadFinished()
        {
        }
    }
}
