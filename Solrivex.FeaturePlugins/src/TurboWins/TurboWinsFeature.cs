/*
 * Registers the turbo-win booster feature with the feature system by binding a client events
 * service in Autofac and naming the types used for setup, compensation updates, the lobby scroll
 * and the in-game view. A client property switches the feature on. The game view child is enabled
 * only when that flag is on and resources report ready, which they always do here. Extension
 * methods turn a timestamped booster response into remaining time and elapsed fraction, and the
 * lobby icon's countdown uses the remaining time.
 */
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Compensations;
using Solrivex.Features.Common.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.TurboWins;
using Solrivex.FeaturePlugins.TurboWins.ClientEvents;
using Solrivex.FeaturePlugins.TurboWins.UI;
using Solrivex.Machines;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.TurboWins
{
    public class TurboWinFeature : FeatureBase
    {
        public override string Name => TurboWinConstants.FeatureName;
        
        public override void RegisterServices(ContainerBuilder builder)
        {
            base.RegisterServices(builder);
            // One events instance is shared within each Autofac lifetime scope rather than created
            // per resolve.
            builder.RegisterType<TurboWinClientEvents>().As<ITurboWinClientEvents>().InstancePerLifetimeScope();
        }

        /// <summary>
        /// A compensation in the turbo-win booster currency runs UpdateTurboWinOperation and then
        /// refreshes the lobby scroll.
        /// </summary>
        public override CompensationUpdateConfig CompensationUpdateConfig { get; } = new CompensationUpdateConfig
        {
            FeatureCurrencyType = CurrencyType.TurboWinBooster.GetDescription(),
            UpdateOperation = typeof(UpdateTurboWinOperation),
            RefreshLobbyScroll = true
        };
        
        public override System.Type InitOperationType => typeof(InitTurboWinOperation);
        /// <summary>
        /// The same plugin type serves both the lobby scroll and the multi-feature banner child.
        /// </summary>
        public override System.Type ScrollPluginType => typeof(TurboWinPlugin);
        public override System.Type MultiFeatureBannerChildPluginType => typeof(TurboWinPlugin);
        public override string PurchaseCurrency => TurboWinConstants.PurchaseType;
        public override bool IsEnabled(IClientProperties clientProperties)
        {
            // A missing property counts as disabled.
            return clientProperties.Get("features.turboWin.enabled", false);
        }

        public override bool IsResourcesReady(IDownloadableResourceManager downloadableResourceManager)
        {
            return true;
        }

        /// <summary>
        /// Built once and cached in the backing field, but enableCheckFunc reruns both checks each
        /// time it is called; the root view is the view of the controller's GameController child.
        /// </summary>
        public override CompositeChildConfig GameCompositeChildConfig => _gameCompositeChildConfig ??= new CompositeChildConfig
        {
            Registration = new CompositeChildRegistration(typeof(global::Solrivex.Machines.TurboWins.TurboWinsViewController), enableCheckFunc: (clientProperties
, downloadableManager) => IsEnabled(clientProperties) && IsResourcesReady(downloadableManager)),
            RootViewFinder = (controller) => controller.GetChild<GameController>().View
        };
        
        public override RefreshTargetConfig RefreshConfig => new RefreshTargetConfig(Name, InitOperationType, RefreshTargetConfig.Relogin);

        public override FlowActionDescription CrmInfoAction => new FlowActionDescription("info_popup");

        /// <summary>
        /// A new list is built on each access, mapping the server error code to the exception type
        /// it becomes.
        /// </summary>
        public override List<System.Tuple<string, System.Type>> KnownServerErrors => new List<System.Tuple<string, System.Type>>
        {
            new System.Tuple<string, System.Type>("E_CANNOT_PERFORM_ACTION_STATE_IN_WRONG_CONDITION", typeof(FailedToActivateTurboWinException))
        };

        private CompositeChildConfig _gameCompositeChildConfig = null;
    }

    public static class TurboWinsBoosterExtensions
    {
        public static System.TimeSpan GetLeftTime(this Common.TimedValue<Solrivex.Network.Api.Common.Dto.TurboWinsBoosterAggregateResponse> turboWinsBoosterResponse, System.DateTime? utcNow = null)
        {
            var now = utcNow ?? System.DateTime.UtcNow;
            // End time is the response timestamp plus TimeToEndMs, with null read as 0, so the
            // result turns negative once the booster has ended; for example, timestamp 12:00:00,
            // 90000 ms and now 12:00:30 give 60 seconds left.
            return turboWinsBoosterResponse.Time.AddMilliseconds(turboWinsBoosterResponse.Value.Booster.TimeToEndMs ?? 0) - now;
        }

        public static double GetTimePassedPercentage(this Common.TimedValue<Solrivex.Network.Api.Common.Dto.TurboWinsBoosterAggregateResponse> turboWinsBoosterResponse, System.DateTime utcNow)
        {
            // A null duration falls back to one second so the division below never divides by
            // zero.
            var duration = System.TimeSpan.FromSeconds(turboWinsBoosterResponse.Value.Booster.DurationSeconds ?? 1);
            var leftTime = turboWinsBoosterResponse.GetLeftTime(utcNow);
            // Not clamped: a duration of 600 s with 150 s left gives 0.75, and once time has run
            // out the result goes above 1.
            return (duration - leftTime).TotalMilliseconds / duration.TotalMilliseconds;
        }
    }
}
