using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Common.Analytics;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin;
using Solrivex.Machines.Slots.SlotGameExtensions;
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
            var game = ExtendedSlotGamesTests.Build(gameId);
            // Runs the game's own component registration through reflection, with no arguments, so
            // the test sees what the game's start would register.
            MachineReelEnginesTests.InitSlotComponents.Invoke(game, null);
            // No server answers spins. The spin response provider resolves to null, and each test
            // sets CurrentResponse on the state machine instead.
            game.SlotServiceContainer.AddService<IResponseProvider<ISpinResponse>>(c => null);
            // The session is keyed by the game id's number as text and starts from an empty
            // machine info.
            game.SlotServiceContainer.AddService<SlotSession>(c => new SlotSession(new EmptySlotMachineInfo(), new ServiceContainer(), ((int)gameId).ToString()));
            return game;
        }

        /// <summary>The type of the game's extension component of this name, which the test cannot name itself.</summary>
        static Type ExtensionComponent(ExtendedSpinsSlotGame game, string name) => game.GetSlotExtensions()
            .SelectMany(extension => extension.GetExtensionComponents()).Single(component => component.ComponentType.Name == name).ComponentType;

        /// <summary>
        /// Records each win call as one line of text so a test can compare the last one. The calls
        /// that show no amount do nothing. Whole-number amounts print without a decimal point, so
        /// expected strings such as "SetWin 300" match.
        /// </summary>
        class Footer : ITotalWinView
        {
            public readonly List<string> Shown = new List<string>();

            public void SetWin(double totalWin, int duration) => Shown.Add($"SetWin {totalWin}");
            public void AddWin(double totalWin, double currentWin, int duration) => Shown.Add($"AddWin {totalWin} {currentWin}");
            public void AddCurrentWin(double totalWin, double newCurrentWin, int duration) => Shown.Add($"AddCurrentWin {totalWin} {newCurrentWin}");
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
        /// Gives no reel engine, for a recovery that has no prizes to read from the reels.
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
            /// Counts calls. The pre-increment makes the first call number 1.
            /// </summary>
            int _requests;

            /// <summary>
            /// The failure comes back as a faulted task, not a throw, so it surfaces where the
            /// caller awaits.
            /// </summary>
            public Task<ISlotMachineInfo> DoRequest(bool isFreeSpin = true) => ++_requests == 1
                ? Task.FromException<ISlotMachineInfo>(new NoInternetException("offline"))
                : Task.FromResult<ISlotMachineInfo>(new SlotMachineInfo { Bets = new List<InternalBet> { new InternalBet { Bet = 1 }, new InternalBet { Bet = 2 } } });
        }

        /// <summary>
        /// Builds one collapsing round per given win, in the order given. The initial win and the
        /// counter go in unchanged.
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

            // The game's own providers are those in the extension's namespace or below it, since
            // StartsWith also matches nested namespaces.
            var own = game.SlotRequiredProviders.Where(type => type.Namespace.StartsWith(typeof(Game153SlotExtension).Namespace)).ToList();

            // Comparing names makes a failure list the missing types. An empty result means every
            // own provider is registered.
            Assert.Empty(own.Except(registered).Select(type => type.Name));
        }

        [Fact]
        public void A_Game159_cascade_shows_the_rounds_won_so_far_in_the_footer()
        {
            var container = Components(GameIdEnum.ChinaMegaways).SlotServiceContainer;
            var footer = new Footer();
            var totalWin = new Game159TotalWinControllerProvider(container);
            totalWin.Initialize(footer);
            // The controller is read before the state is entered, so it is in place when the
            // collapse starts.
            _ = totalWin.Controller;
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // With no initial win and a counter of 0, the first round's 10 is both the total and
            // the current win. The response's TotalWin of 50 is not what the footer shows.
            machine.CurrentResponse = new SpinResponse { TotalWin = 50, AdditionalData = Cascade(null, 0, 10, 15) };
            machine.BeginCollapseState.DoEnter(null);

            Assert.Equal("AddWin 10 10", footer.Shown.Last());
        }

        [Fact]
        public void A_Game176_cascade_counts_its_current_round_once_in_the_footer()
        {
            var game = Components(GameIdEnum.Christmas2023);
            var footer = new Footer();
            // The ways count is read from the game's parameters rather than fixed in the test.
            var totalWin = new Game176TotalWinControllerWithDynamicWinProvider(game.SlotServiceContainer, ((ExtendedSlotGameParams)game.GameParams).WaysCount);
            totalWin.Initialize(footer);
            _ = totalWin.Controller;
            using var machine = game.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;

            machine.CurrentResponse = new SpinResponse { TotalWin = 22, AdditionalData = Cascade(10, 2, 5, 7) };
            machine.CollapseState.DoEnter(null);

            // 10 and the first round's 5 are counted, and the current round's 7 is added on top.
            Assert.Equal("AddCurrentWin 15 7", footer.Shown.Last());
        }

        [Fact]
        public void A_Game174_spin_without_special_groups_keeps_its_win_for_the_collect_to_restore()
        {
            var game = Components(GameIdEnum.MoonHowl);
            var container = game.SlotServiceContainer;
            // Resolved only so the preprocessor exists before the spin runs. The instance is not
            // used again.
            container.GetService(ExtensionComponent(game, "Game174ResponsePreprocessor"));
            var api = container.GetService(ExtensionComponent(game, "IGame174Api"));
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // There is no AdditionalData, so the spin has no special groups.
            machine.CurrentResponse = new SpinResponse { TotalWin = 120 };
            // The wait state's enter action is run by hand: Begin, then one Step at time 0.
            var waitAcceleration = machine.WaitAccelerationComplete.EnterAction;
            waitAcceleration.Begin();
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
            var footer = new Footer();
            var totalWin = new Game164TotalWinControllerProvider(container);
            totalWin.Initialize(footer);
            _ = totalWin.Controller;
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The current free spins name is the respin, one of the two listed groups, and the
            // free spins total is 300.
            machine.CurrentResponse = new SpinResponse
            {
                FreeSpinsInfo = new FreeSpinsInfo
                {
                    Name = "freeRespin",
                    TotalWin = 300,
                    FreeSpinGroups = new List<FreeSpinsGroup> { new FreeSpinsGroup { Name = "free" }, new FreeSpinsGroup { Name = "freeRespin" } }
                }
            };
            // Entered directly, without a spin before it.
            machine.FreeSpinsRecovery.DoEnter(null);

            Assert.Equal("SetWin 300", footer.Shown.Last());
        }

        [Fact]
        public async Task A_Game188_wild_multiplier_for_a_spin_without_multiplier_bounds_is_drawn_at_once()
        {
            var game = Components(GameIdEnum.AddamsFamily188);
            var generatorType = ExtensionComponent(game, "Game188WildMultGenerator");
            var generator = game.SlotServiceContainer.GetService(generatorType);
            using var machine = game.SlotServiceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;

            // An empty response has no multiplier bounds.
            machine.CurrentResponse = new SpinResponse();
            // Without bounds a travelling wild starts at 0, and each step draws one that differs.
            var draw = Task.Run(() => generatorType.GetMethod("GetRandomMult", new[] { typeof(int) }).Invoke(generator, new object[] { 0 }));

            // The draw runs on another thread, so a draw that never returns fails this one-second
            // wait instead of holding up the test.
            Assert.Same(draw, await Task.WhenAny(draw, Task.Delay(1000)));
            Assert.Equal(0, await draw);
        }

        [Fact]
        public async Task A_bet_load_that_fails_is_tried_again_at_the_next_update()
        {
            var game = Components(GameIdEnum.WizardOfOz);
            var container = game.SlotServiceContainer;
            // get_User is the User property's getter, so the user holder's User is a level 5 user.
            var standIns = new StandIns();
            standIns.Answers["get_User"] = new UserDTO { Level = 5 };
            container.AddService<IUserInfoHolder>(c => standIns.Of<IUserInfoHolder>());
            container.AddService<IAnalyticsService>(c => standIns.Of<IAnalyticsService>());
            // The first start-game request fails offline and the second returns bets 1 and 2.
            container.AddService<IResponseProvider<ISlotMachineInfo>>(c => new StartGame());
            using var machine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            machine.CurrentResponse = new SpinResponse { Bets = new List<InternalBet>() };

            // The first update meets the offline failure, so the second must request again for the
            // bets to load. The first call is awaited, so its failure is expected not to escape
            // UpdateBets.
            await game.UpdateBets();
            await game.UpdateBets();

            // The null-conditional makes missing bets fail the comparison instead of throwing.
            Assert.Equal(new[] { 1d, 2d }, container.GetService<IBetUpdaterProvider>().Bets?.Select(bet => bet.Bet));
        }
    }
}
