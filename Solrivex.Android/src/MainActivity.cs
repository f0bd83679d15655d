/*
 * Main game activity. It declares the deep-link filters and builds the platform bootstrapper.
 * After bootstrapping, if attribution settings are not yet valid, it connects to the Play install
 * referrer service and waits for the connection callback. It passes any referrer string to the
 * deep-link processor and its parsed values to the attribution service, then starts attribution.
 * InstallReferrerStateListener turns the Java callbacks into an awaitable task.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Com.Android.Installreferrer.Api;
using Solrivex.Android.Common;
using Solrivex.Common;
using Solrivex.Common.Attribution;
using Solrivex.Common.Services;
using Uri = Android.Net.Uri;

namespace Solrivex.Android
{
    /// <summary>
    /// SingleTask keeps one instance, so deep links reach the running activity. The filters accept
    /// the solrivex scheme with any host, the Facebook app path, the solrivex open host and the
    /// app.link domain.
    /// </summary>
    [Activity(Label = "Solrivex Slots", 
        Theme = "@style/Theme.Splash",
        ScreenOrientation = ScreenOrientation.SensorLandscape,
        LaunchMode = LaunchMode.SingleTask,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, 
        Icon = "@drawable/icon",
        RoundIcon = "@drawable/ic_launcher",
        Exported = true)]
    [IntentFilter(new [] { Intent.ActionView },
        DataScheme = "solrivex",
        DataHost = "*",
        Categories = new [] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    [IntentFilter(new [] { Intent.ActionView },
        DataScheme = "https",
        DataHost = "apps.facebook.com",
        DataPathPrefix = "/solrivex-slots",
        Categories = new [] { Intent.CategoryDefault, Intent.CategoryBrowsable })]
    [IntentFilter(new[] { Intent.ActionView },
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
        DataScheme = "solrivex",
        DataHost = "open")]
    [IntentFilter(new[] { Intent.ActionView },
        Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
        DataScheme = "https",
        DataHost = "solrivexslot.app.link")]
    public class MainActivity : MainActivityBase
    {
        protected override Solrivex.Lobby.Common.Bootstrapper CreateBootstrapper()
        {
            var bootstrapper = new AndroidBootstrapper(
                this,
                _deviceFileSystem,
                _localFileSystem,
                _fileSystemLock,
                _settingsManager,
                _serializer,
                _appsFlyer,
                _launchOptionsStore,
                _deepLinkProcessor,
                _fbLogger);
            // Referrer work is posted to the UI thread. Because InitReferrer is async void, it
            // catches its own exceptions.
            RunOnUiThread(() =>
            {
                InitReferrer(bootstrapper.AttributionService, bootstrapper.AttributionSettings, _deepLinkProcessor);
            });

            return bootstrapper;
        }

        private async void InitReferrer(IAttributionService attributionService, IAttributionSettings attributionSettings, DeepLinkProcessor deepLinkProcessor)
        {
            try
            {
                // When the settings are already valid, nothing happens here, including
                // StartInitialization.
                if (!attributionSettings.IsValid())
                {
                    var referrerClient = InstallReferrerClient.NewBuilder(this).Build();
                    var installReferrerStateListener = new InstallReferrerStateListener();
                    
                    Log.Info($"Referrer starting connection");
                    referrerClient.StartConnection(installReferrerStateListener);
                    
                    // Waits until the service finishes setup or disconnects. ConfigureAwait(false)
                    // lets the rest run off the UI thread.
                    await installReferrerStateListener.Completion.Task.ConfigureAwait(false);
                    // Reads InstallReferrer only when the client is ready, so a failed connection
                    // still reaches initialization below.
                    Log.Info($"Referrer request result: IsReady {referrerClient.IsReady}; Referrer : {(referrerClient.IsReady ? referrerClient.InstallReferrer?.InstallReferrer : null)}");
                    if (referrerClient.IsReady &&
                        referrerClient.InstallReferrer?.InstallReferrer != null)
                    {
                        // The raw referrer string is kept as launch arguments for deep-link
                        // handling.
                        deepLinkProcessor.LaunchArguments = referrerClient.InstallReferrer.InstallReferrer;
                        var queryParams = ParseQuery(referrerClient.InstallReferrer.InstallReferrer);
                        // Only the values go to SetStoreParameter, one call per parsed parameter.
                        // The keys are only logged.
                        foreach (var key in queryParams.Keys)
                        {
                            Log.Info($"Parsed install Referrer param {key}: {queryParams[key]}");
                            attributionService.SetStoreParameter(queryParams[key]);
                        }
                    }

                    // Reached whether or not a referrer was read. Its task is not awaited.
                    attributionService.StartInitialization().ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                // An exception before StartInitialization means attribution is not started from
                // here.
                Log.Error("Exception on processing Install Referrer", e);
            }
        }
    }

    public class InstallReferrerStateListener : Java.Lang.Object, IInstallReferrerStateListener
    {
        /// <summary>
        /// TrySetResult means only the first callback decides the result. A later disconnect is
        /// ignored.
        /// </summary>
        public TaskCompletionSource<bool> Completion { get; } = new TaskCompletionSource<bool>();

        #region Implementation of IInstallReferrerStateListener

        public void OnInstallReferrerServiceDisconnected()
        {
            Completion.TrySetResult(false);
        }

        /// <summary>
        /// The response code is ignored. InitReferrer checks IsReady before reading the referrer.
        /// </summary>
        public void OnInstallReferrerSetupFinished(int p0)
        {
            Completion.TrySetResult(true);
        }

        #endregion
    }
}
