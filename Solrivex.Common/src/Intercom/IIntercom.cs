/*
 * Controls the Intercom chat: it initializes, shows maximized or minimized, hides, opens in an
 * external browser, tracks client events, exposes feature flags, and counts unread messages, with
 * an event when that count changes. It is IDisposable.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.Intercom
{
    public interface IIntercom : IDisposable
    {
        IntercomPlace LastIntercomPlace { get; }
        
        void Initialize();
        /// <summary>
        /// Both show calls use the Inbox place when none is given.
        /// </summary>
        void ShowMaximized(IntercomPlace place = IntercomPlace.Inbox);
        void ShowMinimized(IntercomPlace place = IntercomPlace.Inbox);
        void Hide();
        void TrackEvent(BaseClientEvent baseClientEvent);
        bool UseExternalBrowser { get; }
        bool UseCustomLauncher { get; }
        bool InboxEnabled { get; }
        bool LobbyEnabled { get; }

        void OpenInExternalBrowser();
        Task<int> GetUnreadMessagesCount();
        event EventHandler<UnreadCountEventArgs> UnreadConversationCountChanged;
    }

}
