using Solrivex.Common.Controllers;
using Solrivex.Common.Intercom;
using Solrivex.Common.Operations;
using Pulse;

namespace Solrivex.Features.Inbox.UI.Controllers.Intercom
{
    /// <summary>
    /// Child of the lobby that shows the support chat's own launcher button when the chat asks for
    /// a custom launcher in the lobby: the button opens the chat maximized, and its indicator shows
    /// the unread message count while there is one.
    /// </summary>
    public class CustomLauncherLobbyIntercomController : OperationControllerBase<IOperation, CustomLauncherLobbyView>
    {
        private readonly IIntercom _intercom;

        public CustomLauncherLobbyIntercomController(CustomLauncherLobbyView view, IOperation operation, IIntercom intercom)
            : base(view, operation)
        {
            _intercom = intercom;
        }

        private bool LauncherEnabled => _intercom.UseCustomLauncher && _intercom.LobbyEnabled;

        protected override void OnStart()
        {
            if (!LauncherEnabled)
            {
                View.Modes_hide_Sync();
                return;
            }

            View.Modes_show_Sync();
            View.chatBtnClicked += OnChatBtnClicked;
            _intercom.UnreadConversationCountChanged += OnUnreadConversationCountChanged;
            UpdateIndicator();
        }

        protected override void OnStop()
        {
            View.chatBtnClicked -= OnChatBtnClicked;
            _intercom.UnreadConversationCountChanged -= OnUnreadConversationCountChanged;
        }

        private void OnChatBtnClicked()
        {
            _intercom.ShowMaximized(IntercomPlace.Lobby);
        }

        private void OnUnreadConversationCountChanged(object sender, UnreadCountEventArgs e)
        {
            ShowUnreadCount(e.UnreadCount);
        }

        private async void UpdateIndicator()
        {
            ShowUnreadCount(await _intercom.GetUnreadMessagesCount().ConfigureAwait(false));
        }

        private void ShowUnreadCount(int unreadCount)
        {
            ContextMarshaller.Marshal(View.Game, () =>
            {
                if (unreadCount > 0)
                {
                    View.Indicator_text.Text = unreadCount.ToString();
                    View.indicator_indicator_show();
                }
                else
                {
                    View.indicator_indicator_hide();
                }
            });
        }
    }
}
