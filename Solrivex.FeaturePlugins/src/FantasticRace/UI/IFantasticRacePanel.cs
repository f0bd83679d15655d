/*
 * Contract for the race panel view: it exposes scene nodes that callers bind text and state to,
 * click and per-update events, and indicator and tooltip calls that switch what the panel shows.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public interface IFantasticRacePanel
    {
        ButtonNode WordsBtn { get; }
        Node Indicator { get; }
        BitmapTextNode Value { get; }
        BitmapTextNode TimerBGStatestimerStatestimerTxt { get; }
        Node TimerBGStates { get; }
        event Action wordsBtnClicked;
        void indicator_show();
        void indicator_show_static();
        void indicator_hide();
        void indicator_add();
        event Action OnUpdate;
        void Hide();
        BitmapTextNode TooltipTimer { get; }
        Node IndicatorSwitcher { get; }
        BitmapTextNode TimerBGStatesChallengetimerStatestimerTxt { get; }
        void tooltip_show_game_challengeTimeTooltip();
        void tooltip_show_game_challengeOneMinTooltip();
    }
}
