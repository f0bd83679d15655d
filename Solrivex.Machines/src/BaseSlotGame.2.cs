/*
 * Builds a slot game's service container, loads the slot's resources and its start-game response
 * in parallel, then builds the footer and animation on top of the result. The constructor
 * registers lobby-backed services and appends ten provider types to the caller's required-provider
 * list. InitComponentContainer adds the slot-level providers and then the caller's reusable
 * components. InitSlot runs the load and reports failures through SlotLoaded; on success it
 * re-registers SlotSession, primes the state machine and resolves every required provider. Update
 * starts the state machine on its first call, and Dispose tears down the session and the
 * disposable required providers unless loading faulted or was canceled.
 */
namespace Solrivex.Machines.Slots
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System.Threading.Tasks;
	using Autofac;
	using Solrivex.BaseViews.Source.Controls;
	using Solrivex.BaseViews.Source.Controls.CommonPopups;
	using Solrivex.BaseViews.Source.Controls.Loader.Events;
	using Solrivex.BaseViews.Source.Controls.UI.Popups.CommonPopups;
	using Solrivex.Cheats.AbstractClasses;
	using Solrivex.Common;
	using Solrivex.Common.Analytics;
	using Solrivex.Common.Network.Exceptions;
	using Solrivex.Common.Network.Infrastructure;
	using Solrivex.Common.Operations;
	using Solrivex.Common.Resources;
	using Solrivex.Common.Services;
	using Solrivex.Common.TaskQueue;
	using Solrivex.Common.View;
	using Solrivex.Features.BalanceUpdating;
	using Solrivex.Features.BonusSharing.Services;
	using Solrivex.Features.FreeSpins.Services;
	using Solrivex.Features.GambleFeature;
	using Solrivex.Features.GambleFeature.Services;
	using Solrivex.Features.Legality.BetWatcher.Services;
	using Solrivex.Features.Levels.Services;
	using Solrivex.Features.MachineUnlocking;
	using Solrivex.Features.NotEnoughBalance.Services;
	using Solrivex.Features.SomethingWentWrong.Services;
	using Solrivex.Features.TimedGameFeatures.IdleBalance;
	using Solrivex.Features.Triggers.Services;
	using Solrivex.Features.WinBoost.Services;
	using Solrivex.Features.WinBoost.Services.HitAndBlast;
	using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders;
	using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
	using Solrivex.Machines.Bonus.Transitions.Callbacks;
	using Solrivex.Machines.Helpers;
	using Solrivex.Machines.Slots.Cheat;
	using Solrivex.Machines.Slots.Common;
	using Solrivex.Machines.Slots.Common.Analytics;
	using Solrivex.Machines.Slots.Common.BackgroundMusic;
	using Solrivex.Machines.Slots.Common.Emulator;
	using Solrivex.Machines.Slots.Common.Footer;
	using Solrivex.Machines.Slots.Common.Footer.Controllers;
	using Solrivex.Machines.Slots.Common.Footer.Listeners;
	using Solrivex.Machines.Slots.Common.Footer.Views;
	using Solrivex.Machines.Slots.Common.Popups;
	using Solrivex.Machines.Slots.GameComponents;
	using Solrivex.Machines.Slots.GameComponentsProviders;
	using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
	using Solrivex.Machines.Slots.GameComponentsProviders.EventDispatcher;
	using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
	using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
	using Solrivex.Machines.Slots.GameComponentsProviders.TouchProgressiveBreaker;
	using Solrivex.Machines.Slots.GameComponentsProviders.Voices;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineConverters;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinPositionsConverters;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders.CommonProviders;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineStrategyProviders.FreeSpinProviders;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinLineWinActionProviders.CommonProviders;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinPositionActionProviders.CommonProviders;
	using Solrivex.Machines.Slots.GameComponentsProviders.WinStrategyProviders;
	using Solrivex.Machines.Slots.SlotMachine;
	using Solrivex.Network;
	using Solrivex.Network.Api;
	using Solrivex.Network.Api.Slots.Dto;
	using Solrivex.Shared;
	using MetroLog;
	using Pulse;
	using Pulse.Content;
	using Pulse.Helpers.AutofacHelpers;
	using Pulse.Scene;
	using reelengine.pcl;
	using reelengine.pcl.GameComponents;
	using reelengine.pcl.src;
	using reelengine.pcl.src.GameComponents;
	using reelengine.pcl.src.Models.Configs.Winlines;
	using reelengine.pcl.src.ReelNetApi;
	using ReelEngine.DefaultGame;
	using ReelEngine.DefaultGame.GameComponentsProviders;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.NetAPI;

    public class BaseSlotGame<TSlotParams> : AbstractSlotGame<TSlotParams>, ISlotContainerProvider where TSlotParams : IGameParams
	{
		/// <summary>
		/// A single logger shared by every instance; only InitSlot writes to it, tracing the load
		/// stages.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BaseSlotGame", null);

		/// <summary>
		/// False until the first Update call, which runs DoStart and then sets it, so each instance
		/// starts its state machine once.
		/// </summary>
		protected bool _gameStarted;

		/// <summary>
		/// Null until InitSlot has loaded successfully and built the footer from the resources
		/// provider's Footer.
		/// </summary>
		internal SlotFooter _footer;

		protected BaseSlotSoundController _soundController;

		protected SlotAnimation _animation;

		protected IPreloaderUpdater _preloaderUpdater;

		protected IUnlockMachinesHandler _unlockMachinesHandler;

		/// <summary>
		/// The constructor replaces this empty list with the caller's list, so that list is shared:
		/// the constructor's additions and the Clear in Dispose both change the caller's object.
		/// </summary>
		protected List<Type> _requiredProviders = new List<Type>();

		/// <summary>
		/// Extra registrations from the constructor's params; a null argument becomes an empty
		/// array so the loops in InitComponentContainer and Dispose never meet null.
		/// </summary>
		protected ReusableComponent[] _reusableComponents;

		/// <summary>
		/// InitSlot faults this with most load exceptions and completes it with null on
		/// NoInternetException or TaskCanceledException. Dispose reads its state to decide whether
		/// full teardown is possible.
		/// </summary>
		protected TaskCompletionSource<ISlotGame> _slotLoadedCompletionSource = new TaskCompletionSource<ISlotGame>();
		
		/// <summary>
		/// requiredProviders must not be null, because Add is called on it directly. Ten provider
		/// types are appended to it, and InitSlot resolves each of them eagerly.
		/// </summary>
		public BaseSlotGame(LobbyFacade lobbyFacade, IAnalyticsService analyticsService, IPreloaderUpdater preloaderUpdater, Game game, IHierarchicContentManager contentManager, TSlotParams slotParams, List<Type> requiredProviders, params ReusableComponent[] reusableComponents)
			: base(game, contentManager, slotParams)
        {
            _preloaderUpdater = preloaderUpdater;
            _requiredProviders = requiredProviders;
			// Keeps a null params array from reaching the foreach loops, which would throw on
			// null.
			_reusableComponents = reusableComponents ?? new ReusableComponent[0];
            _requiredProviders.Add(typeof(LevelUpPopupActionProvider));
			_requiredProviders.Add(typeof(SomethingWentWrongProvider));
			_requiredProviders.Add(typeof(IConnectionMonitor));
            _requiredProviders.Add(typeof(ISlotPopupCoordinator));
			_requiredProviders.Add(typeof(PaytablePopupProvider));
            _requiredProviders.Add(typeof(SlotAnalytics));
			_requiredProviders.Add(typeof(SlotEventsTracker));
            _requiredProviders.Add(typeof(ProgressiveBreakerProvider));
            _requiredProviders.Add(typeof(GameTimeAccelerationProvider));
            _requiredProviders.Add(typeof(EndFreeSpinTriggerProvider));

			// Most factories forward to lobbyFacade, so the slot container hands out lobby-wide
			// services. The factories that call new build separate objects for this game's
			// container.
			RegisterAsReusable<ILobbyResolver>(container => new LobbyResolver(lobbyFacade));
			RegisterAsReusable<IGameEventNotifier>(container => new SlotGameEventNotifier());
			RegisterAsReusable<IViewFactory>(container => lobbyFacade.Resolve<IViewFactory>());
			RegisterAsReusable<IResourceManager>(container => lobbyFacade.Resolve<IResourceManager>());
            RegisterAsReusable<ITriggerHandler>(container => lobbyFacade.Resolve<ITriggerHandler>());
			RegisterAsReusable<SomethingWentWrongProvider>(container => new SomethingWentWrongProvider(container));
			RegisterAsReusable<EndFreeSpinTriggerProvider>(container => new EndFreeSpinTriggerProvider(container));
			RegisterAsReusable<IClientProperties>(container => lobbyFacade.Resolve<IClientProperties>());
            RegisterAsReusable<IDisplayConfigurationGame>(container => lobbyFacade.Resolve<IDisplayConfigurationGame>());
			RegisterAsReusable<IDeviceInfoProvider>(container => lobbyFacade.Resolve<IDeviceInfoProvider>());
			RegisterAsReusable<LevelUpPopupActionProvider>(container => new LevelUpPopupActionProvider(container));
			RegisterAsReusable<GameOperation>(container => lobbyFacade.GameOperation);
			RegisterAsReusable<ISlotsApiService>(container => lobbyFacade.SlotsApiService);
			RegisterAsReusable<IBalanceUpdater>(container => lobbyFacade.BalanceUpdater);
            RegisterAsReusable<IUnlockMachinesHandler>(container => lobbyFacade.UnlockMachinesHandler);
            RegisterAsReusable<IAnalyticsService>(container => analyticsService);
			RegisterAsReusable<IUserInfoHolder>(container => lobbyFacade.UserInfoHolder);
			RegisterAsReusable<INotEnoughBalanceHandler>(container => lobbyFacade.NotEnoughBalanceHandler);
			RegisterAsReusable<ISomethingWentWrongShower>(container => lobbyFacade.SomethingWentWrongShower);
			RegisterAsReusable<IBonusSharer>(container => lobbyFacade.BonusSharer);
			RegisterAsReusable<INavigationStack>(container => lobbyFacade.NavigationStack);
			RegisterAsReusable<IGameNavigator>(container => lobbyFacade.GameNavigator);
			RegisterAsReusable<ISettingsManager>(container => lobbyFacade.SettingsManager);
			RegisterAsReusable<IPopupEvents>(container => lobbyFacade.Resolve<IPopupEvents>());
			// Each game gets its own TaskQueue, built on the lobby's thread environment.
			RegisterAsReusable<ITaskQueue>(container => new TaskQueue(lobbyFacade.Resolve<IThreadEnvironment>()));
            RegisterAsReusable<IConnectionMonitor>(container => new ConnectionMonitor(lobbyFacade.Resolve<IConnectionTypeProvider>()));
			RegisterAsReusable<ProgressiveBreakerProvider>(c => new ProgressiveBreakerProvider(c, typeof(ProgressiveBonusAnimationProvider)));
			RegisterAsReusable<GameTimeAccelerationProvider>(container => new GameTimeAccelerationProvider(container));
			RegisterAsReusable<IFadeReelsProvider>(c => new FadeReelsProvider(c, false));
			RegisterAsReusable<ClientDataRepositoryProvider>(c => new ClientDataRepositoryProvider(c, true, true));
			RegisterAsReusable<GambleGameProvider>(c => new GambleGameProvider(c, false));
			// Captures SlotParams, so the gamble start uses this game's parameters.
			RegisterAsReusable<StartGambleProvider>(c => new StartGambleProvider(c, SlotParams));

			// Moves the game's transform 20 units in the negative y direction, relative to
			// wherever the base constructor placed it.
			TransformModel.Position += new Vector2D(0, -20);
		}

		/// <summary>
		/// Returns the same container as SlotServiceContainer.
		/// </summary>
		public ServiceContainer GetServiceContainerForUITest()
		{
			return Container;
		}

		public ServiceContainer SlotServiceContainer
		{
			get
			{
				return Container;
			}
		}

		/// <summary>
		/// Callers await this to learn the load outcome. A null result means the load was dropped
		/// for lack of connection or by cancellation, not an error, so awaiters must check for null
		/// as well as catch exceptions.
		/// </summary>
		public Task<ISlotGame> SlotLoaded
		{
			get
			{
				return _slotLoadedCompletionSource.Task;
			}
		}

		/// <summary>
		/// Base registrations come first. Each factory gets the container c and pulls its
		/// dependencies from it, so IGameResourcesProvider, for example, depends on the
		/// ISlotContentManagerProvider registered just before it.
		/// </summary>
		protected override void InitComponentContainer()
		{
			base.InitComponentContainer();

			RegisterAsReusable<IWinLineStrategyProvider>(c => new CycledWinLineStrategyProvider(c));

			// The cast requires the factory argument to be a ServiceContainer at runtime;
			// otherwise it throws InvalidCastException.
			RegisterAsReusable<IComplexWinLineActionProvider>(c => new CycledWinLineActionProvider((ServiceContainer)c, c.GetService<IGameResourcesProvider>()));

			RegisterAsReusable<ISlotContentManagerProvider>(c => new SolrivexSlotContentManagerProvider(c));
			// InitSlot casts IGameResourcesProvider back to SolrivexGameResourcesProvider with as,
			// so registering another type here makes that cast yield null and the footer setup
			// fail.
			RegisterAsReusable<IGameResourcesProvider>(c => new SolrivexGameResourcesProvider((ServiceContainer)c, c.GetService<ISlotContentManagerProvider>()));
			RegisterAsReusable<IInitialIconsProvider>(c => new InitialIconsProvider(c, true));
			RegisterAsReusable<IGameConfigProvider>(c => new GameConfigProvider(c, c.GetService<ISlotContentManagerProvider>()));

			// Both the spin and start-game response providers send their requests through the
			// lobby's ISlotsApiService with this game's SlotParams.
			RegisterAsReusable<IResponseProvider<SpinResponse>>(c => new SpinResponseProvider<BaseSpecGroup, InternalBaseSpecGroup>(c, SlotParams, c.GetService<ISlotsApiService>()));
			RegisterAsReusable<IResponseProvider<SlotMachineInfo>>(c => new StartGameResponseProvider<BaseSpecGroup, InternalBaseSpecGroup>(c, SlotParams, c.GetService<ISlotsApiService>()));
			RegisterAsReusable<ISlotCheatComponent>(c => new CheatComponent(c));
			RegisterAsReusable<IQaCheatComponent>(c => new QaCheatComponent(c));

			RegisterAsReusable<SpinViewMachineListener>(c => new SpinViewMachineListener(c));
			RegisterAsReusable<ResponseConverterProvider>(c => new ResponseConverterProvider((ServiceContainer)c));
			RegisterAsReusable<BonusGameProvider>(c => new BonusGameProvider(c, true));
			RegisterAsReusable<ScatterGameProvider>(c => new ScatterGameProvider(c));
			// Each popup provider gets its own content manager from ISlotContentManagerProvider
			// plus the scene file to load from it.
			RegisterAsReusable<FreeSpinsLogoProvider>(c => new FreeSpinsLogoProvider(c, c.GetService<ISlotContentManagerProvider>().GetLogoContentManager(), "scene.scene", false));
			RegisterAsReusable<StartFreeSpinsPopupProvider>(c => new StartFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetStartFreeSpinContentManager(), "scene_mobile.scene", false, false, false));
			RegisterAsReusable<EndFreeSpinsPopupProvider>(c => new EndFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(), "scene_mobile.scene"));
			RegisterAsReusable<BonusRecoveryPopupProvider>(c => new BonusRecoveryPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetRootContentManager(), "scene.scene"));
			RegisterAsReusable<UiSoundModelProvider>(c => new UiSoundModelProvider(c, "featureSound"));
			RegisterAsReusable<IBetUpdaterProvider>(c => new BetUpdaterProvider(c, SlotParams));
			RegisterAsReusable<ITotalWinControllerProvider>(c => new TotalWinControllerProvider(c));
			RegisterAsReusable<IWinLinesConverter>(c => new BaseWinLinesConverter());
			RegisterAsReusable<IWinPositionsConverter>(c => new BaseWinPositionsConverter());

			RegisterAsReusable<ISlotPopupCoordinator>(c => new SlotPopupCoordinator());
			RegisterAsReusable<PaytablePopupProvider>(c => new PaytablePopupProvider(c, false));
			RegisterAsReusable<SlotAnalytics>(c => new SlotAnalytics(c));
			RegisterAsReusable<SlotEventsTracker>(c => new SlotEventsTracker(c));
			RegisterAsReusable<ILinesModelProvider>(c => new LinesModelProvider(c, c.GetService<ISlotContentManagerProvider>()));
			RegisterAsReusable<ILinesNodeProvider>(c => new LinesNodeProvider(c));
			RegisterAsReusable<GambleButtonProvider>(c => new GambleButtonProvider(c));
            RegisterAsReusable<IHudCoordinator>(c => new HudCoordinator(c));

			// The caller's reusable components are added last, after every built-in registration
			// above.
			foreach (var reusableComponent in _reusableComponents)
			{
				Container.AddService(reusableComponent.ComponentType, reusableComponent.Factory);
			}
		}

		/// <summary>
		/// Because this is async void, callers cannot await it; the load outcome reaches them only
		/// through SlotLoaded, and exceptions thrown after the try block never reach that task.
		/// </summary>
		protected override async void InitSlot()
		{
			// A placeholder session with EmptySlotMachineInfo, so anything resolving SlotSession
			// during loading gets a session. It is registered again with the real response once
			// the request succeeds.
			RegisterAsReusable<SlotSession>(c => new SlotSession(new EmptySlotMachineInfo(), c, SlotParams.GameId));

			var responseProvider = Container.GetService<IResponseProvider<SlotMachineInfo>>();
			// Assigned on the background thread, so it stays null if that task fails before
			// resolving the provider.
			IGameResourcesProvider resourcesProvider = null;

			// LongRunning asks for a dedicated thread, so resource loading runs alongside the
			// start-game request started below. Each LoadProgress event advances the preloader.
			var resourcesTask = Task.Factory.StartNew(() =>
			{
				Log.Info("Start game build resources....");

				resourcesProvider = Container.GetService<IGameResourcesProvider>();
				resourcesProvider.LoadProgress += OnLoadProgress;
				resourcesProvider.LoadSlot();

			}, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Current);

			Log.Info("Request for start game {0} sending...", SlotParams.GameId);
			// The request is started before any await, so the network call and the resource load
			// overlap.
			var requestTask = responseProvider.DoRequest(true);
			Log.Info("Request for start game sended...");

			try
			{
				Log.Info("Slot waiting tasks...");

				// Awaiting WhenAll rethrows the first exception from whichever task faulted. For
				// example, a ServerException from the request lands in the first catch, which
				// faults SlotLoaded and disposes the resources.
				await Task.WhenAll(resourcesTask, requestTask);

				Log.Info("Slot tasks completed...");
			}
			catch (ServerException e)
			{
				_slotLoadedCompletionSource.SetException(e);
				resourcesProvider.Dispose();

				return;
			}
			catch (ParseException e)
			{
				_slotLoadedCompletionSource.SetException(e);
				resourcesProvider.Dispose();

				return;
			}
			catch (AuthorizationKeyNotFoundException e)
			{
				_slotLoadedCompletionSource.SetException(e);
				resourcesProvider.Dispose();

				return;
			}
			catch (NoInternetException)
			{
				// A lost connection completes SlotLoaded with null instead of an exception, which
				// leaves the task neither faulted nor canceled.
				_slotLoadedCompletionSource.SetResult(null);
				resourcesProvider.Dispose();

				return;
			}
			catch (TaskCanceledException)
			{
				_slotLoadedCompletionSource.SetResult(null);
				resourcesProvider.Dispose();

				return;
			}
			catch (Exception e)
			{
				_slotLoadedCompletionSource.SetException(e);
				if (resourcesProvider != null)
				{
					resourcesProvider.Dispose();
				}

				return;
			}

			// Both tasks have completed by this point, so Result returns the response without
			// blocking.
			var response = requestTask.Result;

			// Replaces the placeholder registration with a session built from the real start-game
			// response.
			RegisterAsReusable<SlotSession>(c => new SlotSession(response, c, SlotParams.GameId));

			var gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;

			// The state machine is seeded with the start response's spin result before
			// base.InitSlot runs.
			gameStateMachine.InitResponse(response.spinResult);

			base.InitSlot();

			var animationProvider = Container.GetService<ISlotAnimationProvider>();

			// Resolving each required type builds it now, including the ten appended in the
			// constructor; Dispose walks the same list to release them.
			foreach (var providerType in _requiredProviders)
			{
				Container.GetService(providerType);
			}

			_preloaderUpdater.Step();

			// The footer and paytable button depend on the Footer of
			// SolrivexGameResourcesProvider, which is the type registered for
			// IGameResourcesProvider in InitComponentContainer.
			var solrivexResourcesProvider = Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;

			_footer = new SlotFooter(Container);
			_footer.RegisterHoodControllers(solrivexResourcesProvider.Footer);

			_animation = new SlotAnimation(Container);

			var paytableButtonView = new PaytableButtonView(solrivexResourcesProvider.Footer);
			_footer.RegisterController(new PaytableButtonController(paytableButtonView, Container, Container.GetService<PaytablePopupProvider>().PayTablePopupController));

			// Attaches the loaded footer as a child of this game, after its controllers are
			// registered.
			AddChild(solrivexResourcesProvider.Footer);

			InitSlotFinished();
		}

		/// <summary>
		/// Default hook only resolves BaseSlotSoundController and discards it; an override that
		/// skips base will not resolve it.
		/// </summary>
		protected virtual void InitSlotFinished()
		{
			Container.GetService<BaseSlotSoundController>();
		}

		/// <summary>
		/// Ignores the step counts: every progress event advances the preloader by exactly one
		/// step.
		/// </summary>
		private void OnLoadProgress(int currentStep, int totalSteps)
		{
			_preloaderUpdater.Step();
		}

		/// <summary>
		/// Runs the base update first, then starts the state machine on the first call only.
		/// </summary>
		public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
		{
			base.Update(time, transformModel, customModels);

			if (_gameStarted == false)
			{
				Container.GetService<IGameStateMachineProvider>().GameStateMachine.DoStart();

				_gameStarted = true;
			}
		}

		/// <summary>
		/// A null result from the NoInternetException or cancellation paths is neither faulted nor
		/// canceled, so those games still go through full disposal with the placeholder session.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			//in case when game constructor didn't finished it can' dispose normal
			if (_slotLoadedCompletionSource.Task.IsFaulted || _slotLoadedCompletionSource.Task.IsCanceled)
			{
				return;
			}

			base.Dispose(disposing);

			// Disposes whichever SlotSession is registered: the real one after a successful load,
			// or the placeholder otherwise.
			var slotSession = Container.GetService<SlotSession>();

			if (slotSession != null)
			{
				slotSession.Dispose();
			}

			// Only providers that implement IDisposable are released; the others are left to the
			// container.
			foreach (var reuiqredProvider in _requiredProviders)
			{
				var disposableProvider = Container.GetService(reuiqredProvider) as IDisposable;

				if (disposableProvider != null)
				{
					disposableProvider.Dispose();
				}
			}

			// Clearing _requiredProviders also empties the list the caller passed in, because it
			// is the same object.
			Array.Clear(_reusableComponents, 0, _reusableComponents.Length);
			_requiredProviders.Clear();
		}

		/// <summary>
		/// Returns the same state machine that Update starts and InitSlot seeds with the start
		/// response.
		/// </summary>
		public GameStateMachine<SpinResponse> GetGameStateMachine()
		{
			return Container.GetService<IGameStateMachineProvider>().GameStateMachine;
		}
	}
}
