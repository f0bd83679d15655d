/*
 * A lobby message view that logs how long its base initialization takes.
 */
using Solrivex.BaseViews;
using MetroLog;
using Pulse.Scene;
using Solrivex.Shared;

namespace Solrivex.Lobby.Lobby
{
    public class MessageView : LobbyMessageViewBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MessageView");


        public MessageView(Node root)
            : base(root)
        {
        }

        protected override void OnInitialize()
        {
            // The callback gets the measured span and logs its total milliseconds.
            using (new TimeMeter(t => Log.Info(">> init timing MessageView " + t.TotalMilliseconds)))
                base.OnInitialize();
        }
    }
}
