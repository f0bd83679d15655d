/*
 * Turns connection-type changes from the injected provider into a plain connected/disconnected
 * signal. Any type other than Unknown counts as connected, both for IsConnected and for
 * ConnectionChanged. The constructor subscribes to the provider and Dispose removes that
 * subscription.
 */
using System;
using Solrivex.Common;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.Common
{
    public class ConnectionMonitor : IConnectionMonitor, IDisposable
    {
        private readonly IConnectionTypeProvider _connectionTypeProvider;

        /// <summary>
        /// Starts with an empty handler, so OnConnectionTypeChange can raise it without a null
        /// check.
        /// </summary>
        public event Action<bool> ConnectionChanged = _ => { };

        public ConnectionMonitor(IConnectionTypeProvider connectionTypeProvider)
        {
            _connectionTypeProvider = connectionTypeProvider;
            _connectionTypeProvider.ConnectionTypeChange += OnConnectionTypeChange;
        }

        public bool IsConnected { get { return _connectionTypeProvider.ConnectionType != ConnectionType.Unknown; } }

        public void Dispose()
        {
            _connectionTypeProvider.ConnectionTypeChange -= OnConnectionTypeChange;
        }

        private void OnConnectionTypeChange(ConnectionType obj)
        {
            ConnectionChanged(obj != ConnectionType.Unknown);
        }
    }
}
