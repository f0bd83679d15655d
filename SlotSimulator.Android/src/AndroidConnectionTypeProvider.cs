/*
 * Reports the current network as WiFi, Mobile or Unknown by asking the connectivity manager on
 * every read, and raises ConnectionTypeChange only when that value differs from the last one seen.
 * A broadcast receiver passed in signals possible changes; the provider subscribes to it in the
 * constructor and unsubscribes in Dispose. The last-seen type is captured at construction, so the
 * first event fires only if the network differs from its state at that moment.
 */
using Android.Content;
using Android.Net;
using Solrivex.Common;
using System;

namespace SlotSimulator.Android
{
    public class AndroidConnectionTypeProvider : IConnectionTypeProvider
    {
        private readonly ConnectionTypeBroadcastReceiver _connectionTypeReceiver;

        private ConnectivityManager _connectivityManager;

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check.
        /// </summary>
        public event Action<ConnectionType> ConnectionTypeChange = delegate { };

        private ConnectionType _connectionType;

        public AndroidConnectionTypeProvider(Context context, ConnectionTypeBroadcastReceiver connectionTypeReceiver)
        {
            _connectivityManager = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            // Must follow the manager assignment, because the property reads _connectivityManager.
            _connectionType = ConnectionType;
            _connectionTypeReceiver = connectionTypeReceiver;
            _connectionTypeReceiver.ConnectionTypeChange += OnConnectionTypeChange;
        }

        public ConnectionType ConnectionType
        {
            get
            {
                // After Dispose the manager is null, so this property then reports Unknown.
                if (_connectivityManager == null || _connectivityManager.ActiveNetworkInfo == null)
                {
                    return ConnectionType.Unknown;
                }

                NetworkInfo activeNetwork = _connectivityManager.ActiveNetworkInfo;

                if (activeNetwork == null || !activeNetwork.IsConnectedOrConnecting)
                {
                    return ConnectionType.Unknown;
                }
                if (activeNetwork.Type == ConnectivityType.Wifi)
                {
                    return ConnectionType.WiFi;
                }

                // Any connected network that is not WiFi, such as ethernet, is reported as Mobile.
                return ConnectionType.Mobile;
            }
        }

        private void OnConnectionTypeChange()
        {
            ConnectionType newType = ConnectionType;

            // Repeated broadcasts that leave the type unchanged raise no event.
            if (_connectionType != newType)
            {
                _connectionType = newType;
                ConnectionTypeChange(newType);
            }
        }

        #region Dispose
        ~AndroidConnectionTypeProvider()
        {
            // Dispose(false) does no work, since only the disposing branch frees anything.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free other state (managed objects).
                _connectionTypeReceiver.ConnectionTypeChange -= OnConnectionTypeChange;
                ConnectivityManager connectivityManager = _connectivityManager;

                if (connectivityManager != null)
                {
                    _connectivityManager = null;
                    connectivityManager.Dispose();
                }
            }
        }
        #endregion
    }
}
