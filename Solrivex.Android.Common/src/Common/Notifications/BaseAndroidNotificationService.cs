/*
 * Connects a platform-specific push subclass to the backend push API and passes incoming messages
 * on to subscribers. Subclasses implement RegisterInternal and UnRegisterInternal and report back
 * through OnRegistered and OnUnRegistered. Register and UnRegister wrap those hooks and log any
 * exception instead of throwing. Register and unregister requests share one task chain in
 * _completion, guarded by _syncLock, so each new backend call is appended after the previous one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Com.Appsflyer;
using Solrivex.Common.Notifications;
using Solrivex.Common.Services;
using static Solrivex.Common.Services.Properties;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Push;
using Solrivex.Network.Api.Push.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;
using static Solrivex.Shared.Utils.FuncEx;

namespace Solrivex.Android.Common.Notifications
{
    public abstract class BaseAndroidNotificationService : INotificationsService, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<BaseAndroidNotificationService>();

        protected readonly Activity Activity;
        private readonly PushApiService _pushService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IClientProperties _clientProperties;

        protected abstract Task RegisterInternal();
        protected abstract void UnRegisterInternal();

        /// <summary>
        /// Starts with an empty handler so that raising the event with no subscribers does not
        /// throw a NullReferenceException.
        /// </summary>
        public event Action<INotificationMessage> ReceiveMessage = a => { };

        /// <summary>
        /// Tail of the chain of backend push calls. It stays null until the first OnRegistered or
        /// OnUnRegistered call starts it, and it is only read or replaced under _syncLock.
        /// </summary>
        private Task _completion = null;
        private readonly object _syncLock = new object();

        public BaseAndroidNotificationService(Activity activity, PushApiService pushService, ISessionHolder sessionHolder, IClientProperties clientProperties)
        {
            _pushService = pushService;
            _sessionHolder = sessionHolder;
            Activity = activity;
            _clientProperties = clientProperties;
        }

        public async Task Register()
        {
            try
            {
                // Exceptions from the subclass hook, whether thrown synchronously or from the
                // awaited task, are caught and logged below, so Register's task does not fault
                // from them.
                await RegisterInternal().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error("Registration Error {0}", e);
            }
        }

        public void UnRegister()
        {
            try
            {
                UnRegisterInternal();
            }
            catch (Exception e)
            {
                Log.Error("Unregistration Error {0}", e);
            }
        }

        private int StringToInt(string value)
        {
            // XORs the character codes together, so "ab" gives 97 ^ 98 = 3. An empty string makes
            // Aggregate throw InvalidOperationException.
            return value.Select(ch => (int) ch).Aggregate((ch, a) => a ^ ch);
        }

        protected async void OnRegistered(string registrationId)
        {
            // Only a non-empty id with an existing session token reaches the backend; otherwise
            // the call does nothing.
            if (!string.IsNullOrEmpty(registrationId) && _sessionHolder.SessionToken != null)
            {
                lock (_syncLock)
                {
                    // The first call starts the chain and also passes the id to AppsFlyer as the
                    // uninstall token. Later calls only append another register request after
                    // whatever is pending, which keeps the requests in call order.
                    if (_completion == null)
                    {
                        _completion = 
                                Do(Try<string, Exception>(Make(() => _pushService.RegisterForPushNotifications(
                                           new RegisterForPushNotificationsRequest()
                                           {
                                               Session = _sessionHolder.SessionToken, 
                                               DeviceToken = registrationId
                                           }))));
                        AppsFlyerLib.Instance.UpdateServerUninstallToken( this.Activity.ApplicationContext , registrationId);
                    }
                    else
                    {
                        _completion = _completion.Then(() =>
                                Do( Try<string, Exception>( Make( () => _pushService.RegisterForPushNotifications( 
                                                 new RegisterForPushNotificationsRequest()
                                                 {
                                                     Session = _sessionHolder.SessionToken, 
                                                     DeviceToken = registrationId
                                                 }))))
                            );
                    }
                }
            }
        }

        /// <summary>
        /// There is no session check here, unlike OnRegistered. The request carries whatever
        /// SessionToken holds when it is built, and it is queued the same way as a register call.
        /// </summary>
        protected async void OnUnRegistered()
        {
            lock (_syncLock)
            {
                if (_completion == null)
                {
                    _completion = Do(
                            Try<string, Exception>(
                                Make(() => _pushService.UnregisterForPushNotifications(new BaseRequest()
                                           {
                                               Session = _sessionHolder.SessionToken
                                           }))));
                }
                else
                {
                    _completion = _completion.Then(() =>
                            Do(Try<string, Exception>(Make(() => _pushService.UnregisterForPushNotifications(new BaseRequest()
                                       {
                                           Session = _sessionHolder.SessionToken
                                       }))))
                        );
                }
            }
        }

        private void OnMessageReceived(AndroidNotificationMessage message)
        {
            Log.Info("Receive Push: {0} - {1}", message.Type, message.Message);
            ReceiveMessage(message);
        }

        /// <summary>
        /// Resolves the background for a local push type through GetBackTracking, passing "default"
        /// as the fallback plus the values from the type's extended info and from the default
        /// extended info.
        /// </summary>
        private string GetLocalPushBg( string type )
        {
            return _clientProperties.GetBackTracking(
                "default",
                LocalPush.GetExtendedInfo( type ).Background,
                LocalPush.DefaultExtendedInfo.Background );
        }
        
        private string GetIsCroppedLocalPush( string type )
        {
            // Uses the same lookup with false as the fallback, and returns the result as the
            // string "true" or "false".
            return _clientProperties.GetBackTracking(
                false,
                LocalPush.GetExtendedInfo( type ).Cropped,
                LocalPush.DefaultExtendedInfo.Cropped ) ? "true" : "false";
        }

        private float GetTitleSize( string type )
        {
            // The title and message sizes use 0 as their fallback.
            return _clientProperties.GetBackTracking(
                0f,
                LocalPush.GetExtendedInfo(type).TitleSize,
                LocalPush.DefaultExtendedInfo.TitleSize);
        }

        private float GetMessageSize( string type )
        {
            return _clientProperties.GetBackTracking(
                0f,
                LocalPush.GetExtendedInfo(type).MessageSize,
                LocalPush.DefaultExtendedInfo.MessageSize);
        }

        /// <summary>
        /// Does nothing here; subclasses override it to release their own resources.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
