/*
 * Enumerates features that take part in qualifying bets, each tagged with a Description attribute
 * holding the string key for that feature. No member has an explicit value, so the numeric values
 * follow declaration order starting at 0.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Machines.Common
{
    public enum QualifyingBetFeatures
    {
        [Description("chiliChase")]           ChiliChase,
        [Description("pickACard")]            PickACard,
        [Description("free_spins_mania")]     FreeSpinMania,
        [Description("sweepstakes")]          Sweepstakes,
        [Description("spinner_winner")]       SpinnerWinner,
        /// <summary>
        /// Here the key is luckyCloverChase, not a form of the member name.
        /// </summary>
        [Description("luckyCloverChase")]     CloverChase,
        [Description("challenge")]            Challenges,
        /// <summary>
        /// The key gam_bingo does not echo the member name, so code that matches on the string key
        /// must use gam_bingo, not Valdaria.
        /// </summary>
        [Description("gam_bingo")]            Valdaria,
        [Description("album")]                Album,
        [Description("cashInVegas")]          CashInVegas,
        [Description("speedGauge")]           SpeedGauge,
        [Description("hot_reels")]            HotReels,
        [Description("snakes_and_ladders")]   SnakesAndLadders,
        [Description("pirates")]              Pirates,
        [Description("gabys_place")]          GabysPlace,
        /// <summary>
        /// GoldAdventureGame is keyed boardGame, another case where the name and the key differ.
        /// </summary>
        [Description("boardGame")]            GoldAdventureGame,
        /// <summary>
        /// SecondAlbum maps to album_hl, which is separate from Album's album key.
        /// </summary>
        [Description("album_hl")]              SecondAlbum,
        [Description("xmas_fair")]            XmasFair,
        [Description("winter_hl")]            WinterHl,
        [Description("war")]                  War,
        [Description("words")]                Words,
        [Description("lotto")]                Lotto,
        [Description("fantastic_race")]       FantasticRace,
        [Description("ruby_rush")]            RubyRush,
        [Description("galactic")]             Galactic,
        [Description("xmas_magic")]           XmasMagic,
        [Description("candyland_magic")]      CandylandMagic,
        [Description("scratch_cards")]        ScratchCards,
        /// <summary>
        /// Inserting a member anywhere but the end shifts the numeric values of the members after
        /// it, which matters wherever the enum is stored or sent as a number.
        /// </summary>
        [Description("fishing")]              Fishing    ,
    }
}
