using System;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.SomethingWentWrong;
using Solrivex.Features.Triggers.Services;
using Solrivex.Machines;
using Solrivex.Machines.Helpers;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using reelengine.pcl;
using Facebook.Common;

namespace SlotTestEngine
{
    /// <summary>
    /// Game operation that runs a slot against predefined spin and balance data and listens to
    /// its game events.
    /// </summary>
    public class TestGameOperation : GameOperation
    {
        private readonly IPredefinedSlotApiService _predefinedSlotApiService;
        private readonly IPredefinedTechnicalData _predefinedDataService;

        private ServiceContainer _container;
        private readonly WindowsGameEventListener _listener;
        private readonly ITestScreenshotManager _manager;
        private Pulse.Game _game;

        public TestGameOperation
            (
                Machine machineInfo, IOperationContext context,
                Pulse.Game game,
                IGameLauncher gameLauncher, IMachineManager machineManager, IControllerFactory controllerFactory, IAnalyticsService analyticsService, ILifetimeScope scope,
                IBalanceUpdater balanceUpdater, ILevelUpService levelUpService, ISlotsApiService slotApiService, IBalanceRefreshService balanceRefreshService,
                IGameNavigator gameNavigator, ISlotsApiService predefinedSlotApiService, ITestScreenshotManager manager, ITreasureBox treasureBox, ISettingsManager settingsManager, IFbLogger bbLogger, ISomethingWentWrongHandler somethingWentWrong,
                Solrivex.Common.Flows.IFlowFacade flowFacade, IClientProperties clientProperties, Solrivex.Features.CelebrateWithFriends.ICelebrateWithFriendsService celebrateWithFriendsService,
                IReBuyFreeSpinsService reBuyFreeSpinsService, IPaymentService paymentService, IPaymentSituationsFacade paymentSituationsFacade,
                Solrivex.Features.Tutorial.ITutorialManager tutorialManager, Solrivex.Network.Api.IDevelopmentToolsSservice developmentToolsSservice, IOrientationConfiguration orientationConfiguration)
            // The slot runs on its own: there is no lobby and there are no in-app parameters.
            : base(machineInfo, null, null, context, game,
                gameLauncher, machineManager, controllerFactory, analyticsService, scope, balanceUpdater,
                levelUpService, slotApiService, balanceRefreshService, gameNavigator, treasureBox, bbLogger, somethingWentWrong,
                flowFacade, clientProperties, celebrateWithFriendsService, reBuyFreeSpinsService, paymentService,
                paymentSituationsFacade, tutorialManager, developmentToolsSservice, orientationConfiguration)
        {
            // The listener is built before SetupController, which subscribes it to the game's
            // event notifier.
            _listener = new WindowsGameEventListener(game);
            _manager = manager;
            // Both fields come from the same service passed as predefinedSlotApiService; it must
            // implement both interfaces, or the following line fails on null.
            _predefinedSlotApiService = predefinedSlotApiService as IPredefinedSlotApiService;
            _predefinedDataService = predefinedSlotApiService as IPredefinedTechnicalData;
            // The settings manager is handed over while constructing, before the base operation
            // executes.
            _predefinedDataService.SetupSettingManager(settingsManager);
            _game = game;
        }
         
        /// <summary>
        /// The base operation loads the machine and starts its controller; the test wiring
        /// follows once the game view exists.
        /// </summary>
        protected override async Task InternalExecute()
        {
            await base.InternalExecute();
            if (GameView != null)
            {
                await SetupController();
            }
        }

        /// <summary> Wires the test listener and the predefined data to the loaded slot. </summary>
        protected async Task SetupController()
        {
            // GameView must implement ISlotGame, and the test container is fetched only after the
            // view exists.
            _container = (GameView as ISlotGame).SlotServiceContainer;

            _container.GetService<IGameEventNotifier>().Subscribe(_listener);

            // The data service needs the container as its context before the listener and
            // controller use it.
            _predefinedDataService.TestContext = _container;

            _listener.InitializeGameController(GameView, _container, _predefinedDataService, _predefinedSlotApiService, _manager, _game);
            // The base operation has built and started its CompositeGameController by now.
            await Pulse.SwitchContext.To(_game);
            _predefinedDataService.InitAdsOnBalance();
        }
    }
}
