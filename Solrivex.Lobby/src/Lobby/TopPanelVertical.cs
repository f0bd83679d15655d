/*
 * Declares an empty public class whose parameterless constructor does nothing, so an instance
 * carries no state and no behavior.
 */
namespace Solrivex.Lobby.Lobby
{
    using Autofac;
    using Solrivex.BaseViews;
    using Solrivex.BaseViews.Panels.Top;
    using Solrivex.Common.Services;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Solrivex.Shared;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;

    public class TopPanelVertical
    {
        public TopPanelVertical()
        {
        }
    }
}
