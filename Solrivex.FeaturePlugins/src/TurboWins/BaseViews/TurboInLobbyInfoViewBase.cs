/*
 * Wraps a loaded scene subtree as a TurboWin info popup view. The constructor adopts the root's
 * bounds, adds the root as a child, and then resolves five named nodes: "InfoPopup" under the
 * root, and the other four under that popup. If any of them is missing, the constructor fails with
 * ViewVerificationException. Clicks on the three buttons are re-raised as public events. The back
 * and next buttons can also be driven by sending "up" or "dis" events to their state machines,
 * either queued through Game.MarshalAsync, run through Game.Marshal, or sent directly on the
 * caller's thread.
 */
using System;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Events;
using Solrivex.Common.View;
using Solrivex.Common.Operations;

namespace Solrivex.FeaturePlugins.TurboWins.BaseViews
{
    public class TurboInLobbyInfoViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance. Lifecycle steps log at Trace level, while
        /// clicks and state-machine sends log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboInLobbyInfoViewBase");

        /// <summary>
        /// Event that is thrown when the associated InputNode is invoked
        /// </summary>
        public event Action CloseBtnClicked;
        
        /// <summary>
        /// Event that is thrown when the associated InputNode is invoked
        /// </summary>
        public event Action backClicked;
        
        /// <summary>
        /// Event that is thrown when the associated InputNode is invoked
        /// </summary>
        public event Action nextClicked;
        
        /// <summary>
        /// These fields are assigned only in InitializeComponent. They are protected so that
        /// subclasses overriding the click handlers can reach the nodes directly.
        /// </summary>
        protected Node _root;
        protected Node _infoPopup;
        protected ButtonNode _closeBtn;
        protected ButtonNode _back;
        protected ButtonNode _next;
        protected Node _page;
        
        public Node SceneRoot { get { return _root; } }
        
        public Node InfoPopup { get { return _infoPopup; } }
        
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        
        public ButtonNode Back { get { return _back; } }
        
        public ButtonNode Next { get { return _next; } }
        
        public Node Page { get { return _page; } }

        /// <summary>
        /// Bounds are copied from root and root is attached before the lookups run. If a named node
        /// is missing, the exception leaves the constructor after root has already become a child.
        /// </summary>
        public TurboInLobbyInfoViewBase(Node root) :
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
        /// Handlers are subscribed only after all five lookups succeed, so a failed lookup leaves
        /// no Clicked subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _infoPopup = _root.BfSearch<Node>("InfoPopup");
            if (_infoPopup == null) throw new ViewVerificationException("Can not find field _infoPopup");

            _closeBtn = _infoPopup.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _back = _infoPopup.BfSearch<ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");

            _next = _infoPopup.BfSearch<ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");

            _page = _infoPopup.BfSearch<Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
        }

        /// <summary>
        /// Queues the send through MarshalAsync and returns without waiting for it to run.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// With marshal true, logs and sends through Game.Marshal. With false, it sends on the
        /// calling thread and skips the log line.
        /// </summary>
        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Same pattern as back_up, but sends "dis" to the back button.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        /// <summary>
        /// Same pattern as back_dis, but targets the next button.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        public void next_up()
        {
            Log.Info("Sending event next up");
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }  

        /// <summary>
        /// The null check keeps a click with no subscribers from throwing. The handler is virtual,
        /// so a subclass can replace or extend the forwarding.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if (backClicked != null)
            {
                backClicked();
            }
        }

        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if (nextClicked != null)
            {
                nextClicked();
            }
        }

        /// <summary>
        /// The null checks cover fields that were never set because a lookup failed partway.
        /// Unsubscribing before base disposal detaches the buttons from this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;

            base.Dispose(disposing);
        }
    }
}
