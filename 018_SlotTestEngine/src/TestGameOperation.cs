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
    /// Game operation that runs a slot against predefined spin and balance data and drives it
    /// through a test composite controller.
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
                IBalanceUpdater balanceUpdater, IUnlockMachinesService unlockMachinesService, ISlotsApiService slotApiService, IBalanceRefreshService balanceRefreshService,
                IUserInfoHolder userInfoHolder, IGameNavigator gameNavigator, ITriggerHandler triggerHandler,
                IBonusSharer bonusSharer, INavigationStack navigationStack, ISlotsApiService predefinedSlotApiService, ITestScreenshotManager manager, ITreasureBox treasureBox, ISettingsManager settingsManager, IFbLogger bbLogger, ISplashManager splashManager, ISomethingWentWrongHandler somethingWentWrong)
            : base(machineInfo, context, game,
                gameLauncher, machineManager, controllerFactory, analyticsService, scope, balanceUpdater,
                unlockMachinesService, slotApiService, balanceRefreshService, userInfoHolder, gameNavigator, triggerHandler,
                bonusSharer, treasureBox, navigationStack, settingsManager, bbLogger, splashManager,somethingWentWrong)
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
         
        protected override async Task InternalExecute()
        {
            await base.InternalExecute();
        }

        /// <summary> Creates controller. </summary>
        protected override async Task SetupController()
        {
            // GameView must implement ISlotGame, and the test container is fetched only after the
            // view exists.
            _container = (GameView as ISlotGame).GetServiceContainerForUITest();

            // Subscribing before the controller is created means events raised while it
            // initialises still reach the listener.
            _container.GetService<IGameEventNotifier>().Subscribe(_listener);

            // The data service needs the container as its context before the listener and
            // controller use it.
            _predefinedDataService.TestContext = _container;

            _listener.InitializeGameController(GameView, _container, _predefinedDataService, _predefinedSlotApiService, _manager, _game);
            Controller = await _controllerFactory.InitComposite(typeof(TestCompositeGameController), this).ConfigureAwait(false);
            // Runs only once the controller has been assigned.
            _predefinedDataService.InitAdsOnBalance();
        }
    }
}
