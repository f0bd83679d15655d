/*
 * Registers Android implementations of platform services in the Autofac container for the
 * slot-only test app. InitPlatformServices registers the connectivity receiver, the activity, the
 * application context and platform services, calls the base registrations, and then registers
 * test-specific services. Autofac resolves the last registration of a service by default, so
 * entries after base.InitPlatformServices take precedence over any registration the base makes for
 * the same service, while entries before it can be displaced by the base.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Autofac;
using Com.Appsflyer;
using Com.Chartboost.Sdk;
using Facebook;
using Facebook.Android;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Authorization;
using Solrivex.Network.Http;
using InAppBilling.Android;
using MetroLog;
using SlotSimulator.Android.Advertising;
using SlotTestEngine;

namespace SlotSimulator.Android
{
    public class AndroidSlotOnlyBootstrapper : SlotOnlyBootstrapper
    {
        /// <summary>
        /// Static, so constructing another bootstrapper replaces the activity for every instance.
        /// </summary>
        private static global::Android.App.Activity _activity;
        private readonly IAppsFlyerService _androidAppsFlyer;

        public AndroidSlotOnlyBootstrapper(global::Android.App.Activity activity, IDeviceFileSystem deviceFileSystem,
            ILocalFileSystem localFileSystem, ILaunchOptionsStore launchOptionsStore, ITestExitManager exitManager, IAppsFlyerService androidAppsFlyer, int gameId, AdvertisingManager advertisingManager )
            : base(deviceFileSystem, localFileSystem, launchOptionsStore, exitManager, gameId, advertisingManager, activity.ApplicationContext.PackageName)
        {
            _activity = activity;
            _androidAppsFlyer = androidAppsFlyer;
        }

        protected override ContainerBuilder InitPlatformServices(ContainerBuilder builder)
        {
            var receiver = new ConnectionTypeBroadcastReceiver();
            // The receiver is registered with the activity before the container is built, so
            // broadcasts already flow when AndroidConnectionTypeProvider subscribes to it.
            _activity.RegisterReceiver(receiver, new IntentFilter(ConnectivityManager.ConnectivityAction));
            builder.RegisterType<SharingServiceStub>().As<ISharingService>();
            // ExternallyOwned keeps the container from disposing the receiver and the context when
            // the container itself is disposed.
            builder.RegisterInstance(receiver).As<ConnectionTypeBroadcastReceiver>().ExternallyOwned();
            builder.RegisterInstance(_activity.ApplicationContext).As<Context>().ExternallyOwned();
            // Without ExternallyOwned, the container disposes this instance when it is disposed.
            builder.RegisterInstance(_androidAppsFlyer).As<IAppsFlyerService>();
            builder.RegisterType<AndroidConnectionTypeProvider>().As<IConnectionTypeProvider>();
            // InstancePerLifetimeScope gives one shared instance per lifetime scope instead of a
            // new one per resolve.
            builder.RegisterType<AndroidClipboard>().As<IClipboard>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidBrowser>().As<IBrowser>();
            builder.RegisterType<AndroidMarket>().As<IStore>();
            builder.RegisterType<AndroidDeviceInfoProvider>().As<IDeviceInfoProvider>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidSystemInfo>().As<ISystemInfo>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidApplicationInfo>().As<IApplicationInfo>().InstancePerLifetimeScope();
            builder.RegisterInstance(_activity).As<Activity>().As<IPaymentActivity>().ExternallyOwned();
            builder.RegisterInstance(_activity).As<Activity>().ExternallyOwned();
            builder.RegisterInstance(_activity).As<IActivityLifecycle>().ExternallyOwned();
            builder.RegisterType<AndroidFacebook>().InstancePerLifetimeScope();
            // The IFacebookApi constructor parameter is filled from the AndroidFacebook
            // registration above, and the game thread environment's task scheduler is passed as
            // the TaskScheduler parameter.
            builder.RegisterType<Solrivex.Common.FacebookWrapper>().WithParameter(
                    (param, context) => param.ParameterType == typeof(IFacebookApi),
                    (param, context) => context.Resolve<AndroidFacebook>())
                .WithParameter(new TypedParameter(typeof(System.Threading.Tasks.TaskScheduler), Game.Platform.GameThreadEnvironment.TaskScheduler))
                .As<IFacebookApi>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidGoogleAnalytics>().As<IGoogleAnalytics>().SingleInstance();
            builder.RegisterType<AndroidHttpClientFactory>().As<IHttpClientFactory>();
            builder.RegisterType<BillingServiceFacade>().InstancePerLifetimeScope();
            builder.RegisterType<BillingService>().As<IBillingService>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidTransactionManager>().As<ITransactionManager>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidProdustStore>().As<IProductStore>().InstancePerLifetimeScope();

            // Registrations above this call can be replaced by the base; those below take
            // precedence over it.
            base.InitPlatformServices(builder);

            // After the base call, so this is the IAuthorizationHolder resolved by default.
            builder.RegisterType<EmptyAuthorizationHolder>().As<IAuthorizationHolder>();
            builder.RegisterType<AndroidTestScreenShotManbager>().As<ITestScreenshotManager>();
            builder.RegisterType<AndroidTestLogManbager>().As<ITestLogManager>();
            // Its Activity constructor argument comes from the activity instance registered above.
            builder.RegisterType<AndroidExitManager>().As<ITestExitManager>();
            builder.RegisterType<AndroidChartboostProvider>().As<IAdvertisingProvider>();
            builder.RegisterType<ChartboostListener>().As<ChartboostDelegate>();

            // SingleInstance shares one saver across the whole container.
            builder.RegisterType<EmptyRequestSaver>().As<IRequestSaver>().SingleInstance();

            return builder;
        }
    }
}
