namespace Pulse.Events
{
    /// <summary>
    /// Base event with an accepted flag that handlers can set or clear; it starts not accepted.
    /// </summary>
    public abstract class Event
    {
        private bool _accept;

        /// <summary>
        /// Indica si el evento fue procesado
        /// </summary>
        public bool IsAccepted
        {
            get { return _accept; }
        }

        /// <summary>
        /// Indica que el evento fue procesado
        /// </summary>
        public void Accept ()
        {
            _accept = true;
        }

        /// <summary>
        /// Indica que el evento no fue procesado.
        /// </summary>
        public void Ignore ()
        {
            _accept = false;
        }
    }
}
