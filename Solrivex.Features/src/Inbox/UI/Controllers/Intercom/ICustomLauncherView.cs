/*
 * Declares a launcher view with a chat click event, an indicator text node, and paired show and
 * hide calls for its modes and its indicator.
 */
using System;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Controllers.Intercom
{
    public interface ICustomLauncherView 
    {
        event Action chatBtnClicked;
        BitmapTextNode Indicator_text { get; }
        void Modes_show_Sync(bool marshal = true);
        void Modes_hide_Sync(bool marshal = true);
        void indicator_indicator_hide();
        void indicator_indicator_show();
    }
}
