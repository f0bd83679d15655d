/*
 * A notification with a type and text that can show itself or try to accept.
 */
using System;

namespace Solrivex.Common.Notifications
{
    public interface INotificationMessage
    {
        string Type { get; }

        string Message { get; }

        void Show();

        bool TryAccept();
    }

}
