/*
 * Builds the table of machines assembled from slot extensions. RegisterGames maps each GameIdEnum
 * value to a constructor made by the local Machine helper. When SlotGameFactory.CreateGame calls
 * one with a machine id, content, preloader and analytics, it creates new ExtendedSlotGameParams
 * with the entry's reels and rows. It then asks the entry's lambda for an extension array built
 * against that content and those params, and passes both to a new ExtendedSpinsSlotGame. Nothing
 * is built until a constructor is called, and each call makes new params and new extensions.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Machines.Slots.SlotGameExtensions.SlotExtensions;
using Pulse;
using Pulse.Content;
using Games = Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents;
using GameConstructor = System.Func<string, Pulse.Content.IHierarchicContentManager, Solrivex.Common.Services.IPreloaderUpdater, Solrivex.Common.Analytics.IAnalyticsService, reelengine.pcl.ISlotGame>;
using GameExtensions = System.Func<Pulse.Content.IHierarchicContentManager, Solrivex.Machines.Slots.SlotGameExtensions.ExtendedSlotGameParams, Solrivex.Machines.Slots.SlotGameExtensions.ISlotExtension[]>;

namespace Solrivex.Machines.Slots
{
    /// <summary>
    /// Factory of the machines built from slot extensions: one entry per GameIdEnum id whose
    /// extension is in the build, with the machine's reels and rows. The shared extensions come
    /// before the game's own, so the game's components replace theirs.
    /// </summary>
    public class SlotGameFactoryWithSlotExtensions : ICustomSlotGameFactory
    {
        /// <summary>
        /// SlotGameFactory.Init stores each returned value under the enum's numeric value as a
        /// string, so the number behind a GameIdEnum member is what CreateGame looks up. Every
        /// constructor returned here captures lobby and game and passes them to each machine it
        /// builds. Some entries also hand lobby to their game-specific extension.
        /// </summary>
        public Dictionary<GameIdEnum, GameConstructor> RegisterGames(ILobbyFacade lobby, Game game)
        {
            // The machine's own content gives the extensions their archives; the id the game is
            // built under (a cloned machine's own) is the one its requests carry.
            GameConstructor Machine(uint reelsCount, uint rowsCount, GameExtensions extensions) =>
                (machineId, content, preloader, analytics) =>
                {
                    // The params are made before the extensions, and the same object goes to both
                    // the extension lambda and the game. Whatever an extension reads from or sets
                    // on p is therefore what the game sees. No long icons are passed, so the base
                    // receives null, and ReplaceIconId starts at 6 from the params constructor.
                    var gameParams = new ExtendedSlotGameParams(machineId, reelsCount, rowsCount);
                    // The extension array is built here, once per machine. Its order is the order
                    // in which ExtendedSpinsSlotGame hands components to the base, where a later
                    // component of a type replaces an earlier one. Every entry below puts its
                    // game-specific extension last, and any SlotConfigExtension it uses comes
                    // first.
                    return new ExtendedSpinsSlotGame(lobby, analytics, preloader, game, content, gameParams, extensions(content, gameParams));
                };
            // One array instance is shared by every FreeSpinsExtension below that is given
            // respinsNames, across all machines this table builds.
            var respins = new[] { "freeRespin" };
            // These seven free-game names are used only by the Slot166 entry. Poseidon187 and
            // Christmas190 pass their own longer lists, which contain all seven names plus one
            // more.
            var fg = new[] { "FG0", "FG1", "FG2", "FG01", "FG02", "FG12", "FG012" };
            // One empty dictionary is shared by the DynamicWinExtension entries that have no
            // feature groups. The other DynamicWinExtension entries pass a one-key dictionary: its
            // value is null for Slot166 and PixieWonders200 and a one-name array for IceAge195.
            var noFeatureGroups = new Dictionary<string, string[]>();

            // The table uses indexer initializers, so a repeated key would overwrite the earlier
            // entry instead of throwing. Most machines are 5 reels by 3 rows. Exceptions include
            // ChinaMegaways and CatHouse at 6 by 7, FireLink at 5 by 10, CherryBombs189 at 5 by 7,
            // SlotEgypt at 4 by 3, and Cleopatra179, LandOFortunes and MedusaMystery198 with 4
            // rows. ChinaMegaways and CatHouse pass null for the last two arguments of their game
            // extension. HomeAlone and BookOfRa both use Game150ConstantsConfig. Some lambdas
            // ignore c or p.
            return new Dictionary<GameIdEnum, GameConstructor>
            {
                [GameIdEnum.WizardOfOz] = Machine(5, 3, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game153.Game153Config>(), new FreeSpinsExtension(p, fsNames: new[] { "freeSmall", "freeBig0", "freeBig1", "freeBig2", "freeBig3" }), new Games.Game153.Game153SlotExtension(c) }),
                [GameIdEnum.GrandEagle2022] = Machine(5, 3, (c, p) => new ISlotExtension[] { new JackpotExtension(p), new FreeSpinsExtension(p, useViewUpdater: true, respinsNames: respins, fsNames: new[] { "free", "free_super" }), new BonusWithFreeSpinsExtension(new[] { "free", "free_super" }), new Games.Game156.Game156SlotExtension(c) }),
                [GameIdEnum.SlotEgypt] = Machine(4, 3, (c, p) => new ISlotExtension[] { new JackpotExtension(p), new FreeSpinsExtension(p, fsNames: new[] { "FG0" }), new BonusWithFreeSpinsExtension(new[] { "FG0" }), new Games.Game157.Game157SlotExtension(c, p) }),
                [GameIdEnum.PortalofFortunes158] = Machine(5, 3, (c, p) => new ISlotExtension[] { new JackpotExtension(p), new Games.Game158.Game158SlotExtension(c, p) }),
                [GameIdEnum.ChinaMegaways] = Machine(6, 7, (c, p) => new ISlotExtension[] { new FreeSpinsExtension(p, useViewUpdater: true, respinsNames: respins), new Games.Game159.Game159SlotExtension(c, null, null) }),
                [GameIdEnum.SnowWhite] = Machine(5, 3, (c, p) => new ISlotExtension[] { new JackpotExtension(p), new FreeSpinsExtension(p, respinsNames: respins, fsNames: new[] { "free" }), new Games.Game160.Game160SlotExtension(c, p) }),
                [GameIdEnum.Scream] = Machine(5, 3, (c, p) => new ISlotExtension[] { new DynamicWinExtension(p, noFeatureGroups), new FreeSpinsExtension(p, useViewUpdater: true, fsNames: new[] { "free_super" }), new Games.Game161.Game161SlotExtension(c, p, lobby) }),
                [GameIdEnum.HomeAlone] = Machine(5, 3, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game150.Utils.Game150ConstantsConfig>(), new JackpotExtension(p), new FreeSpinsExtension(p, useViewUpdater: true, fsNames: new[] { "FG0", "FG3", "GFG0", "GFG3", "SFG0", "SFG3" }), new Games.Game163.Game163SlotExtension(c, p, lobby) }),
                [GameIdEnum.FireLink] = Machine(5, 10, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game164.Game164Constants>(), new JackpotExtension(p), new FreeSpinsExtension(p, respinsNames: respins, fsNames: new[] { "free" }), new Games.Game164.Game164SlotExtension(c, p, lobby) }),
                [GameIdEnum.BookOfRa] = Machine(5, 3, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game150.Utils.Game150ConstantsConfig>(), new DynamicWinExtension(p, noFeatureGroups), new FreeSpinsExtension(p, useViewUpdater: true), new Games.Game165.Game165SlotExtension(c, p, lobby) }),
                [GameIdEnum.Slot166] = Machine(5, 3, (c, p) => new ISlotExtension[] { new DynamicWinExtension(p, new Dictionary<string, string[]> { ["JackPotWin"] = null }), new FreeSpinsExtension(p, fsNames: fg), new Games.Game166.Game166SlotExtension(c, p, lobby) }),
                [GameIdEnum.Aladin] = Machine(5, 3, (c, p) => new ISlotExtension[] { new DynamicWinExtension(p, noFeatureGroups), new Games.Game167.Game167SlotExtension(c, p, lobby) }),
                [GameIdEnum.Slot168] = Machine(5, 3, (c, p) => new ISlotExtension[] { new JackpotExtension(p), new Games.Game168.Game168SlotExtension(c, p, lobby) }),
                [GameIdEnum.CatHouse] = Machine(6, 7, (c, p) => new ISlotExtension[] { new FreeSpinsExtension(p, useViewUpdater: true, respinsNames: respins, fsNames: new[] { "Free0" }), new Games.Game169.Game169SlotExtension(c, null, null) }),
                [GameIdEnum.LightsOfLiberty] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game170.Game170SlotExtension(c) }),
                [GameIdEnum.SugarlandAdventures] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game171.Game171SlotExtension(p) }),
                [GameIdEnum.PhoenixRising] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Game172SlotExtension(c, p, lobby) }),
                [GameIdEnum.GoldenDune] = Machine(5, 3, (c, p) => new ISlotExtension[] { new FreeSpinsExtension(p, useViewUpdater: true, respinsNames: respins), new Games.Game173.Game173SlotExtension(c, p) }),
                [GameIdEnum.MoonHowl] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game174.Game174SlotExtension(p, lobby) }),
                [GameIdEnum.Fishing175] = Machine(5, 3, (c, p) => new ISlotExtension[] { new DynamicWinExtension(p, noFeatureGroups), new Games.Game175.Game175SlotExtension(c, p, lobby) }),
                [GameIdEnum.Christmas2023] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game176.Game176SlotExtension(c, p) }),
                [GameIdEnum.Gladiators2023] = Machine(5, 3, (c, p) => new ISlotExtension[] { new JackpotExtension(p), new DynamicWinExtension(p, noFeatureGroups), new FreeSpinsExtension(p, useViewUpdater: true), new Games.Game177.Game177SlotExtension(c, p, lobby) }),
                [GameIdEnum.Thor2023] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game178.Game178SlotExtension(c, lobby, p) }),
                [GameIdEnum.Cleopatra179] = Machine(5, 4, (c, p) => new ISlotExtension[] { new Games.Game179.Game179SlotExtension(c, p, lobby) }),
                [GameIdEnum.Steampunk] = Machine(5, 3, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game180.Constants.Game180Constants>(), new Games.Game180.Game180SlotExtension(c, lobby, p) }),
                [GameIdEnum.Chicago181] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game181.Game181SlotExtension(c, p, lobby) }),
                [GameIdEnum.Mars182] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game182.Game182SlotExtension(c, p, lobby) }),
                [GameIdEnum.Lobster185] = Machine(5, 3, (c, p) => new ISlotExtension[] { new DynamicWinExtension(p, noFeatureGroups), new Games.Game185.Game185SlotExtension(c, p, lobby) }),
                [GameIdEnum.Cocktails186] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game186.Game186SlotExtension(c, lobby, p) }),
                [GameIdEnum.Poseidon187] = Machine(5, 3, (c, p) => new ISlotExtension[] { new DynamicWinExtension(p, noFeatureGroups), new FreeSpinsExtension(p, useViewUpdater: true, fsNames: new[] { "FG0", "FG1", "FG2", "FG01", "FG02", "FG12", "FG012", "FSP" }), new Games.Game187.Game187SlotExtension(c, p, lobby) }),
                [GameIdEnum.AddamsFamily188] = Machine(5, 3, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game188.Game188Constants>(), new Games.Game186.Game188SlotExtension(c, lobby, p) }),
                [GameIdEnum.CherryBombs189] = Machine(5, 7, (c, p) => new ISlotExtension[] { new Games.Game189.Game189SlotExtension(c, lobby, p) }),
                [GameIdEnum.Christmas190] = Machine(5, 3, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game190.Game190Constants>(), new FreeSpinsExtension(p, fsNames: new[] { "free", "FG0", "FG1", "FG2", "FG01", "FG02", "FG12", "FG012" }), new Games.Game190.Game190SlotExtension(c, lobby, p) }),
                [GameIdEnum.Magic191] = Machine(5, 3, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game191.Game191Constants>(), new JackpotExtension(p), new Games.Game191.Game191SlotExtension(c, lobby, p) }),
                [GameIdEnum.BigCityRomance192] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game192.SlotApi.Game192SlotExtension(c, lobby, p) }),
                [GameIdEnum.LandOFortunes] = Machine(5, 4, (c, p) => new ISlotExtension[] { new JackpotExtension(p), new Games.Game193.Game193SlotExtension(c, lobby, p) }),
                [GameIdEnum.WonderWoman194] = Machine(5, 3, (c, p) => new ISlotExtension[] { new FreeSpinsExtension(p, respinsNames: respins), new Games.Game194.Game194SlotExtension(c, lobby, p) }),
                [GameIdEnum.IceAge195] = Machine(5, 3, (c, p) => new ISlotExtension[] { new DynamicWinExtension(p, new Dictionary<string, string[]> { ["Activation"] = new[] { "jp" } }), new Games.Game195.Game195SlotExtension(c, lobby, p) }),
                [GameIdEnum.Football196] = Machine(5, 3, (c, p) => new ISlotExtension[] { new Games.Game196.Game196SlotExtension(c, p) }),
                [GameIdEnum.UncleSam197] = Machine(5, 3, (c, p) => new ISlotExtension[] { new DynamicWinExtension(p, noFeatureGroups), new Games.Game197.Game197SlotExtension(c, lobby, p) }),
                [GameIdEnum.MedusaMystery198] = Machine(6, 4, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game198.Game198Constants>(), new FreeSpinsExtension(p, respinsNames: respins), new Games.Game198.Game198SlotExtension(c, lobby, p) }),
                [GameIdEnum.SugarlandPop199] = Machine(5, 3, (c, p) => new ISlotExtension[] { new DynamicWinExtension(p, noFeatureGroups), new Games.Game199.Game199SlotExtension(c, lobby, p) }),
                [GameIdEnum.PixieWonders200] = Machine(5, 3, (c, p) => new ISlotExtension[] { new SlotConfigExtension<Games.Game200.Game200Constants>(), new DynamicWinExtension(p, new Dictionary<string, string[]> { ["Activated"] = null }), new Games.Game200.Game200SlotExtension(c, lobby, p) }),
            };
        }
    }
}
