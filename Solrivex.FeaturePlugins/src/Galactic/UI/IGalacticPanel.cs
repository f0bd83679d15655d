/*
 * Galactic panel view contract with two pairs of timer text and animation states, an indicator
 * with a switcher, and a tooltip timer. It has click and update events, calls to show or hide the
 * indicator, and calls for two tooltips.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public interface IGalacticPanel
    {
        ButtonNode PanelBtn { get; }
        Node Indicator { get; }
        BitmapTextNode Value { get; }
        BitmapTextNode TimerBGTxt { get; }
        BitmapTextNode TimerBHTxt { get; }
        Node TimerBHAnimStates { get; }
        Node TimerBGAnimStates { get; }
        Node IndicatorSwitcher { get; }
        BitmapTextNode TooltipTimer { get; }
        event Action panelBtnClicked;
        void indicator_show();
        void indicator_hide();
        event Action OnUpdate;
        void Hide();
        void tooltip_show_game_hurryTooltip();
        void tooltip_show_game_keepSpinningTooltip();
    }
}
