/*
 * Subclasses name the place, lobby or inbox. At start, the base decides whether the custom
 * launcher is wanted there; if it is not, the view is hidden and no handlers are attached. When
 * the launcher is shown, the unread indicator is kept current from one initial count query plus
 * the chat's count-change event.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Intercom;
using Solrivex.Common.Operations;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Controllers.Intercom
{
    /// <summary>
    /// Shows the support chat's own launcher button where the chat asks for a custom launcher: the
    /// button opens the chat maximized at that place, and its indicator shows the unread message
    /// count while there is one.
    /// </summary>
    public abstract class CustomLauncherIntercomControllerBase<TOperation, TView> : OperationControllerBase<TOperation, TView>
        where TOperation : IOperation
        where TView : Node, ICustomLauncherView
    {
        private readonly IIntercom _intercom;

        protected CustomLauncherIntercomControllerBase(TView view, TOperation operation, IIntercom intercom)
            : base(view, operation)
        {
            _intercom = intercom;
        }

        protected abstract IntercomPlace Place { get; }

        /// <summary>
        /// The custom launcher must be on in general and also for this place; any place other than
        /// Lobby reads the inbox switch.
        /// </summary>
        private bool LauncherEnabled => _intercom.UseCustomLauncher && (Place == IntercomPlace.Lobby ? _intercom.LobbyEnabled : _intercom.InboxEnabled);

        protected override void OnStart()
        {
            if (!LauncherEnabled)
            {
                View.Modes_hide_Sync();
                // Returning early leaves nothing subscribed, and the view stays hidden for as long
                // as this controller runs.
                return;
            }

            View.Modes_show_Sync();
            View.chatBtnClicked += OnChatBtnClicked;
            _intercom.UnreadConversationCountChanged += OnUnreadConversationCountChanged;
            // Pulls the current count once, so the indicator is right before any change event
            // arrives.
            UpdateIndicator();
        }

        protected override void OnStop()
        {
            View.chatBtnClicked -= OnChatBtnClicked;
            _intercom.UnreadConversationCountChanged -= OnUnreadConversationCountChanged;
        }

        private void OnChatBtnClicked()
        {
            _intercom.ShowMaximized(Place);
        }

        private void OnUnreadConversationCountChanged(object sender, UnreadCountEventArgs e)
        {
            ShowUnreadCount(e.UnreadCount);
        }

        /// <summary>
        /// async void: after ConfigureAwait(false) the count can arrive on another thread, and a
        /// failure here does not reach OnStart.
        /// </summary>
        private async void UpdateIndicator()
        {
            ShowUnreadCount(await _intercom.GetUnreadMessagesCount().ConfigureAwait(false));
        }

        private void ShowUnreadCount(int unreadCount)
        {
            // Event and await callbacks may arrive off the game thread, so the view is changed
            // through the marshaller; a count of 0 or below hides the indicator, while 3 shows the
            // text "3".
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
