/*
 * Gives engine systems a shared base: a back reference to the engine, an active flag that starts
 * true, and an update order that starts at zero. Each of the two values raises its change event
 * only when it really changes. Register and Unregister add the system to, or remove it from, the
 * engine's SystemCollection, which also feeds the engine's UpdateableCollection.
 */
namespace Pulse.Entities
{
    public abstract class AbstractSystem : IUpdateable
    {
        public readonly Engine Engine;
        private bool _active;
        private int _updateOrder;


        protected AbstractSystem (Engine engine)
        {
            Engine = engine;
            _active = true;
        }

        public abstract void Update (GameTime time);

        #region Interface Implementation  
        public event System.Action<IUpdateable> UpdateOrderChanged;
        public event System.Action<IUpdateable> ActiveChanged;

        public bool Active
        {
            get { return _active; }
            set
            {
                // Equal assignments return early, so listeners never get a change event for a
                // no-op set; UpdateOrder behaves the same way.
                if (_active == value) return;
                _active = value;
                if (ActiveChanged != null) ActiveChanged (this);
            }
        }

        public int UpdateOrder
        {
            get { return _updateOrder; }
            set
            {
                if (_updateOrder == value) return;
                _updateOrder = value;
                if (UpdateOrderChanged != null) UpdateOrderChanged (this);
            }
        }
        #endregion

        public void Register()
        {
            Engine.SystemCollection.Add(this);
        }

        public void Unregister()
        {
            Engine.SystemCollection.Remove(this, ComponentRemoveMode.Deinitialize);
        }
    }
}
