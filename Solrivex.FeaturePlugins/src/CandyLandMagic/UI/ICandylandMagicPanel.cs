/*
 * Declares the candyland magic panel: timer, currency, minutes and challenge text nodes,
 * background and panel state nodes, click and update events, Hide and Show, and two calls that
 * show tooltips.
 */
using System;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    public interface ICandylandMagicPanel
    {
        BitmapTextNode TimerTxt { get; }

        BitmapTextNode CurrencyAmount { get; }

        Node TimerBGStates { get; }

		Node PanelStates { get; }

        BitmapTextNode MinsTExt { get; }
        BitmapTextNode TimerChallengeTxt { get; }

        BitmapTextNode ChallengeAmount { get; }

        event Action panelBtnClicked;

        event Action OnUpdate;

        void Hide();

		void Show();

		void tooltip_show_game_keepTrackTooltip();

		void tooltip_show_game_lastMinsTooltip();
    }
}
