/*
 * A notifications service that does nothing. Register completes at once, ReceivedMessages is
 * always a new empty collection, the local push methods have no effect, and ReceiveMessage is
 * never raised here.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Solrivex.Common.Notifications
{
    public class NotificationServiceStub : INotificationsService
    {
        public event Action<INotificationMessage> ReceiveMessage;

        public Task Register()
        {
            // Returns an already completed task, so awaiting Register never waits.
            return Task.FromResult(true);
        }

        public void UnRegister()
        {
        }

        public IReadOnlyCollection<INotificationMessage> ReceivedMessages
        {
            get { return new ReadOnlyCollection<INotificationMessage>(new INotificationMessage[0]); }
        }

        public void SendLocalPush(string title, string message, string type, string sound, TimeSpan when)
        {
        }

        public void CancelLocalPush(string type)
        {
        }

        public void Dispose()
        {
        }
    }
}
