/*
 * Android notification message: the queue, type and message go to BaseNotificationMessage, and the
 * title is kept in a private field.
 */
using Solrivex.Common.Notifications;

namespace Solrivex.Android.Common.Notifications;

public class AndroidNotificationMessage : BaseNotificationMessage
{
    private readonly string _title;

    public AndroidNotificationMessage(string title, MessageQueue<INotificationMessage> messageQueue, string type, string message)
        : base(messageQueue, type, message)
    {
        _title = title;
    }
}
