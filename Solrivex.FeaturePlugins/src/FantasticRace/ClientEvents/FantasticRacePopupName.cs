/*
 * Names the seventeen fantastic race popups that PopupEvent takes, each with a lower snake case
 * Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.FantasticRace.ClientEvents {
    public enum FantasticRacePopupName {
        /// <summary>
        /// Four prize popups run from step to grand prize; step and station match the strings in
        /// FantasticRaceStepType.
        /// </summary>
        [Description("step_prize")]
        StepPrize,
        [Description("station_prize")]
        StationPrize,
        [Description("continent_prize")]
        ContinentPrize,
        [Description("grand_prize")]
        GrandPrize,
        [Description("roulette_mini_game")]
        RouletteMiniGame,
        [Description("info")]
        Info,
        [Description("map")]
        Map,
        [Description("personal_offer")]
        PersonalOffer,
        [Description("globe")]
        Globe,
        [Description("end")]
        End,
        [Description("new_round")]
        NewRound,
        [Description("start_challenge")]
        StartChallenge,
        [Description("challenge_goal_reached")]
        ChallengeGoalReached,
        [Description("reward_challenge")]
        RewardChallenge,
        /// <summary>
        /// The three piggy popups come last, so new names appended after PiggyInfo leave every
        /// existing integer value unchanged.
        /// </summary>
        [Description("piggy")]
        Piggy,
        [Description("piggy_tutorial")]
        PiggyTutorial,
        [Description("piggy_info")]
        PiggyInfo,
    }
}
