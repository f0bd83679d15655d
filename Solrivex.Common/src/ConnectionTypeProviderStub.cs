/*
 * Always reports WiFi; the change event is declared but never raised.
 */
using System;

namespace Solrivex.Common
{
    public class ConnectionTypeProviderStub : IConnectionTypeProvider
    {
        public ConnectionType ConnectionType => ConnectionType.WiFi;

        public event Action<ConnectionType> ConnectionTypeChange;
    }
}
