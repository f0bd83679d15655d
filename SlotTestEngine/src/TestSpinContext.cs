/*
 * Holds the spin objects for a test run and a service container that is created lazily; Clear
 * releases both, and the next Container read builds a new, empty container.
 */
using Pulse;

namespace SlotTestEngine
{
    public class TestSpinContext 
    {
        ServiceContainer _conteiner;

        private object[] _spin;

        public TestSpinContext(object[] spin)
        {
            this._spin = spin;
        }

        public object[] Spins
        {
            get
            {
                return this._spin;
            }
        }

        public void Clear()
        {
            // Spins returns null after this, because _spin is set only in the constructor.
            _spin = null;
            _conteiner = null;
        }


        public ServiceContainer Container {
            get {
                if (_conteiner == null)
                {
                    _conteiner = new ServiceContainer();
                }

                return _conteiner;
            }
        }
    }
}
