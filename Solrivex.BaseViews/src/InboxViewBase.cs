/*
 * Wraps a loaded scene subtree as an inbox view. The constructor adopts the root node, finds the
 * inbox button and its notification and marketing children by name, and forwards the button's
 * click to a public event. The InboxBtn_ methods post named events to the button's state machine,
 * and Dispose detaches the click handler.
 */
using System;

using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.BaseViews
{
    public class InboxViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _inboxBtn;
        protected Node _notification;
        protected BitmapTextNode _numberNotifications;
        protected Node _marketingContainer;
        public event Action InboxBtnClicked;
    
        /// <summary>
        /// Takes the game and content manager from root and copies its bounds. Root is added as a
        /// child before any lookup, and a missing node makes construction throw.
        /// </summary>
        public InboxViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
    
            BoundingRect = root.BoundingRect;
    
            AddChild(root);
            InitializeComponent(root);
        }
    
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
    
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
    
        /// <summary>
        /// Lookups nest: Notification is searched inside InboxBtn and NumberNotifications inside
        /// Notification, so each parent must be found first. No click handler is attached unless
        /// every name is found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _inboxBtn = _root.BfSearch<ButtonNode>("InboxBtn");
            if (_inboxBtn == null)
            {
                throw new ViewVerificationException("Can not find field _inboxBtn");
            }
            _notification = _inboxBtn.BfSearch<Node>("Notification");
            if (_notification == null)
            {
                throw new ViewVerificationException("Can not find field _notification");
            }
            _numberNotifications = _notification.BfSearch<BitmapTextNode>("NumberNotifications");
            if (_numberNotifications == null)
            {
                throw new ViewVerificationException("Can not find field _numberNotifications");
            }
            _marketingContainer = _inboxBtn.BfSearch<Node>("MarketingContainer");
            if (_marketingContainer == null)
            {
                throw new ViewVerificationException("Can not find field _marketingContainer");
            }
    
            _inboxBtn.Clicked += OnInboxBtnClicked;
        }
    
        public void InboxBtn_upBG()
        {
            Log.Info("Sending event InboxBtn upBG");
            // MarshalAsync posts the send to the Game's context rather than running it here. The
            // four InboxBtn_ methods differ only in the event name.
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBG")));
        }
    
        public void InboxBtn_upFS()
        {
            Log.Info("Sending event InboxBtn upFS");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upFS")));
        }
    
        public void InboxBtn_upBGFS()
        {
            Log.Info("Sending event InboxBtn upBGFS");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("upBGFS")));
        }
    
        public void InboxBtn_up()
        {
            Log.Info("Sending event InboxBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _inboxBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
    
        protected virtual void OnInboxBtnClicked()
        {
            Log.Info("InboxBtnClicked");
            // With no subscriber a click only logs. Being virtual, this forwarding can be replaced
            // by a subclass.
            if (InboxBtnClicked != null)
            {
                InboxBtnClicked();
            }
        }
    
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_inboxBtn != null)
            {
                _inboxBtn.Clicked -= OnInboxBtnClicked;
            }
            base.Dispose(disposing);
        }
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("InboxViewBase");
    }
}
