/*
 * Hosts the inbox popup as one composite controller with four child controllers, and switches
 * among the inbox list, gift feed and send-gifts tabs by choosing which child view is visible. A
 * type string picks the tab: the constructor may redirect the starting type, OnInitializeAsync
 * opens it, and the public tab methods all go through OpenTabByType. Each tab also sets the shared
 * intercom to minimized, maximized or hidden, and stopping the controller hides it. The item views
 * list drives the empty-inbox checks and the gift feed's intercom state, and InitCompositeChild
 * hands it to the inbox child.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.View;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Pulse.Scene;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Intercom;
using Solrivex.Common.Services;
using Solrivex.Common.UI;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.ClientEvents;
using Solrivex.Features.Inapps.Toasts;
using Solrivex.Features.Inbox.UI.Controllers.Intercom;
using Solrivex.Features.Toasts;
using Pulse.Components;

namespace Solrivex.Features.Inbox
{
    public class CompositeInboxController : CompositeController<CompositeInboxPopupOperation, Node>
    {
        /// <summary>
        /// Inbox items given by the operation. Their count decides the empty-inbox handling and the
        /// intercom state on the gift feed, and the list is passed to the inbox child when it is
        /// built.
        /// </summary>
        private readonly List<IInBoxItemView> _itemViews;
        private readonly string _inboxType;
        private readonly IToastShower _toastShower;
        private readonly IInboxClientEvents _inboxClientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IIntercom _intercom;
        private readonly IUserInfoHolder _userInfo;
        private readonly IClientProperties _clientProperties;
        private readonly IDisplayConfiguration _displayConfiguration;

        public CompositeInboxController(
            Node view,
            CompositeInboxPopupOperation operation,
            List<IInBoxItemView> itemViews,
            string inboxType,
            IToastShower toastShower,
            IInboxClientEvents inboxClientEvents,
            IAuthorizationHolder authorizationHolder,
            IFlowCoordinator flowCoordinator,
            IIntercom intercom,
            IUserInfoHolder userInfo, 
            IClientProperties clientProperties, 
            IDisplayConfiguration displayConfiguration) : base(view, operation)
        {
            _itemViews = itemViews;
            _inboxType = inboxType;
            _toastShower = toastShower;
            _inboxClientEvents = inboxClientEvents;
            _authorizationHolder = authorizationHolder;
            _flowCoordinator = flowCoordinator;
            _intercom = intercom;
            _userInfo = userInfo;
            _clientProperties = clientProperties;
            _displayConfiguration = displayConfiguration;

            // With no items, a starting request for the inbox tab becomes the gift feed. Opening
            // the popup on an empty inbox therefore shows gifts, rather than the empty toast that
            // HandleEmptyInbox gives to later inbox requests.
            if (_itemViews.Count == 0 && _inboxType == "open_inbox")
            {
                _inboxType = "open_gift_feed";
            }
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();
            await OpenTabByType(_inboxType);
        }

        public Task OpenTabByType(string type)
        {
            // An empty inbox request stops here with an already completed task, and the current
            // tab stays as it is.
            if (HandleEmptyInbox(type))
                return Task.FromResult(VoidType.Value);

            switch (type)
            {
                case "open_gift_feed":
                    return GiftFeedTabInternal();
                case "open_send_gifts":
                    return SendGiftsTabInternal();
                case "open_chat":
                    return InboxTabWithOpenedIntercom();
                // Any type not listed here, including "open_inbox", falls through to the inbox
                // tab.
                default:
                    return InboxTabInternal();
            }
        }

        private bool HandleEmptyInbox(string type)
        {
            // Only the inbox tab is refused when there are no items. The failure is tracked and a
            // toast is queued, and returning true tells OpenTabByType to stop.
            if (_itemViews.Count == 0 && type == "open_inbox")
            {
                _inboxClientEvents.TrackPopup(InboxEventValue.Failed);
                _toastShower.QueryToast(new InboxEmptyToast());
                return true;
            }
            return false;
        }

        public Task InboxTab()
        {
            return OpenTabByType("open_inbox");
        }

        public Task GiftFeedTab()
        {
            return OpenTabByType("open_gift_feed");
        }

        public Task SendGiftsTab()
        {
            return OpenTabByType("open_send_gifts");
        }

        private Task InboxTabInternal()
        {
            GetChild<InboxPopupController>().View.Visible = true;
            GetChild<GiftFeedPopupController>().View.Visible = false;
            GetChild<SendGiftPopupController>().View.Visible = false;

            // The inbox tab leaves the intercom visible but minimized, while the chat type
            // maximizes it through MaximizeIntercom.
            _intercom.ShowMinimized(IntercomPlace.Inbox);
            return Task.FromResult(VoidType.Value);
        }

        public void MaximizeIntercom()
        {
            _intercom.ShowMaximized(IntercomPlace.Inbox);
        }

        private Task InboxTabWithOpenedIntercom()
        {
            GetChild<InboxPopupController>().View.Visible = true;
            GetChild<GiftFeedPopupController>().View.Visible = false;
            GetChild<SendGiftPopupController>().View.Visible = false;

            MaximizeIntercom();
            return Task.FromResult(VoidType.Value);
        }

        private async Task GiftFeedTabInternal()
        {
            // ShowScroll is awaited before any visibility changes, so the previous tab stays shown
            // until the scroll is ready.
            await GetChild<GiftFeedPopupController>().ShowScroll();
            GetChild<InboxPopupController>().View.Visible = false;
            GetChild<GiftFeedPopupController>().View.Visible = true;
            GetChild<SendGiftPopupController>().View.Visible = false;

            // With items, the intercom is hidden on this tab. With none, the gift feed is the tab
            // an empty inbox opens on, and the intercom stays minimized there.
            if (_itemViews.Count != 0)
                _intercom.Hide();
            else
                _intercom.ShowMinimized(IntercomPlace.Inbox);
        }

        private async Task SendGiftsTabInternal()
        {
            await GetChild<SendGiftPopupController>().ShowScroll();
            GetChild<InboxPopupController>().View.Visible = false;
            GetChild<GiftFeedPopupController>().View.Visible = false;
            GetChild<SendGiftPopupController>().View.Visible = true;

            _intercom.Hide();
        }


        protected override IController InitCompositeChild(CompositeChildRegistration childRegistration, Node root, CompositeInboxPopupOperation operation)
        {
            // Only the inbox child receives the item views as an extra factory argument; the base
            // builds the other children.
            if (childRegistration.ChildType == typeof(InboxPopupController))
            {
                return ControllerFactory.InitCompositeChild(childRegistration, root, operation, _itemViews);
            }

            return base.InitCompositeChild(childRegistration, root, operation);
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                // A new list is built on each read. It registers the intercom launcher and the
                // three tab controllers.
                return new List<CompositeChildRegistration>
                {
                    new CompositeChildRegistration(typeof(CustomLauncherInboxIntercomController)),
                    new CompositeChildRegistration(typeof(InboxPopupController)),
                    new CompositeChildRegistration(typeof(SendGiftPopupController)),
                    new CompositeChildRegistration(typeof(GiftFeedPopupController))
                };
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Hides the intercom after the base stop, since the tab methods may have left it
            // minimized or maximized.
            _intercom.Hide();
        }
    }

}
