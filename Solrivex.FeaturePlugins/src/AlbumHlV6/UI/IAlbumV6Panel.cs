/*
 * Declares the album panel view: indicator, value and timer text nodes, timer background states,
 * click and update events, and Hide, which is not animated by default.
 */
using System;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public interface IAlbumV6Panel
    {
        Node Indicator { get; }
        BitmapTextNode Value { get; }
        BitmapTextNode TimerTxt { get; }
        event Action albumBtnClicked;
        event Action OnUpdate;
        void Hide(bool animated = false);

        Node TimerBGStates { get; }
    }
}
