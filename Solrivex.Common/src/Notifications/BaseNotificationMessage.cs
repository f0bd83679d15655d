/*
 * A notification that adds itself to the given queue when constructed. TryAccept removes it from
 * the queue and returns true only for the first successful removal, so only one caller can claim
 * it. Show does nothing here and is meant to be overridden.
 */
using System;

namespace Solrivex.Common.Notifications
{
    public class BaseNotificationMessage : INotificationMessage
    {
        private readonly MessageQueue<INotificationMessage> _messageQueue;

        public BaseNotificationMessage(MessageQueue<INotificationMessage> messageQueue, string type, string message)
        {
            _messageQueue = messageQueue;
            Type = type;
            Message = message;

            _messageQueue.Add(this);
        }

        public bool TryAccept()
        {
            return _messageQueue.TryRemove(this);
        }

        public string Type { get; private set; }
        public string Message { get; private set; }

        public virtual void Show()
        {
        }
    }
}
