/*
 * XmasMagic indicator panel contract. It offers text fields for currency, timers and the challenge
 * amount, and state nodes for modes, panel and timer background. It raises panelBtnClicked and
 * OnUpdate, and has methods to enable or disable the panel button, hide the panel and show three
 * tooltips.
 */
using System;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    using Pulse.Scene;

    public interface IXmasMagicPanel
    {
        ButtonNode PanelBtn { get; }

        BitmapTextNode CurrencyAmount { get; }

        BitmapTextNode TimerTxt { get; }

        Node TimerBGStates { get; }

        Node Modes { get; }

        Node PanelStates { get; }

        BitmapTextNode MinsTExt { get; }

        BitmapTextNode TimerChallengeTxt { get; }

        BitmapTextNode ChallengeAmount { get; }

        event Action panelBtnClicked;

        event Action OnUpdate;

        /// <summary>
        /// Calls made through this interface that leave out marshal always pass true.
        /// </summary>
        void panelBtn_dis_Sync(bool marshal = true);

        void panelBtn_up_Sync(bool marshal = true);

        void Hide();

        void tooltip_show_game_keepTrackTooltip();

        void tooltip_show_game_lastMinsTooltip();

        void tooltip_show_game_lastMinTooltip();
    }
}
