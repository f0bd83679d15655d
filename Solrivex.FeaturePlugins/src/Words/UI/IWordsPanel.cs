/*
 * Words indicator panel contract: value and timer text fields, tooltip, holder and indicator
 * nodes, the OnUpdate and wordsBtnClicked events, and Hide.
 */
using System;

namespace Solrivex.FeaturePlugins.Words.UI
{
    using Pulse.Scene;

    public interface IWordsPanel
    {
        Node Tooltip { get; }

        Node Holder { get; }

        BitmapTextNode Value { get; }

        BitmapTextNode TimerTxt { get; }

        Node TimerBGStates { get; }

        Node Indicator { get; }

        event Action OnUpdate;

        event Action wordsBtnClicked;

        void Hide();
    }
}
