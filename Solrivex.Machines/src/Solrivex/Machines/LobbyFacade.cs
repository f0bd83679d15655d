/*
 * Gathers the services a running slot game uses into one object. Some are passed to the
 * constructor and the rest are resolved from the Autofac lifetime scope there. Resolve exposes
 * that scope for anything else. The two list methods ask every feature from the feature factory
 * for provider types and reusable components for the current machine id.
 */
using System;
using System.Linq;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.NotEnoughBalance.Services;
using Solrivex.Features.Toasts;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Pulse;

namespace Solrivex.Machines
{
    public class LobbyFacade : ILobbyFacade
    {
        private readonly ILifetimeScope _scope;
        
        /// <summary>
        /// Eight services are resolved eagerly here, so construction fails with Autofac's
        /// not-registered exception if any of them is missing from the scope.
        /// </summary>
        public LobbyFacade(
            GameOperation gameOperation,
            IAnalyticsService analyticsService,
            ISlotsApiService slotsApiService,
            IBalanceUpdater balanceUpdater,
            IUnlockMachinesHandler unlockMachinesHandler,
            int panelHeight,
            ISpinAnimation spinAnimation,
            IGameNavigator gameNavigator,
            ILifetimeScope scope,
            ISomethingWentWrongShower somethingWentWrong,
            IReBuyFreeSpinsHandler reBuyFreeSpinsHandler,
            IBuyFeatureHandler buyFeatureHandler)
        {
            GameOperation = gameOperation;
            NavigationStack = scope.Resolve<INavigationStack>();
            GameNavigator = gameNavigator;
            ToastShower = scope.Resolve<IToastShower>();
            AnalyticsService = analyticsService;
            SlotsApiService = slotsApiService;
            BalanceUpdater = balanceUpdater;
            UserInfoHolder = scope.Resolve<IUserInfoHolder>();
            UnlockMachinesHandler = unlockMachinesHandler;
            ReBuyFreeSpinsHandler = reBuyFreeSpinsHandler;
            BuyFeatureHandler = buyFeatureHandler;
            NotEnoughBalanceHandler = scope.Resolve<INotEnoughBalanceHandler>();
            TriggerHandler = scope.Resolve<ITriggerHandler>();
            PanelHeight = panelHeight;
            SpinAnimation = spinAnimation;
            BonusSharer = scope.Resolve<IBonusSharer>();
            _scope = scope;
            SomethingWentWrongShower = somethingWentWrong;
            SettingsManager = scope.Resolve<ISettingsManager>();
            _featureFactory = scope.Resolve<IFeatureFactory>();
        }

        /// <summary>
        /// Resolves from the same scope at call time, so the result follows that scope's
        /// registrations.
        /// </summary>
        public TService Resolve<TService>()
        {
            return _scope.Resolve<TService>();
        }

        public GameOperation GameOperation { get; private set; }
        public IAnalyticsService AnalyticsService { get; }
        
        public ISpinAnimation SpinAnimation { get; private set; }

        public ISlotsApiService SlotsApiService { get; }

        public IBalanceUpdater BalanceUpdater { get; }

        public IUserInfoHolder UserInfoHolder { get; }

        public IUnlockMachinesHandler UnlockMachinesHandler { get; }
        
        public IReBuyFreeSpinsHandler ReBuyFreeSpinsHandler { get; }

        public IBuyFeatureHandler BuyFeatureHandler { get; }

        public INotEnoughBalanceHandler NotEnoughBalanceHandler { get; }

        public ITriggerHandler TriggerHandler { get; }

        public int PanelHeight { get; }

        public IBonusSharer BonusSharer { get; }

        public ISomethingWentWrongShower SomethingWentWrongShower { get; }

        public INavigationStack NavigationStack { get; }

        public IGameNavigator GameNavigator { get; }

        public IToastShower ToastShower { get; }
        public ISettingsManager SettingsManager { get; }

        /// <summary>
        /// Set once in the constructor and read by both list methods below.
        /// </summary>
        private IFeatureFactory _featureFactory;

        /// <summary>
        /// Returns a new list on each call. It concatenates each feature's provider types in
        /// feature order, skips features that return null and keeps duplicates.
        /// </summary>
        public System.Collections.Generic.List<Type> GetRequiredProviders()
        {
            var providers = new System.Collections.Generic.List<Type>();

            foreach (var feature in _featureFactory.GetFeatures())
            {
                // The machine id comes from GameOperation, so the result depends on which machine
                // this facade was built for.
                var componentProviders = feature.GetSlotComponentProviders(GameOperation.MachineInfo.Id);

                if (componentProviders != null)
                {
                    providers.AddRange(componentProviders);
                }
            }

            return providers;
        }

        /// <summary>
        /// Each (Item1, Item2) pair a feature returns becomes one ReusableComponent. Features that
        /// return null add nothing.
        /// </summary>
        public System.Collections.Generic.List<ReusableComponent> GetReusableComponents()
        {
            var reusableComponents = new System.Collections.Generic.List<ReusableComponent>();

            foreach (var feature in _featureFactory.GetFeatures())
            {
                var descriptions = feature.GetSlotReusableComponents(GameOperation.MachineInfo.Id);

                if (descriptions != null)
                {
                    reusableComponents.AddRange(descriptions.Select(description => new ReusableComponent(description.Item1, description.Item2)));
                }
            }

            return reusableComponents;
        }
    }
}
