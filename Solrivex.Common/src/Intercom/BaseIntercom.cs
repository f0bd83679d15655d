/*
 * Base for chat-widget integrations. It holds the user, client-property and display services
 * passed to the constructor, remembers the last reported unread conversation count, and filters
 * analytics events down to a small set that it forwards to the subclass. Subclasses implement the
 * abstract initialize, show, hide, unread-count and TrackInternalEvents members. TrackEvent
 * decides which client events reach TrackInternalEvents and with what key and metadata. C# lets
 * only this class raise UnreadConversationCountChanged, so subclasses report counts through
 * TriggerUnreadCountEvent, which also updates UnreadConversationValue.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MetroLog;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using Solrivex.Common.View;

namespace Solrivex.Common.Intercom
{
    public abstract class BaseIntercom : IIntercom, IDisposable
    {
        /// <summary>
        /// Last count passed to TriggerUnreadCountEvent. It starts at 0, so a first report of 0
        /// raises no event.
        /// </summary>
        private int _oldConversationValue;
        protected IUserInfoHolder userInfoHolder;
        protected IClientProperties clientProperties;
        protected IDisplayConfiguration displayConfiguration;

        public event EventHandler<UnreadCountEventArgs> UnreadConversationCountChanged;

        /// <summary>
        /// Inside an UnreadConversationCountChanged handler this still returns the previous count,
        /// because the field is updated only after the event has been invoked.
        /// </summary>
        public int UnreadConversationValue
        {
            get { return _oldConversationValue; }
        }

        public BaseIntercom(IUserInfoHolder userInfo, IClientProperties clientProperties, IDisplayConfiguration displayConfiguration)
        {
            userInfoHolder = userInfo;
            this.clientProperties = clientProperties;
            this.displayConfiguration = displayConfiguration;
        }
        
        public virtual void Dispose() { }

        /// <summary>
        /// Raises the event only when the count differs from the stored one. For example, reports
        /// of 0, 3, 3, 0 raise the event twice, first with 3 and then with 0.
        /// </summary>
        public virtual void TriggerUnreadCountEvent(int count)
        {
            // Do not send event to listeners if count is the same as before.
            if (_oldConversationValue == count) return;

            UnreadConversationCountChanged?.Invoke(this, new UnreadCountEventArgs(count));

            // The count is stored after the handlers run. If a handler throws, the field keeps the
            // old value, so the next report of the same count raises the event again.
            _oldConversationValue = count;
        }

        /// <summary>
        /// Forwards selected client events to TrackInternalEvents and drops every other type or
        /// name. It reads clientProperties with no null check, so that field must be set before
        /// this is called.
        /// </summary>
        public void TrackEvent(BaseClientEvent baseClientEvent)
        {
            // Nothing is forwarded unless at least one of the inbox or lobby flags is on.
            if (!clientProperties.Get("intercom.inbox.enabled", false) &&
                !clientProperties.Get("intercom.lobby.enabled", false))
            {
                return;
            }

            // This check is separate from the if/else below. A machine event that is not a
            // FluentClientEvent also reaches the else switch, and is forwarded a second time if
            // its EventType matches one of the cases there.
            if (baseClientEvent is BaseMachineEvent machineEvent)
            {
                TrackInternalEvents("Machine: " + machineEvent.MachineName, new Dictionary<string, string>
                {
                    { "Name", machineEvent.MachineName },
                    { "GameID", machineEvent.MachineId },
                    { "EventName", machineEvent.EventName },
                    { "EventType", machineEvent.EventType },
                });
            }
            
            if (baseClientEvent is FluentClientEvent fluentClientEvent)
            {
                // Top-panel events use only their event name as the key and send no metadata. The
                // four listed types get a "type - name - value" key; for example, inbox, open, 2
                // gives "inbox - open - 2". A null part becomes empty text in both the key and the
                // metadata.
                switch (fluentClientEvent.EventType)
                {
                    case "top_panel":
                        TrackInternalEvents(fluentClientEvent.EventName);
                        break;
                    case "inbox":
                    case "high_roller_room":
                    case "personal_offer":
                    case "payment_page":
                        TrackInternalEvents(fluentClientEvent.EventType + " - " + fluentClientEvent.EventName + " - " + fluentClientEvent.EventValue, new Dictionary<string, string>
                        {
                            { "Event Name", fluentClientEvent.EventName ?? "" },
                            { "Event Type", fluentClientEvent.EventType ?? "" },
                            { "Event Value", fluentClientEvent.EventValue ?? "" },
                        });
                        break;
                }
            }
            else
            {
                // Plain events are forwarded only for these three type and name pairs. The login
                // case uses the event type alone as the key.
                switch (baseClientEvent.EventType)
                {
                    case "personal_offer":
                        if (baseClientEvent.EventName == "poAction")
                        {
                            TrackInternalEvents(baseClientEvent.EventType + " - " + baseClientEvent.EventName, new Dictionary<string, string>
                            {
                                { "Event Name", baseClientEvent.EventName },
                            });
                        }
                    break;
                    case "payment_page":
                        if (baseClientEvent.EventName == "ppAction")
                        {
                            TrackInternalEvents(baseClientEvent.EventType + " - " + baseClientEvent.EventName, new Dictionary<string, string>
                            {
                                { "Event Name", baseClientEvent.EventName },
                            });
                        }
                    break;
                    case "login":
                        if (baseClientEvent.EventName == "loginAction")
                        {
                            TrackInternalEvents(baseClientEvent.EventType, new Dictionary<string, string>
                            {
                                { "Event Name", baseClientEvent.EventName },
                            });
                        }
                    break;
                }
            }
        }

        /// <summary>
        /// Readable by anyone but settable only by subclasses.
        /// </summary>
        public IntercomPlace LastIntercomPlace { get; protected set; }

        public virtual bool UseExternalBrowser => false;

        public virtual bool UseCustomLauncher => false;

        /// <summary>
        /// Returns false instead of throwing when clientProperties is null.
        /// </summary>
        public bool InboxEnabled => clientProperties != null && clientProperties.Get<bool>("intercom.inbox.enabled", false);

        public bool LobbyEnabled => clientProperties != null && clientProperties.Get<bool>("intercom.lobby.enabled", false);

        public virtual void OpenInExternalBrowser() {}
        
        /// <summary>
        /// Receives the key and metadata built by TrackEvent. Metadata is null for top-panel
        /// events.
        /// </summary>
        protected abstract void TrackInternalEvents(string key, Dictionary<string, string> metadata = null);
        
        public abstract void Initialize();

        public abstract void ShowMaximized(IntercomPlace place = IntercomPlace.Inbox);

        public abstract void ShowMinimized(IntercomPlace place = IntercomPlace.Inbox);

        public abstract void Hide();
        
        public abstract Task<int> GetUnreadMessagesCount();
    }
}
