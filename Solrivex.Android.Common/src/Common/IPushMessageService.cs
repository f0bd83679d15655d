/*
 * Describes a push-messaging source that raises events on registration with an id, on
 * unregistration and on each incoming Android message, and keeps a read-only collection of
 * received messages.
 */
using System;
using System.Collections.Generic;
using Solrivex.Android.Common.Notifications;
using Solrivex.Common.Notifications;

namespace Solrivex.Android.Common
{
    public interface IPushMessageService
    {
        event Action<String> Registered;
        event Action UnRegistered;
        event Action<AndroidNotificationMessage> MessageReceived;

        IReadOnlyCollection<INotificationMessage> ReceivedMessages { get; }
    }
}
