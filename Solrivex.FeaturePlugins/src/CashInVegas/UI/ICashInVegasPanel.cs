/*
 * Declares the CashInVegas panel contract: the CivBtn button with its civBtnClicked event,
 * indicator and challenge indicator text nodes, four tooltip show methods, a collect animation, an
 * OnUpdate event and Hide.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI {
    
    public interface ICashInVegasPanel {
        event Action civBtnClicked;
        ButtonNode CivBtn { get; }
        Node Indicator { get; }
        BitmapTextNode Indicatorvalue { get; }
        BitmapTextNode IndicatorChallengevalue { get; }
        BitmapTextNode TimerChallengeText { get; }
        Node IndicatorSwitcher { get; }

        /// <summary>
        /// Each show method has a matching hide, one pair for the plain indicator and one for the
        /// challenge indicator.
        /// </summary>
        void indicator_show();
        void indicator_hide();
        void indicatorChallenge_show();
        void indicatorChallenge_hide();

        event Action OnUpdate;
        void Hide();
        void chipsTooltip_show_game_keepTrackTooltip();
        void chipsTooltip_show_game_endMinsTooltip();
        void chipsTooltip_show_game_lastMinTooltip();
        void chipsTooltip_show_game_lastMinsTooltip();
        void chips_collect_anim();
        /// <summary>
        /// Timer text for the minutes and last-minutes tooltips, separate from TimerChallengeText.
        /// </summary>
        BitmapTextNode MinstimerMinsTooltip { get; }
        BitmapTextNode TimerLastMinsTooltip { get; }
        ColorCorrectionNode Chip_type { get; }
    }

	
}
