/*
 * Wraps the callback-based wearable API client in Tasks. Connect builds a client with the wearable
 * API and this object as listener, and returns a task that the connection callbacks complete or
 * fault. GetConnectedNodes then queries connected nodes and completes through OnResult. The query
 * needs the client that Connect builds, and after Disconnect it yields null.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Wearable;
using Android.OS;
using Android.Runtime;
using MetroLog;

namespace Solrivex.Android.Wearable
{
    class GoogleWearableClient : Java.Lang.Object, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener, IResultCallback
    {
        private readonly Activity _activity;
        private GoogleApiClient _googleApiClient;
        private TaskCompletionSource<object> _taskCompleter;
        private TaskCompletionSource<INodeApiGetConnectedNodesResult> _connectedNodesCompleter;

        readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(GoogleWearableClient));

        public GoogleWearableClient()
        { }


        public GoogleWearableClient(Activity activity)
        {
            _activity = activity;
        }

        public void OnConnected(Bundle connectionHint)
        {
            Log.Trace("Successfully connected");
            _taskCompleter.TrySetResult(null);
        }

        public void OnConnectionSuspended(int cause)
        {
            Log.Trace("Connection suspended");
            // Suspension and failure both fault the connect task with NotSupportedException
            // carrying the cause code or result text. TrySet ignores any callback after the task
            // has already completed.
            _taskCompleter.TrySetException(new NotSupportedException(cause.ToString()));
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            Log.Trace("Failed to connect");
            _taskCompleter.TrySetException(new NotSupportedException(result.ToString()));
        }

        public void OnResult(Java.Lang.Object result)
        {
            // The Java result object is cast through JNI to the connected-nodes interface before
            // it completes the pending query.
            var connectedNodesResult = result.JavaCast<INodeApiGetConnectedNodesResult>();
            _connectedNodesCompleter.TrySetResult(connectedNodesResult);
        }

        public Task Connect()
        {
            var builder = new GoogleApiClient.Builder(_activity);
            builder.AddApi(WearableClass.Api);
            builder.AddConnectionCallbacks(this);
            builder.AddOnConnectionFailedListener(this);

            _googleApiClient = builder.Build();
            _taskCompleter = new TaskCompletionSource<object>();
            _googleApiClient.Connect();

            return _taskCompleter.Task;
        }

        public void Disconnect()
        {
            try
            {
                // Clearing the field makes later queries return null immediately. Any exception is
                // only logged, so callers never see it.
                if (_googleApiClient != null)
                {
                    _googleApiClient.Disconnect();
                    _googleApiClient = null;
                }
            }
            catch (Exception ex)
            {
                Log.Trace("Disconnect thrown an exception", ex);
            }
        }

        public Task<INodeApiGetConnectedNodesResult> GetConnectedNodes()
        {
            if (_googleApiClient == null)
            {
                // With no client, the query completes at once with null, which the tracker treats
                // as no nodes.
                return Task.FromResult((INodeApiGetConnectedNodesResult)null);
            }

            _connectedNodesCompleter = new TaskCompletionSource<INodeApiGetConnectedNodesResult>();

            WearableClass.NodeApi.GetConnectedNodes(_googleApiClient).SetResultCallback(this);

            return _connectedNodesCompleter.Task;
        }
    }
}
