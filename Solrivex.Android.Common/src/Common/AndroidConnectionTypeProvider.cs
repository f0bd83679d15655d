/*
 * Reports whether the device is on Wi-Fi, on another network or on none, and raises
 * ConnectionTypeChange when that answer changes. The injected broadcast receiver only signals that
 * something happened. The provider then re-reads the active network and compares it with the last
 * value it stored, so listeners get each distinct type once rather than one event per broadcast.
 */
using System;
using Android.Content;
using Android.Net;
using Solrivex.Common;

namespace Solrivex.Android.Common
{
    public class AndroidConnectionTypeProvider : IConnectionTypeProvider, IDisposable
    {
        /// <summary>
        /// Starts with an empty handler so Invoke never meets a null delegate, even with no
        /// subscribers.
        /// </summary>
        public event System.Action<ConnectionType> ConnectionTypeChange = _ => { };
        
        private ConnectivityManager _connectivityManager;
        
        /// <summary>
        /// Any exception from the system call is swallowed and turned into null, which
        /// ConnectionType reports as Unknown.
        /// </summary>
        private NetworkInfo ActiveNetworkInfo
        {
            get
            {
                try
                {
                    return _connectivityManager?.ActiveNetworkInfo;
                }
                catch
                {
                    // ignored
                }
                
                return null;
            }
        }
        
        public ConnectionType ConnectionType
        {
            get
            {
                NetworkInfo activeNetworkInfo = ActiveNetworkInfo;
                
                if (activeNetworkInfo is null)
                {
                    return ConnectionType.Unknown;
                }

                // A network that exists but is neither connected nor connecting counts as no
                // connection.
                if (activeNetworkInfo is {IsConnectedOrConnecting: false})
                {
                    return ConnectionType.Unknown;
                }

                if (activeNetworkInfo.Type == ConnectivityType.Wifi)
                {
                    return ConnectionType.WiFi;
                }
                
                // Every connected type except Wifi, such as mobile or ethernet, is reported as
                // Mobile.
                return ConnectionType.Mobile;
            }
        }
        
        private readonly ConnectionTypeBroadcastReceiver _connectionTypeReceiver;
        
        private ConnectionType _connectionType;
        
        public AndroidConnectionTypeProvider(Context context, ConnectionTypeBroadcastReceiver connectionTypeReceiver)
        {
            _connectivityManager = (ConnectivityManager) context.GetSystemService(Context.ConnectivityService);
            // The manager must be assigned before this read, or the baseline would always be
            // Unknown. The baseline is also taken before subscribing, so the first broadcast is
            // compared against it.
            _connectionType = ConnectionType;
            _connectionTypeReceiver = connectionTypeReceiver;
            _connectionTypeReceiver.ConnectionTypeChange += OnConnectionTypeChange;
        }
        
        private void OnConnectionTypeChange()
        {
            ConnectionType connectionType = ConnectionType;
            // Example: WiFi is stored and a broadcast arrives while the type is still WiFi, so
            // nothing fires. If the type is now Unknown, Unknown is stored and sent to listeners.
            if (_connectionType != connectionType)
            {
                _connectionType = connectionType;
                ConnectionTypeChange.Invoke(connectionType);
            }
        }
        
        /// <summary>
        /// Dispose(false) releases nothing; only an explicit Dispose unsubscribes and frees the
        /// manager.
        /// </summary>
        ~AndroidConnectionTypeProvider()
        {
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
                _connectionTypeReceiver.ConnectionTypeChange -= OnConnectionTypeChange;
                // The field is cleared before disposing, so later reads go through the
                // null-conditional and yield Unknown instead of touching a disposed object.
                ConnectivityManager d = _connectivityManager;
                if (d is not null)
                {
                    _connectivityManager = null;
                    d.Dispose();
                }
            }
        }
    }
}
