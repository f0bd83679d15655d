/*
 * Adds Android-specific Autofac registrations on top of a shared base bootstrapper. The
 * constructor keeps no state and hands every dependency to the base. InitPlatformServices lets the
 * base register first and then adds Android implementations for the store, billing, device and
 * system info, notifications, chat, browsers and orientation. RegisterApiServices follows the same
 * order: the base registers first, then a shared request saver is added.
 */
using Autofac;
using Solrivex.Android.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Attribution;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Notifications;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Android.Notifications;

namespace Solrivex.Android
{
    public class AndroidBootstrapper : AndroidBootstrapperBase
    {
        /// <summary>
        /// Each argument is forwarded to the base constructor in the same order; this class adds no
        /// fields of its own.
        /// </summary>
        public AndroidBootstrapper(global::Android.App.Activity activity, IDeviceFileSystem deviceFileSystem, ILocalFileSystem localFileSystem, IFileSystemLock fileSystemLock,
            ISettingsManager settingsManager, ISerializer serializer, IAppsFlyerService androidAppsFlyer, ILaunchOptionsStore launchOptionsStore,
            DeepLinkProcessor deepLinkProcessor, Facebook.Common.IFbLogger fbLogger) : base(activity, deviceFileSystem, localFileSystem, fileSystemLock, settingsManager, serializer, androidAppsFlyer, launchOptionsStore, deepLinkProcessor, fbLogger)
        {
        }

        /// <summary>
        /// Android registrations are added after the base ones, so for the same service Autofac
        /// resolves these last registrations.
        /// </summary>
        protected override ContainerBuilder InitPlatformServices(ContainerBuilder builder)
        {
            // The builder the base returns is reassigned, so all later registrations go to that
            // builder and not to the argument.
            builder = base.InitPlatformServices(builder);

            // InstancePerLifetimeScope gives one instance per lifetime scope, so the root
            // container and each child scope each get their own formatter.
            builder.RegisterType<LocalCurrencyPriceFormatter>().As<IPriceFormatter>().InstancePerLifetimeScope();
            builder.RegisterType<SupportedCurrenciesAwareProductCache>().As<IProductCache>().InstancePerLifetimeScope();
            
            // No lifetime given, so every resolve creates a new AndroidMarket.
            builder.RegisterType<AndroidMarket>().As<IStore>();
            builder.RegisterType<AndroidDeviceInfoProvider>().As<IDeviceInfoProvider>()
                .InstancePerLifetimeScope();
            builder.RegisterType<AndroidSystemInfo>().As<ISystemInfo>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidNotificationService>().As<INotificationsService>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidIntercom>().As<Solrivex.Common.Intercom.IIntercom>().InstancePerLifetimeScope();
            // This type is registered without As, so it resolves only by its concrete type
            // BillingServiceFacade and not through any interface.
            builder.RegisterType<BillingServiceFacade>()
                .InstancePerLifetimeScope();
            // The fully qualified name keeps this BillingService apart from any other type of the
            // same name in the imported namespaces.
            builder.RegisterType<InAppBilling.Android.BillingService>()
                .As<InAppBilling.Android.IBillingService>()
                .InstancePerLifetimeScope();
            builder.RegisterType<AndroidTransactionManager>().As<ITransactionManager>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidProductStore>().As<IProductStore>().InstancePerLifetimeScope();
            builder.RegisterType<AndroidBrowserInAppView>().As<IBrowserInAppView>().InstancePerLifetimeScope();

            // Orientation handling is chosen once at container build time from the nearest aspect
            // of the display.
            if (Game.DisplayConfiguration.GetNearestAspect() == AspectType.Undefined)
            {
                // An Undefined aspect gets the empty configuration, so consumers of
                // IOrientationConfiguration still resolve something.
                builder.RegisterType<EmptyOrientationConfiguration>().As<IOrientationConfiguration>().InstancePerLifetimeScope();
            }
            else
            {
                // Any defined aspect gets the full orientation configuration.
                builder.RegisterType<OrientationConfiguration>().As<IOrientationConfiguration>().InstancePerLifetimeScope();
            }

            // No lifetime given, so each resolve creates a new hidden browser service.
            builder.RegisterType<AndroidHiddenBrowserService>()
                .As<IHiddenBrowserService>();
            // The same builder is returned so the caller, or a further override, can go on
            // registering into it.
            return builder;
        }

        protected override void RegisterApiServices(ContainerBuilder builder)
        {
            // The base registers first, so if it also registers an IRequestSaver, Autofac resolves
            // this later registration by default.
            base.RegisterApiServices(builder);
            // One request saver is shared by the whole container.
            builder.RegisterType<EmptyRequestSaver>().As<IRequestSaver>().SingleInstance();
        }
    }
}
