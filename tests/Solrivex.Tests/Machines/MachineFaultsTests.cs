/*
 * Drives single slot machine components and asserts on what they show or leave in the spin data,
 * with no reels, art or server. Most tests build a game through Components, which registers the
 * game's components and a session and gives its state machine no response source. The test then
 * sets CurrentResponse and enters one state or calls one private step by reflection. Types a test
 * cannot name are found by name, through ExtensionComponent or the assembly. Results are read from
 * Footer, which records each win call as text, from SentEvents, which keeps every client event
 * sent, or from the response and service objects themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Tutorial;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.FloatingWildReelFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game199;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game23;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game91;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Tests.Lobby;
using Xunit;
using ISlotGameEngine = reelengine.pcl.src.GameComponents.ISlotGameEngine;
using ISlotGameEngineProvider = reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider;

namespace Solrivex.Tests.Machines
{
    /// <summary>
    /// What a spin shows on machines of the slot extensions' table, through the table's game with
    /// its components registered as its initialization registers them. The machine's art and the
    /// server are not in the tree, so the test sets the spin's response on the game's state machine
    /// and the footer is a view that records what it is asked to show.
    /// </summary>
    public class MachineFaultsTests
    {
        /// <summary>
        /// The table's game with its components registered, no server behind its state machine
        /// and the empty session that its start begins with.
        /// </summary>
        static ExtendedSpinsSlotGame Components(GameIdEnum gameId)
        {
            // Builds the game for this id the same way the slot extension table tests do, so both
            // sets of tests start from the same game.
            var game = ExtendedSlotGamesTests.Build(gameId);
            // Runs the game's component registration on this instance through the reflected
            // method, with no arguments. After this, the container holds the registrations that
            // the game's start resolves.
            MachineReelEnginesTests.InitSlotComponents.Invoke(game, null);
            // The factory answers null for the spin response provider, so nothing can reach a
            // server. Each test sets the state machine's CurrentResponse itself.
            game.SlotServiceContainer.AddService<IResponseProvider<ISpinResponse>>(c => null);
            // The session is keyed by the game id's integer value as text. It is built over an
            // empty machine info and a fresh container of its own.
            game.SlotServiceContainer.AddService<SlotSession>(c => new SlotSession(new EmptySlotMachineInfo(), new ServiceContainer(), ((int)gameId).ToString()));
            return game;
        }

        /// <summary>The type of the game's extension component of this name, which the test cannot name itself.</summary>
        static Type ExtensionComponent(ExtendedSpinsSlotGame game, string name) => game.GetSlotExtensions()
            .SelectMany(extension => extension.GetExtensionComponents()).Single(component => component.ComponentType.Name == name).ComponentType;

        /// <summary>
        /// Records each amount-showing call as a line that holds the method name and its win
        /// amounts and drops the durations. Tests compare against text such as "AddWin 10 10".
        /// Calls that show no amount record nothing.
        /// </summary>
        class Footer : ITotalWinView
        {
            /// <summary>
            /// Entries are kept in call order. Tests read the last one or filter them by prefix.
            /// </summary>
            public readonly List<string> Shown = new List<string>();

            public void SetWin(double totalWin, int duration) => Shown.Add($"SetWin {totalWin}");
            public void AddWin(double totalWin, double currentWin, int duration) => Shown.Add($"AddWin {totalWin} {currentWin}");
            public void AddCurrentWin(double totalWin, double newCurrentWin, int duration) => Shown.Add($"AddCurrentWin {totalWin} {newCurrentWin}");
            /// <summary>
            /// Only the two amounts are recorded, so the total-win duration is lost here as well.
            /// </summary>
            public void AddCurrentWinWithTotalWinUpdate(double totalWin, double currentWin, int duration, int twDuration) => Shown.Add($"AddCurrentWinWithTotalWinUpdate {totalWin} {currentWin}");
            public void SetLinesWays(int count, string totalWinState) { }
            public void SetFeatureText(string feateureText, string featureWinState = "feature") { }
            public void SetLinesWaysWithoutState(int count) { }
            public void ResetWinState() { }
            public void StopActionsOnAccelerate() { }
            public void InitController(ISlotController controller) { }
            public void Dispose() { }
        }

        /// <summary>
        /// Engine provider whose engine is null. It serves code that resolves the provider but, on
        /// the paths these tests take, does not touch the engine.
        /// </summary>
        class NoReels : ISlotGameEngineProvider
        {
            public ISlotGameEngine GameEngine => null;
        }

        /// <summary>
        /// The start-game request: the first one finds no network, the next ones answer.
        /// </summary>
        class StartGame : IResponseProvider<ISlotMachineInfo>
        {
            /// <summary>
            /// Counts every DoRequest call, including the failing first one. It is never reset.
            /// </summary>
            int _requests;

            /// <summary>
            /// The pre-increment makes the first call see 1 and fail with NoInternetException.
            /// Every later call returns machine info with bets of 1 and 2. The isFreeSpin flag has
            /// no effect.
            /// </summary>
            public Task<ISlotMachineInfo> DoRequest(bool isFreeSpin = true) => ++_requests == 1
                ? Task.FromException<ISlotMachineInfo>(new NoInternetException("offline"))
                : Task.FromResult<ISlotMachineInfo>(new SlotMachineInfo { Bets = new List<InternalBet> { new InternalBet { Bet = 1 }, new InternalBet { Bet = 2 } } });
        }

        /// <summary>
        /// Builds collapse data from an optional initial win, the current round counter and one
        /// round per win given, in order. For example, Cascade(10, 2, 5, 7) gives an initial win of
        /// 10, a counter of 2 and rounds of 5 and 7.
        /// </summary>
        static InternalCollapsingSpecGroup Cascade(double? initialWin, int counter, params double[] roundWins) => new InternalCollapsingSpecGroup
        {
            InitialWin = initialWin,
            CollapsingCounter = counter,
            Groups = roundWins.Select(win => new InternalCollapsingRound { RoundWin = win }).ToList()
        };

        [Fact]
        public void Game153_registers_each_of_its_own_components_under_the_type_its_start_resolves()
        {
            var game = Components(GameIdEnum.WizardOfOz);
            // Its components are built from the machine's art, so the test reads what the start
            // finds registered rather than building it.
            var registered = MachineReelEnginesTests.Registrations(game.SlotServiceContainer).Keys;

            // Keeps only the required providers whose namespace starts with the Game153
            // extension's namespace. Shared providers from other namespaces are left out of the
            // check.
            var own = game.SlotRequiredProviders.Where(type => type.Namespace.StartsWith(typeof(Game153SlotExtension).Namespace)).ToList();

            // Except leaves the required types that have no registration. Their names make a
            // failure readable, and an empty result means every one is registered.
            Assert.Empty(own.Except(registered).Select(type => type.Name));
        }

        [Fact]
        public void Game190_registers_each_type_its_extension_has_its_start_resolve()
        {
            var game = Components(GameIdEnum.Christmas190);
            var registered = MachineReelEnginesTests.Registrations(game.SlotServiceContainer).Keys;

            // The extension's own list of types that its start resolves. It is compared as a set
            // difference against the container's registration keys.
            var required = game.GetRegisteredExtension<Game190SlotExtension>().GetInitialRequiredTypes();

            Assert.Empty(required.Except(registered).Select(type => type.Name));
        }

        [Fact]
        public void A_Game159_cascade_shows_the_rounds_won_so_far_in_the_footer()
        {
            var container = Components(GameIdEnum.ChinaMegaways).SlotServiceContainer;
            var footer = new Footer();
            // The provider reads the Game159 total-win behaviour from the container built above,
            // so the collapse state it listens to belongs to that same game.
            var totalWin = new Game159TotalWinControllerProvider(container);
            totalWin.Initialize(footer);
            // Reading Controller creates the controller over the footer before any state is
            // entered. The value itself is not needed.
            _ = totalWin.Controller;
            // The using declaration disposes the state machine when the test ends.
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // No initial win and a counter of 0 mean only the first round's 10 counts so far. The
            // footer should therefore add 10 to a total of 10, not to the spin's TotalWin of 50.
            machine.CurrentResponse = new SpinResponse { TotalWin = 50, AdditionalData = Cascade(null, 0, 10, 15) };
            // Enters the begin-collapse state directly with no transition argument, so only that
            // state's hooks run.
            machine.BeginCollapseState.DoEnter(null);

            Assert.Equal("AddWin 10 10", footer.Shown.Last());
        }

        [Fact]
        public void A_Game176_cascade_counts_its_current_round_once_in_the_footer()
        {
            var game = Components(GameIdEnum.Christmas2023);
            var footer = new Footer();
            // The ways count comes from the game's params, which the extended game holds as
            // ExtendedSlotGameParams.
            var totalWin = new Game176TotalWinControllerWithDynamicWinProvider(game.SlotServiceContainer, ((ExtendedSlotGameParams)game.GameParams).WaysCount);
            totalWin.Initialize(footer);
            _ = totalWin.Controller;
            using var machine = game.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;

            machine.CurrentResponse = new SpinResponse { TotalWin = 22, AdditionalData = Cascade(10, 2, 5, 7) };
            // Enters the collapse state itself, not the begin state, so the counter of 2 marks the
            // second round, worth 7, as the current one.
            machine.CollapseState.DoEnter(null);

            // 10 and the first round's 5 are counted, and the current round's 7 is added on top.
            Assert.Equal("AddCurrentWin 15 7", footer.Shown.Last());
        }

        [Fact]
        public void A_Game174_spin_without_special_groups_keeps_its_win_for_the_collect_to_restore()
        {
            var game = Components(GameIdEnum.MoonHowl);
            var container = game.SlotServiceContainer;
            // Resolving the preprocessor creates it inside the container so it can act on the
            // spin. The returned instance is not kept.
            container.GetService(ExtensionComponent(game, "Game174ResponsePreprocessor"));
            // The api is resolved by the type found under that name. Its TotalWin is later read
            // through reflection because the test cannot name the type.
            var api = container.GetService(ExtensionComponent(game, "IGame174Api"));
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // A spin of 120 with no additional data and no special symbol groups.
            machine.CurrentResponse = new SpinResponse { TotalWin = 120 };
            // Takes the enter action of the wait-acceleration state rather than entering the
            // state.
            var waitAcceleration = machine.WaitAccelerationComplete.EnterAction;
            waitAcceleration.Begin();
            // Begin followed by a zero-length Step runs the action once, with no frame loop
            // driving it.
            waitAcceleration.Step(0);

            // The collect puts the api's total back into the response once the win is shown.
            Assert.Equal(120d, api.GetType().GetProperty("TotalWin").GetValue(api));
        }

        [Fact]
        public void A_Game164_respin_recovered_without_special_groups_shows_its_free_spins_total()
        {
            var container = Components(GameIdEnum.FireLink).SlotServiceContainer;
            // The reels are built from the machine's art; a recovery without prizes reads none.
            container.AddService<ISlotGameEngineProvider>(c => new NoReels());
            // The footer records what the Game164 controller shows when recovery enters.
            var footer = new Footer();
            var totalWin = new Game164TotalWinControllerProvider(container);
            totalWin.Initialize(footer);
            _ = totalWin.Controller;
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // A free respin whose free spins total is 300, with groups named "free" and
            // "freeRespin" and no special symbol groups. The footer should be set to that total
            // rather than built up from prizes.
            machine.CurrentResponse = new SpinResponse
            {
                FreeSpinsInfo = new FreeSpinsInfo
                {
                    Name = "freeRespin",
                    TotalWin = 300,
                    FreeSpinGroups = new List<FreeSpinsGroup> { new FreeSpinsGroup { Name = "free" }, new FreeSpinsGroup { Name = "freeRespin" } }
                }
            };
            // Enters the free spins recovery state directly, as a restored session would reach it.
            machine.FreeSpinsRecovery.DoEnter(null);

            Assert.Equal("SetWin 300", footer.Shown.Last());
        }

        [Fact]
        public async Task A_Game188_wild_multiplier_for_a_spin_without_multiplier_bounds_is_drawn_at_once()
        {
            var game = Components(GameIdEnum.AddamsFamily188);
            // The generator's type is found among the extension components by name and resolved
            // from the container.
            var generatorType = ExtensionComponent(game, "Game188WildMultGenerator");
            var generator = game.SlotServiceContainer.GetService(generatorType);
            using var machine = game.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;

            // An empty spin response, so the generator has no multiplier bounds to read.
            machine.CurrentResponse = new SpinResponse();
            // Without bounds a travelling wild starts at 0, and each step draws one that differs.
            var draw = Task.Run(() => generatorType.GetMethod("GetRandomMult", new[] { typeof(int) }).Invoke(generator, new object[] { 0 }));

            // WhenAny returns the draw only if it finishes within one second. A draw still running
            // after that loses to the delay and fails the test.
            Assert.Same(draw, await Task.WhenAny(draw, Task.Delay(1000)));
            // Invoke returns object, so the awaited result is a boxed int that is compared with 0.
            Assert.Equal(0, await draw);
        }

        [Fact]
        public async Task A_bet_load_that_fails_is_tried_again_at_the_next_update()
        {
            var game = Components(GameIdEnum.WizardOfOz);
            var container = game.SlotServiceContainer;
            var standIns = new StandIns();
            // The user info answers level 5 for its User getter.
            standIns.Answers["get_User"] = new UserDTO { Level = 5 };
            // The user info and analytics services are registered before the state machine is
            // resolved, so the bet load finds them.
            container.AddService<IUserInfoHolder>(c => standIns.Of<IUserInfoHolder>());
            container.AddService<IAnalyticsService>(c => standIns.Of<IAnalyticsService>());
            // The start-game request fails on its first call only, as StartGame counts.
            container.AddService<IResponseProvider<ISlotMachineInfo>>(c => new StartGame());
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The current response carries an empty bet list, which leaves the start-game answer
            // as the only source of the bets 1 and 2.
            machine.CurrentResponse = new SpinResponse { Bets = new List<InternalBet>() };

            // The first update meets the NoInternetException. The test goes on, so the failure has
            // to leave the game able to update again.
            await game.UpdateBets();
            // The second update gets the bets from the second start-game request.
            await game.UpdateBets();

            // The null-conditional turns a missing bet list into a failed equality instead of a
            // NullReferenceException.
            Assert.Equal(new[] { 1d, 2d }, container.GetService<IBetUpdaterProvider>().Bets?.Select(bet => bet.Bet));
        }

        /// <summary>Keeps each client event that the session analytics send, and its name.</summary>
        class SentEvents : IAnalyticsService
        {
            /// <summary>
            /// Event names in send order, checked by the no-win test.
            /// </summary>
            public readonly List<string> Names = new List<string>();
            /// <summary>
            /// The events themselves, read by the JSON test to fill an event model.
            /// </summary>
            public readonly List<BaseClientEvent> Events = new List<BaseClientEvent>();

            public void TrackScreen(string screen) { }
            public void TrackEvent(string category, string name) { }
            public void TrackEvent(string category, string name, string label) { }
            public void TrackEvent(string category, string name, string label, int value) { }
            /// <summary>
            /// Only this overload records anything. Category, timing and error calls are ignored.
            /// </summary>
            public void TrackEvent(BaseClientEvent clientEvent, bool ensureAuthorized = false, bool forceFlush = false) { Names.Add(clientEvent.EventName); Events.Add(clientEvent); }
            public void TrackTiming(TimeSpan time, string category, string variable = "", string label = "") { }
            public void TrackEvent(Solrivex.Common.AppsFlyerEvent evnt) { }
            public void LogError(string message) { }
            public void LogException(Exception ex) { }
        }

        [Fact]
        public void A_regular_spin_that_wins_nothing_counts_no_win_combination()
        {
            var container = new ServiceContainer();
            // The test builds its own container and registers only what the session analytics and
            // the events tracker resolve.
            var standIns = new StandIns();
            // The engine game is not built; the session analytics only follow its frame pulse.
            standIns.Answers["get_Game"] = AssembledLobby.UnbuiltGame();
            var sent = new SentEvents();
            // The slot game is the object StandIns creates. Its Game getter returns the unbuilt
            // game set above.
            container.AddService<reelengine.pcl.ISlotGame>(c => standIns.Of<reelengine.pcl.ISlotGame>());
            container.AddService<IAnalyticsService>(c => sent);
            container.AddService<IGameStateMachineProvider>(c => standIns.Of<IGameStateMachineProvider>());
            // The stand-in converters find no win line and no win position.
            container.AddService<reelengine.pcl.GameComponents.IWinLinesConverter>(c => standIns.Of<reelengine.pcl.GameComponents.IWinLinesConverter>());
            container.AddService<reelengine.pcl.GameComponents.IWinPositionsConverter>(c => standIns.Of<reelengine.pcl.GameComponents.IWinPositionsConverter>());
            // The engine provider's engine is null, so no reels can be read.
            container.AddService<ISlotGameEngineProvider>(c => new NoReels());
            // The session id is "42", over an empty machine info.
            container.AddService<SlotSession>(c => new SlotSession(new EmptySlotMachineInfo(), new ServiceContainer(), "42"));
            // The analytics are built first and then registered as that same object, so the
            // tracker uses the instance that the test flushes.
            var analytics = new SlotAnalytics(container);
            container.AddService<SlotAnalytics>(c => analytics);

            // Enters regular spins with an empty response and a null second argument. With no win
            // lines or positions, there is no combination to count.
            new SlotEventsTracker(container).OnRegularSpinsEntered(new SpinResponse(), null);
            // Flush passes whatever was tracked to the recording service, so the assertion sees
            // every event sent.
            analytics.Flush();

            Assert.DoesNotContain("WinCombination", sent.Names);
        }

        [Fact]
        public void A_flushed_session_event_carries_its_spin_count_and_id_as_json()
        {
            var container = new ServiceContainer();
            var standIns = new StandIns();
            // The Game getter again returns the unbuilt game, so the analytics can be built
            // without a running frame loop.
            standIns.Answers["get_Game"] = AssembledLobby.UnbuiltGame();
            var sent = new SentEvents();
            container.AddService<reelengine.pcl.ISlotGame>(c => standIns.Of<reelengine.pcl.ISlotGame>());
            container.AddService<IAnalyticsService>(c => sent);
            container.AddService<SlotSession>(c => new SlotSession(new EmptySlotMachineInfo(), new ServiceContainer(), "42"));
            // No tracker here: the test calls Track and Flush on the analytics directly.
            var analytics = new SlotAnalytics(container);

            // Tracks 12 under SpinCount. The flushed event's parameters should hold it under
            // spinCount, next to an id that parses as a GUID.
            analytics.Track("SpinCount", 12);
            analytics.Flush();

            var model = new ClientEventModel();
            // Single checks that exactly one event was sent and returns it. FillEventModel then
            // writes into the model through the ref parameter.
            Assert.Single(sent.Events).FillEventModel(ref model);
            // AdditionalParams is parsed as a JSON object so each key can be read by name.
            var parameters = Newtonsoft.Json.Linq.JObject.Parse(model.AdditionalParams);
            Assert.Equal(12, (int)parameters["spinCount"]);
            Assert.True(Guid.TryParse((string)parameters["id"], out _));
        }

        [Fact]
        public void A_Game112_end_free_spins_page_that_ends_its_close_state_again_does_not_close_the_popup_again()
        {
            // The popup's close is marshalled to its game; a game that is not built, on a platform
            // stand-in with no context, runs it at once.
            var game = AssembledLobby.UnbuiltGame();
            // Platform is a public field on the game, set by reflection to an object made by
            // StandIns.
            typeof(Pulse.Game).GetField("Platform").SetValue(game, new StandIns().Of<Pulse.Platform.IPlatform>());

            // Two pages, each with its own winClose and loseClose states.
            var view = new Pulse.Scene.Node(game, null);
            // Collects the enter actions in creation order: index 0 is the first page's winClose,
            // 1 its loseClose, and 2 and 3 are the second page's.
            var closeActions = new List<Pulse.Actions.AbstractAction>();
            for (var i = 0; i < 2; i++)
            {
                // Each page has its own exclusive state machine, which holds the two close states.
                var machine = new Pulse.Fsm.ExclusiveState();
                foreach (var id in new[] { "winClose", "loseClose" })
                {
                    // Each close state's enter action is an empty interval action that the test
                    // can begin and end by hand.
                    var state = new Pulse.Fsm.ExclusiveState(machine) { Id = id, EnterAction = new Pulse.Actions.Interval.EmptyIntervalAction() };
                    closeActions.Add(state.EnterAction);
                }
                // Both children carry the Id "page", and each has its own state machine.
                view.AddChild(new Pulse.Scene.Node(null, null) { Id = "page", StateMachine = machine });
            }

            // The Game112 types are looked up by full name in the assembly that holds SlotPopups.
            var machines = typeof(SlotPopups).Assembly;
            const string ns = "Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112.";
            // The generic view type is closed over the controller type found by name.
            var viewType = machines.GetType(ns + "Game112EndFreeSpinsPopupView`1").MakeGenericType(machines.GetType(ns + "Game112EndFreeSpinsPopupController"));
            // Creates the popup view over a fresh node and the two-page view, with a null third
            // argument and true as the fourth.
            var popup = (ISlotPopupView)Activator.CreateInstance(viewType, new Pulse.Scene.Node(null, null), view, null, true);
            // Counts every Closed event the popup raises.
            var closed = 0;
            // Subscribes before any close state runs, so every close is counted.
            popup.Closed += () => closed++;

            // The first page's winClose ends, then ends again when the page enters it once more.
            for (var run = 0; run < 2; run++)
            {
                // Begin and End on the same action stand for the page entering winClose and that
                // action finishing.
                closeActions[0].Begin();
                // The loop repeats Begin and End on the first action, so it ends twice.
                closeActions[0].End();
            }

            // The first end closes the popup and detaches the page's handler, so the second does nothing.
            Assert.Equal(1, closed);
        }

        /// <summary>
        /// Fade provider with a zero duration. Enabling or disabling the fade does nothing.
        /// </summary>
        class NoFade : IFadeReelsProvider
        {
            public int FadeDuration => 0;
            public void EnableFade(bool enable) { }
        }

        /// <summary>A multi-scene engine with no reels: the machine's art, which builds the reels, is not in the tree.</summary>
        class EmptyMultiSceneReels : ISlotGameEngineProvider
        {
            /// <summary>
            /// The engine is created once, when the provider is built, and the same instance is
            /// returned on every read.
            /// </summary>
            public ISlotGameEngine GameEngine { get; } = Engine();

            static MultiSceneReelsEngineV2 Engine()
            {
                // GetUninitializedObject creates the engine without running any constructor. Only
                // the reels config is then set, through the private field of the base ReelsEngine.
                var engine = (MultiSceneReelsEngineV2)RuntimeHelpers.GetUninitializedObject(typeof(MultiSceneReelsEngineV2));
                typeof(ReelsEngine).GetField("_reelsConfig", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(engine, new ReelsConfig(default, default, 0, 0));
                return engine;
            }
        }

        /// <summary>A finished scatter pick, as the bonus game holds it when the scatter closes.</summary>
        class FinishedPick : Solrivex.Features.Bonus.Interface.IBonusGame
        {
            /// <summary>
            /// Keeps the given response and returns it from BonusResponse. Every other member is
            /// inert.
            /// </summary>
            public FinishedPick(IBonusResponse response) => BonusResponse = response;

            /// <summary>
            /// The events ignore subscriptions, so no handler the provider attaches is ever raised.
            /// </summary>
            public event Action<Solrivex.Features.Bonus.BonusFinishedArgs> BonusFinished { add { } remove { } }
            public event Action ServerException { add { } remove { } }
            public Solrivex.Features.Bonus.BonusFinishedArgs FinishedArgs => null;
            public IBonusResponse BonusResponse { get; }
            public IBonusScene BonusScene => null;
            public void Start(IBonusResponse bonusResponse) { }
            public void Stop() { }
            public void AddProperties(Dictionary<string, object> props) { }
            public void ClearAdditionalProperties() { }
            public Task SendToServer(SelectionArgs e) => Task.CompletedTask;
            public void Dispose() { }
        }

        [Fact]
        public async Task A_Game160_scatter_pick_of_a_credit_prize_keeps_the_spin_win_with_the_prize_added()
        {
            var game = Components(GameIdEnum.SnowWhite);
            var container = game.SlotServiceContainer;
            // The engine has a reels config but no reels, and the fade lasts zero.
            container.AddService<ISlotGameEngineProvider>(c => new EmptyMultiSceneReels());
            container.AddService<IFadeReelsProvider>(c => new NoFade());
            // Built from the machine's art or the lobby, and not used when the scatter closes.
            container.AddService<IGame160FloatingWildReelFeature>(c => null);
            container.AddService<IGameResourcesProvider>(c => null);
            container.AddService<INavigationStack>(c => null);
            container.AddService<ITutorialManager>(c => null);
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Creates the scatter provider by reflection over the container, with marker "slot",
            // two true flags and nulls for the other arguments.
            var scatter = (BaseMiniGameProvider)Activator.CreateInstance(ExtensionComponent(game, "Game160ScatterGameProvider"),
                container, null, null, null, "slot", true, true, null);

            // The spin itself won 30 before the scatter.
            machine.CurrentResponse = new SpinResponse { TotalWin = 30 };
            // Sets BonusGame by reflection to a finished pick with one selected Credit button at
            // index 1, no unselected buttons, and a result total of 20.
            typeof(BaseMiniGameProvider).GetProperty("BonusGame").SetValue(scatter, new FinishedPick(new BonusResponse
            {
                currentRound = new BonusRound
                {
                    selectedButtons = new List<IRoundButton> { new RoundButton { view = "Credit", index = 1 } },
                    notSelectedButtons = new List<IRoundButton>()
                },
                result = new BonusResult { totalWin = 20, SpecGroups = new List<SpecialSymbolGroup>() }
            }));
            // The machine then resumes, which posts to the game's frame loop that this game has not.
            await Record.ExceptionAsync(() => (Task)scatter.GetType()
                .GetMethod("OnBonusFinishing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scatter, null));

            // The spin's 30 with the picked 20 on top, as the footer shows it when regular spins resume.
            Assert.Equal(50d, machine.CurrentResponse.TotalWin);
        }

        [Fact]
        public void A_Game91_special_win_leaves_the_spins_win_lines_as_they_are()
        {
            // One win line at index 3 over icons 0, 1 and 2, matched by one win position over 4, 9
            // and 14.
            var winLines = new List<Line> { new Line { LineIndex = 3, IconsIndexes = new[] { 0, 1, 2 } } };
            var positions = new List<ReelWinPostion> { new ReelWinPostion { Positions = new[] { 4, 9, 14 } } };
            // The special action's type is found by name in the Game91 provider's namespace and
            // built over a fresh container, the lines, the positions and null.
            var special = (AbstractAction)Activator.CreateInstance(
                typeof(Game91NWaysLineActionProvider).Assembly.GetType(typeof(Game91NWaysLineActionProvider).Namespace + ".Game91SpecialNWaysAction"),
                new ServiceContainer(), winLines, positions, null);

            // The display is built from the machine's win line art, which is not in the tree.
            Record.Exception(() => special.Begin());

            // The list is the spin's own, which the short and full win displays show after it.
            Assert.Single(winLines);
        }

        [Fact]
        public void A_Game93_short_win_display_leaves_the_spins_win_lines_as_they_are()
        {
            // A bare container with a slot game and a state machine provider built by StandIns.
            // That is enough to build the provider.
            var container = new ServiceContainer();
            var standIns = new StandIns();
            container.AddService<reelengine.pcl.ISlotGame>(c => standIns.Of<reelengine.pcl.ISlotGame>());
            container.AddService<IGameStateMachineProvider>(c => standIns.Of<IGameStateMachineProvider>());
            var winLines = new List<Line> { new Line { LineIndex = 3, IconsIndexes = new[] { 0, 1, 2 } } };
            var positions = new List<ReelWinPostion> { new ReelWinPostion { Positions = new[] { 4, 9, 14 } } };
            var provider = new Game93NWaysLineActionProvider(container);
            // Passes the lines as the second argument and the positions as the fourth, with every
            // other argument null.
            provider.Update(null, winLines, null, positions, null, null);

            // The display is built from the machine's win line art, which is not in the tree.
            Record.Exception(() => provider.ShortWinLineAction.Begin());

            // The full display, which plays the short one again, adds the positions itself.
            Assert.Single(winLines);
        }

        [Fact]
        public void A_Game93_jackpot_won_when_only_the_previous_spin_carries_jackpots_is_reset_there()
        {
            // The WizardOfOz game is used only for its state machine, which the new container
            // forwards to below.
            var game = Components(GameIdEnum.WizardOfOz);
            var container = new ServiceContainer();
            // The factory returns the built game's own provider, so both containers share one
            // state machine.
            container.AddService<IGameStateMachineProvider>(c => game.SlotServiceContainer.GetService<IGameStateMachineProvider>());
            // The counters' scene is not in the tree; the bonus end reads none of it.
            container.AddService<reelengine.pcl.ISlotGame>(c => new StandIns().Of<reelengine.pcl.ISlotGame>());
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Current jackpot values of 500, 900 and 2000 over initial values of 100, 300 and
            // 1000.
            var jackpots = new InternalJackpotsSpecGroup
            {
                JackPotValues = new List<double> { 500, 900, 2000 },
                JackPotInitialValues = new List<double> { 100, 300, 1000 }
            };
            // Only the previous response carries the jackpots. The current one has no additional
            // data.
            machine.PreviousResponse = new SpinResponse { AdditionalData = jackpots };
            machine.CurrentResponse = new SpinResponse();
            // The counter gets name formats for the counters and their animations, an empty string
            // and 0.
            var counter = new Game93PersonalJackpotCounterProvider(container, "jackpot_{0}", "jackpot_anim_{0}", "", 0);

            // Calls the private SetInitialJackpot with finished args naming "minor". The assertion
            // expects index 0 to go from 500 back to 100.
            typeof(PersonalJackpotCounterProvider).GetMethod("SetInitialJackpot", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(counter, new object[] { new Solrivex.Features.Bonus.BonusFinishedArgs(null, 0, "minor", null, 0, 0) });

            // The won minor jackpot starts again from its initial amount; the others are kept.
            Assert.Equal(new[] { 100d, 900d, 2000d }, jackpots.JackPotValues);
        }

        /// <summary>The Game23 progressive animation, with the sequence it builds for a spin in reach.</summary>
        class Game23Progressive : Game23ProgressiveBonusAnimationProvider
        {
            /// <summary>
            /// Passes the marker with 5 and false to the base animation provider.
            /// </summary>
            public Game23Progressive(ServiceContainer container, string marker) : base(container, marker, 5, false) { }

            /// <summary>
            /// Exposes ProgressiveAction to the test through this subclass, so the sequence can be
            /// built without running it.
            /// </summary>
            public AbstractAction Build(ISpinResponse response, string marker) => ProgressiveAction(response, marker);
        }

        [Fact]
        public void A_Game23_spin_with_another_features_group_advances_the_progressive_meter_for_its_marker_only()
        {
            var container = Components(GameIdEnum.WizardOfOz).SlotServiceContainer;
            // The reels are built from the machine's art; the sequence is only built here, not run.
            container.AddService<ISlotGameEngineProvider>(c => new NoReels());
            // The analytics factory answers null, so nothing is tracked while the sequence is
            // built.
            container.AddService<SlotAnalytics>(c => null);
            // The recorder stands in for the meter's action provider, and each step method answers
            // an empty interval action.
            var meter = HighRollerTooltipActionTests.Recorder<IProgressiveBonusActionsProvider>.Create(out var steps);
            var symbols = new List<int>();
            steps.Answers["IconAnimationAction"] = args => new EmptyIntervalAction();
            steps.Answers["MovingSceneAction"] = args => new EmptyIntervalAction();
            // Records the first argument of every progressive scene step as a symbol id.
            steps.Answers["ProgressiveSceneAction"] = args => { symbols.Add((int)args[0]); return new EmptyIntervalAction(); };
            container.AddService<IProgressiveBonusActionsProvider>(c => meter);
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Builds the sequence for a progressive group of symbol 11 at position 3 and a scatter
            // group of symbol 12 at positions 4 and 7, with the marker "progressive".
            new Game23Progressive(container, "progressive").Build(new SpinResponse
            {
                SpecialSymbolGroups = new List<SpecialSymbolGroup>
                {
                    new SpecialSymbolGroup { Type = "progressive", SymbolId = 11, Positions = new List<int?> { 3 } },
                    new SpecialSymbolGroup { Type = "scatter", SymbolId = 12, Positions = new List<int?> { 4, 7 } }
                }
            }, "progressive");

            // One meter step for the progressive symbol; the scatter group is another feature's.
            Assert.Equal(new[] { 11 }, symbols);
        }

        // finds 80, 98
        [Fact]
        public void A_Game135_free_spin_and_free_spins_end_without_special_groups_add_their_win_to_the_footer()
        {
            var container = Components(GameIdEnum.ChinaMegaways).SlotServiceContainer;
            var footer = new Footer();
            // The Game135 controller writes to the recording footer, and its listener is read from
            // it below.
            var totalWin = new Game135TotalWinControllerProvider(container);
            totalWin.Initialize(footer);
            // The listener is called directly, so only Game 135's own hooks run for the states.
            var listener = (StateMachineListener)((IStateMachineListenerController)totalWin.Controller).StateMachineListener;
            // The state machine is resolved so that CurrentResponse can be set before each
            // listener call.
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // A continued free spin that wins 20 with a free spins total of 100, and no special
            // groups. The footer should add 20 to a total of 100.
            machine.CurrentResponse = new SpinResponse { TotalWin = 20, FreeSpinsInfo = new FreeSpinsInfo { Name = "free", Event = "continued", TotalWin = 100 } };
            listener.OnShortWinLinesEntered(machine.CurrentResponse, null);
            // The finishing free spin wins 30 with a total of 130, so the footer should add 30 to
            // 130.
            machine.CurrentResponse = new SpinResponse { TotalWin = 30, FreeSpinsInfo = new FreeSpinsInfo { Name = "free", Event = "finished", TotalWin = 130 } };
            listener.OnEndOfFreeSpinsEntered(machine.CurrentResponse, null);

            // Only the AddWin lines are kept, so other calls the listener makes do not affect the
            // check.
            Assert.Equal(new[] { "AddWin 100 20", "AddWin 130 30" }, footer.Shown.Where(shown => shown.StartsWith("AddWin")));
        }

        // find 83
        [Fact]
        public void A_Game199_base_spin_back_at_regular_spins_leaves_the_held_feature_win_out_of_the_footer()
        {
            var container = Components(GameIdEnum.SugarlandPop199).SlotServiceContainer;
            // The jelly prize of 20 is held until its collect shows it.
            var standIns = new StandIns();
            // The holder reports that a feature win is held and that it is 20.
            standIns.Answers["get_HasFeatureWin"] = true;
            standIns.Answers["GetCurrentFeatureWin"] = 20d;
            container.AddService<IFeatureWinHolder>(c => standIns.Of<IFeatureWinHolder>());
            var footer = new Footer();
            // The Game199 controller is built with 0 and false as its extra arguments.
            var totalWin = new Game199CollapseTotalWinControllerWithDynamicWinProvider(container, 0, false);
            totalWin.Initialize(footer);
            var listener = (StateMachineListener)((IStateMachineListenerController)totalWin.Controller).StateMachineListener;
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Enters regular spins through the listener with a spin total of 120.
            listener.OnRegularSpinsEntered(new SpinResponse { TotalWin = 120 }, null);

            // The footer should be set to 120 less the held 20, which is 100.
            Assert.Equal("SetWin 100", footer.Shown.Last());
        }

        // find 85
        [Fact]
        public void A_free_spins_bonus_paid_as_its_win_adds_the_win_alone_to_the_spins_group()
        {
            var container = Components(GameIdEnum.WizardOfOz).SlotServiceContainer;
            // Built from the machine's art or the lobby, and not used when the bonus closes.
            container.AddService<IGameResourcesProvider>(c => null);
            container.AddService<INavigationStack>(c => null);
            container.AddService<ITutorialManager>(c => null);
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The provider is built with flags true, true and false and the button type "fs".
            var bonus = new BonusGameWithFreeSpinsAsBonusWinProvider(container, true, true, false, "fs");
            var standIns = new StandIns();
            // A free bonus with one selected "fs" button of value 3 and a result of bet 1 over 20
            // lines.
            standIns.Answers["get_BonusResponse"] = new BonusResponse
            {
                BonusType = "free",
                currentRound = new BonusRound
                {
                    selectedButtons = new List<IRoundButton> { new RoundButton { type = "fs", value = 3, view = "free", index = 1 } },
                    notSelectedButtons = new List<IRoundButton>()
                },
                result = new BonusResult { bet = 1, lines = 20 }
            };
            // The finished args carry "free" and "fs" with 3 and 5. The 5 is what the assertions
            // expect as the spins added.
            standIns.Answers["get_FinishedArgs"] = new Solrivex.Features.Bonus.BonusFinishedArgs(null, 3, "free", "fs", 0, 5);
            // Sets BonusGame by reflection to the object StandIns builds, which answers the
            // response and finished args set above.
            typeof(BaseMiniGameProvider).GetProperty("BonusGame").SetValue(bonus, standIns.Of<Solrivex.Features.Bonus.Interface.IBonusGame>());

            // The spin won nothing, so the free spins info can only come from the bonus.
            machine.CurrentResponse = new SpinResponse { TotalWin = 0 };
            // Calls the private ProcessBonusResults directly, as the bonus close would.
            typeof(BonusGameWithFreeSpinsAsBonusWinProvider)
                .GetMethod("ProcessBonusResults", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bonus, null);

            // The bonus win of 5 is the spins awarded, as FreeSpinsAdded says.
            Assert.Equal(5, machine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded);
            // The current free spins group should hold the same 5.
            Assert.Equal(5, machine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count);
        }

        // find 87
        [Fact]
        public void A_wide_icons_stop_list_that_puts_the_regular_stop_first_stops_plainly()
        {
            var container = new ServiceContainer();
            // Uses the spin params type from the spin outcome routing tests.
            container.AddService<reelengine.pcl.src.GameComponents.ISpinParams>(c => new Solrivex.Tests.Reels.SpinOutcomeRoutingTests.Params());
            // A state machine with no frame source, built straight from the reel engine type, with
            // the container and nulls for the other arguments.
            using var machine = new ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse>(container, null, new Solrivex.Tests.Reels.SpinOutcomeRoutingTests.NoFrames(), null, null);
            machine.CurrentResponse = new SpinResponse();
            var standIns = new StandIns();
            standIns.Answers["get_GameStateMachine"] = machine;
            // Game params with id "1", 5 and 3, and no icons.
            standIns.Answers["get_GameParams"] = new ReelsSlotGameParams("1", 5, 3, new List<IconDescr>());
            // The reels are built from the machine's art; no stop action here runs them.
            standIns.Answers["get_GameEngine"] = null;
            container.AddService<reelengine.pcl.ISlotGame>(c => standIns.Of<reelengine.pcl.ISlotGame>());
            container.AddService<IGameStateMachineProvider>(c => standIns.Of<IGameStateMachineProvider>());
            container.AddService<ISlotGameEngineProvider>(c => standIns.Of<ISlotGameEngineProvider>());
            container.AddService<IReelSoundModelProvider>(c => standIns.Of<IReelSoundModelProvider>());
            container.AddService<IGameConfigProvider>(c => standIns.Of<IGameConfigProvider>());

            // The stop list puts RegularStopAction first, with StopWithAnticipationAction after
            // it.
            var provider = new WideIconsStopSlotActionProvider(container,
                new List<StopActionKind> { StopActionKind.RegularStopAction, StopActionKind.StopWithAnticipationAction });

            // A regular stop listed first should give a plain StopAction for a normal spin.
            Assert.IsType<ReelEngine.Actions.StopAction>(provider.GetStopSlotAction(SpinMode.Spin));
        }
    }
}
