/*
 * Contract for a Halloween panel's button, indicators, chip and tooltips. It provides text and
 * state nodes to update, show and hide animation pairs, state Sync methods, and click and update
 * events.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public interface IHalloweenPanel
    {
        ButtonNode   CivBtn       { get; }

        Node         Indicator               { get; }
        Node         IndicatorSwitcher       { get; }

        BitmapTextNode Indicatorvalue           { get; }
        BitmapTextNode IndicatorChallengevalue { get; }
        BitmapTextNode TimerChallengeText       { get; }

        event Action civBtnClicked;

        /// <summary>
        /// Show and hide calls come in pairs, one pair for the plain indicator and one for the
        /// challenge indicator.
        /// </summary>
        void indicator_show_anim();
        void indicator_hide_anim();

        void indicatorChallenge_show_anim();
        void indicatorChallenge_hide_anim();

        /// <summary>
        /// The three pumpkin Sync methods share one signature, with marshal defaulting to true.
        /// </summary>
        void indicatorStates_pumpkin_0_Sync(bool marshal = true);
        void indicatorStates_pumpkin_1_Sync(bool marshal = true);
        void indicatorStates_pumpkin_2_Sync(bool marshal = true);

        event Action OnUpdate;

        void Hide();

        ColorCorrectionNode Chip_type { get; }

        void chipsTooltip_show_game_keepTrackTooltip();
        BitmapTextNode TimerLastMinsTooltip       { get; }
        void           chipsTooltip_show_game_lastMinTooltip();
        void           chipsTooltip_show_game_lastMinsTooltip();

        void chips_collect_anim();
    }
}
