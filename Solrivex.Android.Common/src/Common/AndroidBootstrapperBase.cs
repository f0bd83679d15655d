/*
 * Builds the Android-specific part of the dependency container used by the shared bootstrapper.
 * The constructor passes storage, settings, serialization, launch options and deep links to the
 * base with an empty command-line argument set, and keeps the activity, the AppsFlyer service and
 * the Facebook logger for later. InitPlatformServices then registers platform implementations and
 * existing instances on the given builder. It also has two side effects outside the container: it
 * registers a connectivity receiver on the activity and pre-initialises a static HTTP client
 * factory. Most instances passed in from outside are marked externally owned, so disposing the
 * container leaves them alone.
 */
using Android.App;
using Android.Content;
using Autofac;
using Autofac.Core;
using Facebook.Android;
using Facebook.Common;
using Solrivex.Android.Common.Payments;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Dev;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Lobby.Common;
using Solrivex.Network;
using Solrivex.Network.Http;

namespace Solrivex.Android.Common
{
	public class AndroidBootstrapperBase : Bootstrapper
	{
		private readonly Activity _activity;
        private readonly IAppsFlyerService _androidAppsFlyer;
		private readonly IFbLogger _fbLogger;

		public AndroidBootstrapperBase(
			Activity activity,
			IDeviceFileSystem deviceFileSystem,
			ILocalFileSystem localFileSystem,
			IFileSystemLock fileSystemLock,
			ISettingsManager settingsManager,
			ISerializer serializer,
			IAppsFlyerService androidAppsFlyer,
			ILaunchOptionsStore launchOptionsStore,
            DeepLinkProcessor deepLinkProcessor,
			IFbLogger fbLogger)
            : base(deviceFileSystem, localFileSystem, fileSystemLock, settingsManager, serializer, launchOptionsStore, deepLinkProcessor, new EmptyCommandLineArgs())
		{
			_activity = activity;
            _androidAppsFlyer = androidAppsFlyer;
			_fbLogger = fbLogger;
		}

		/// <summary>
		/// Registrations are added to the caller's builder, and the same builder is returned so the
		/// base can keep using it.
		/// </summary>
		protected override ContainerBuilder InitPlatformServices(ContainerBuilder builder)
		{
		    var receiver = new ConnectionTypeBroadcastReceiver();
            // The receiver is registered on the activity before the container exists, so it
            // receives connectivity changes from startup.
            _activity.RegisterReceiver(receiver, new IntentFilter("android.net.conn.CONNECTIVITY_CHANGE"));
            
			builder.RegisterInstance(receiver)
				.As<ConnectionTypeBroadcastReceiver>()
                .ExternallyOwned();

            builder.RegisterInstance(_activity.ApplicationContext)
				.As<Context>()
				.ExternallyOwned();
            
			// This is not marked externally owned, so the container will dispose the service when
			// the container itself is disposed.
			builder.RegisterInstance(_androidAppsFlyer)
                .As<IAppsFlyerService>();
			builder.RegisterInstance(_fbLogger)
				.As<IFbLogger>()
				.ExternallyOwned();
			// No lifetime is given, so Autofac's default applies and each resolve creates a new
			// provider.
			builder.RegisterType<AndroidConnectionTypeProvider>()
				.As<IConnectionTypeProvider>();
			
			// A process-wide singleton is shared instead of creating one per container, and
			// marking it externally owned keeps container disposal from touching it.
			builder.RegisterInstance(Solrivex.Lobby.Lobby.AppPauseResumeEvents.Instance)
				.As<Solrivex.Lobby.Lobby.IAppPauseResumeEvents>()
				.ExternallyOwned();


			// InstancePerLifetimeScope gives one clipboard per lifetime scope, so child scopes get
			// their own instance.
			builder.RegisterType<AndroidClipboard>()
				.As<IClipboard>()
				.InstancePerLifetimeScope();
            builder.RegisterType<AndroidBrowser>()
                .As<IBrowser>();

			// One activity instance serves both as Activity and as the payment activity.
			builder.RegisterInstance(_activity)
				.As<Activity>()
				.As<IPaymentActivity>()
				.ExternallyOwned();
			// The same activity is registered a second time under IActivityLifecycle.
			builder.RegisterInstance(_activity)
				.As<IActivityLifecycle>()
				.ExternallyOwned();
			// This type is registered only as itself, so it can be resolved by concrete type, as
			// the FacebookWrapper parameter below does.
			builder.RegisterType<AndroidFacebook>()
				.InstancePerLifetimeScope();
			// The first parameter supplies AndroidFacebook for the wrapper's IFacebookApi
			// argument, which stops the wrapper from being resolved as its own dependency. The
			// second parameter passes the game thread's task scheduler.
			builder.RegisterType<FacebookWrapper>()
				.WithParameter(
					(param, context) => param.ParameterType == typeof (IFacebookApi),
					(param, context) => context.Resolve<AndroidFacebook>())
				.WithParameter(
					new TypedParameter(typeof (System.Threading.Tasks.TaskScheduler),
						Game.Platform.GameThreadEnvironment.TaskScheduler))
				.As<IFacebookApi>()
				.InstancePerLifetimeScope();

			// SingleInstance keeps one analytics object for the root container, shared by every
			// scope.
			builder.RegisterType<AndroidGoogleAnalytics>()
				.As<IGoogleAnalytics>()
				.SingleInstance();

		    // The factory is static and created once, then shared by every bootstrapper in the
		    // process.
		    _factory = _factory ?? new AndroidHttpClientFactory();

            builder.RegisterInstance(_factory)
                .As<IHttpClientFactory>()
                .ExternallyOwned();

            // The factory is pre-initialised so that HTTP helpers can use it before anything is
            // resolved from the container.
            HttpClientExtensions.PreInitFactory(_factory);

            builder.RegisterType<AndroidApplicationInfo>()
				.As<IApplicationInfo>()
				.InstancePerLifetimeScope();

            builder.RegisterType<AndroidSharingService>()
                .As<ISharingService>()
                .InstancePerLifetimeScope();
                
            builder.RegisterType<AndroidCrashSender>()
				.As<ISilentCrashSender>()
				.InstancePerLifetimeScope();

		    return builder;
		}

        /// <summary>
        /// Because this field is static, the factory survives when a new bootstrapper or container
        /// is built.
        /// </summary>
        private static AndroidHttpClientFactory _factory;
	}
}
