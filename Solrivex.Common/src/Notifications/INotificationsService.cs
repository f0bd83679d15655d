/*
 * Registers asynchronously, unregisters, and exposes received messages through an event; it is
 * disposable.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.Notifications
{
    public interface INotificationsService: IDisposable
    {
        event Action<INotificationMessage> ReceiveMessage;

        Task Register();
        void UnRegister();
    }
}
