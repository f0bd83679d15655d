/*
 * Names the ten dice popups that PopupEvent takes, each with a snake case string; StartTutorial
 * carries start_tutorial_popup, the only string besides main_popup with a popup suffix.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Dice.ClientEvents {
    public enum DicePopupName {
        [Description("end")]
        End,
        [Description("info")]
        Info,
        [Description("main_popup")]
        MainPopup,
        [Description("round_map")]
        RoundMap,
        [Description("jackpot")]
        Jackpot,
        [Description("round_reward")]
        RoundReward,
        [Description("last_round_reward")]
        LastRoundReward,
        [Description("new_cycle")]
        NewCycle,
        [Description("personal_offer")]
        PersonalOffer,
        [Description("start_tutorial_popup")]
        StartTutorial,
    }
}
