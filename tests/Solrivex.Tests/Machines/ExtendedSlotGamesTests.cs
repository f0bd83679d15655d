/*
 * Builds games from the slot extensions' factory table on a lobby that supplies no services, and
 * inspects them without initializing them. The first test compares bonus routing between two state
 * machines on one container. One is constructed before any slot game is registered, the other
 * after the WizardOfOz game is. The second test requires each table game to carry exactly its own
 * numbered extension, with none left over in the assembly. The third checks the clone ids that a
 * property list registers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Pulse;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.DefaultGame;
using reelengine.pcl.src.GameComponents;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.NotEnoughBalance.Services;
using Solrivex.Features.Toasts;
using Solrivex.Features.Triggers.Services;
using Solrivex.Lobby.Flow.Actions;
using Solrivex.Machines;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Tests.Plugins;
using Solrivex.Tests.Reels;
using Xunit;

namespace Solrivex.Tests.Machines
{
    /// <summary>
    /// The machines built from slot extensions: the factories' table builds each GameIdEnum game
    /// with its extension, the game hands its extensions' transitions to its spin flow, and a cloned
    /// machine runs its source game's code.
    /// </summary>
    public class ExtendedSlotGamesTests
    {
        /// <summary>
        /// The table's game for a machine, as SlotGameFactory.CreateGame builds it, before it is
        /// initialized (the machine's art is not in the tree).
        /// </summary>
        internal static ExtendedSpinsSlotGame Build(GameIdEnum gameId)
        {
            var create = new SlotGameFactoryWithSlotExtensions().RegisterGames(new MachineLobby(), null)[gameId];
            // The creator gets the enum's numeric value as text: a member whose value is 153 is
            // created as "153". The cast throws if that creator builds some other game type.
            var game = (ExtendedSpinsSlotGame)create(((int)gameId).ToString(), null, null, null);
            // Never initialized, so never disposed: its finalizer would build its components.
            GC.SuppressFinalize(game);
            return game;
        }

        [Fact]
        public void A_bonus_after_the_short_win_lines_takes_the_route_the_machines_extension_adds()
        {
            // builtIn is constructed while the container has no ISlotGame registration, and
            // extended only after the WizardOfOz game is registered. That registration is the only
            // difference between the two.
            var container = new ServiceContainer();
            container.AddService<ISpinParams>(c => new SpinOutcomeRoutingTests.Params());
            var builtIn = new ExtendedGameStateMachine<ISpinResponse>(container, null, new SpinOutcomeRoutingTests.NoFrames(), null, null, null);
            container.AddService<ISlotGame>(c => Build(GameIdEnum.WizardOfOz));
            var extended = new ExtendedGameStateMachine<ISpinResponse>(container, null, new SpinOutcomeRoutingTests.NoFrames(), null, null, null);
            // Both machines get the same previous response, so the registered game stays the only
            // thing that differs between them.
            builtIn.PreviousResponse = extended.PreviousResponse = new SpinResponse();
            var bonus = new ResponseEvent<ISpinResponse>(new SpinResponse { BonusInfo = new BonusResponse() });

            try
            {
                // LastOrDefault picks the last transition out of EndShortWinLines whose test
                // accepts the bonus event. On the built-in machine it targets BeginBonus.
                Assert.Same(builtIn.BeginBonus, builtIn.EndShortWinLines.Transitions.LastOrDefault(t => t.EventTest(bonus))?.TargetState);
                // With the game's extension registered, the last accepting transition targets
                // Bonus, so the extension's transition comes after the built-in one.
                Assert.Same(extended.Bonus, extended.EndShortWinLines.Transitions.LastOrDefault(t => t.EventTest(bonus))?.TargetState);
            }
            finally
            {
                // Both machines are disposed even when an assertion fails.
                builtIn.Dispose();
                extended.Dispose();
            }
        }

        [Fact]
        public void Every_game_extension_in_the_build_is_the_one_of_its_machine_in_the_table()
        {
            var table = new SlotGameFactoryWithSlotExtensions().RegisterGames(new MachineLobby(), null);
            var built = new List<Type>();
            foreach (var gameId in table.Keys)
            {
                // Only extensions named Game followed by digits and SlotExtension count, so any
                // shared extensions a game also carries are filtered out.
                var own = Build(gameId).GetSlotExtensions().Select(extension => extension.GetType())
                    .Where(type => Regex.IsMatch(type.Name, @"^Game\d+SlotExtension$")).ToList();
                // Each game must carry exactly one such extension, numbered with its own id: a
                // game of id 153 must carry only Game153SlotExtension.
                Assert.Equal(new[] { "Game" + (int)gameId + "SlotExtension" }, own.Select(type => type.Name));
                built.AddRange(own);
            }

            // Every numbered ISlotExtension type in the games' assembly. Except then leaves any
            // that no table game carries, and that set must be empty.
            var inBuild = typeof(ExtendedSpinsSlotGame).Assembly.GetTypes()
                .Where(type => typeof(ISlotExtension).IsAssignableFrom(type) && Regex.IsMatch(type.Name, @"^Game\d+SlotExtension$"));
            Assert.Empty(inBuild.Except(built));
        }

        [Fact]
        public async Task A_clone_of_a_machine_with_game_code_runs_its_source_and_a_clone_of_one_without_stays_shut()
        {
            // Each entry maps a clone id to a source id. As the first entry shows, spaces around
            // the equals sign still parse.
            var properties = new PluginProperties(new Dictionary<string, string>
            {
                ["features.clonedGames.gamesList"] = "90153 = 153, 90154=154",
            });

            await new InitClonedMachinesAction(properties).Execute(null);

            // 90153 clones 153, which has game code, so it is registered and resolves to "153".
            // 90154 clones 154, which has none, so no code exists for it.
            Assert.True(GameIds.IsGameCodeExists("90153"));
            Assert.Equal("153", GameIds.GetGameCodeId("90153"));
            Assert.False(GameIds.IsGameCodeExists("90154"));
            // A source id resolves to itself.
            Assert.Equal("153", GameIds.GetGameCodeId("153"));
        }
    }

    /// <summary>
    /// The lobby a slot game is built with: a service container of its own and no feature
    /// components. The lobby's services are asked for only once a game is initialized.
    /// </summary>
    internal class MachineLobby : ILobbyFacade
    {
        public ITriggerHandler TriggerHandler => null;
        public GameOperation GameOperation => null;
        public IAnalyticsService AnalyticsService => null;
        public ISpinAnimation SpinAnimation => null;
        public ISlotsApiService SlotsApiService => null;
        public IBalanceUpdater BalanceUpdater => null;
        public IUserInfoHolder UserInfoHolder => null;
        public IUnlockMachinesHandler UnlockMachinesHandler => null;
        public IReBuyFreeSpinsHandler ReBuyFreeSpinsHandler => null;
        public IBuyFeatureHandler BuyFeatureHandler => null;
        public INotEnoughBalanceHandler NotEnoughBalanceHandler => null;
        public int PanelHeight => 0;
        public IBonusSharer BonusSharer => null;
        public ISomethingWentWrongShower SomethingWentWrongShower => null;
        public INavigationStack NavigationStack => null;
        public IGameNavigator GameNavigator => null;
        public IToastShower ToastShower => null;
        public ISettingsManager SettingsManager => null;

        /// <summary>
        /// Only IServiceContainerProvider resolves, to a new ServiceContainerProvider on each call.
        /// Any other service gives the type's default value, which is null for reference types.
        /// </summary>
        public TService Resolve<TService>() =>
            typeof(TService) == typeof(IServiceContainerProvider) ? (TService)(object)new ServiceContainerProvider() : default;

        public List<Type> GetRequiredProviders() => new List<Type>();
        public List<ReusableComponent> GetReusableComponents() => new List<ReusableComponent>();
    }
}
