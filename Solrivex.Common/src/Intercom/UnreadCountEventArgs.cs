/*
 * Carries the new unread conversation count that BaseIntercom passes to
 * UnreadConversationCountChanged listeners.
 */
using System;

namespace Solrivex.Common.Intercom
{
    public class UnreadCountEventArgs : EventArgs
    {
        public UnreadCountEventArgs(int unreadCount)
        {
            UnreadCount = unreadCount;
        }

        public int UnreadCount { get; private set; }
    }
}
