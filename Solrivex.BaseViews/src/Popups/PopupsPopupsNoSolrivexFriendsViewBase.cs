/*
 * Wraps a popup scene graph with an invite button and a close button. Each button's Clicked
 * callback is forwarded to a public event, and methods push named string events into each button's
 * state machine. The constructor takes a prepared root node, adds it as a child with the same
 * bounds and looks up both buttons by name, throwing ViewVerificationException if either is
 * absent. Every command exists twice: one form always goes through ContextMarshaller.MarshalAsync,
 * and a _Sync form uses ContextMarshaller.Marshal or, when marshal is false, calls the state
 * machine directly. Dispose unhooks the two click handlers before the base cleanup runs.
 */
namespace Solrivex.BaseViews.Popups
{
    using Solrivex.Common.View;
    using MetroLog;
    using ParamEvent = Pulse.Events.ParamEvent<string>;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;
    using System;
    using System.Diagnostics.CodeAnalysis;

    public class PopupsPopupsNoSolrivexFriendsViewBase : Node
    {
        /// <summary>
        /// The logger is named after this class; Trace covers construction, initialize,
        /// deinitialize and dispose, and Info covers each event sent and each click.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPopupsNoSolrivexFriendsViewBase));

        /// <summary>
        /// Assigned only in InitializeComponent; protected so subclasses can use the nodes
        /// directly, while the properties below give read-only access to the same references.
        /// </summary>
        protected Node _root = null;
        protected ButtonNode _inviteBtn = null;
        protected ButtonNode _closeBtn = null;

        public Node SceneRoot => _root;

        public ButtonNode InviteBtn => _inviteBtn;

        public ButtonNode CloseBtn => _closeBtn;

        public event Action InviteBtnClicked;

        public event Action CloseBtnClicked;

        /// <summary>
        /// The bounding rectangle is copied from root before root is added as a child, and the
        /// button lookups run after that. A missing button makes the constructor throw, so no view
        /// is produced.
        /// </summary>
        public PopupsPopupsNoSolrivexFriendsViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Both buttons are searched from _root, InviteBtn first. If InviteBtn is missing, the
        /// exception leaves _closeBtn null and attaches neither handler. Handlers are attached only
        /// after both lookups succeed.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent(Node root)
        {
            // Acquire references to child nodes
            _root = root;
            _inviteBtn = _root.BfSearch<ButtonNode>("InviteBtn");
            if (_inviteBtn is null)
            {
                throw new ViewVerificationException("Can not find field _inviteBtn");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn is null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            // Register callbacks for events
            _inviteBtn.Clicked += OnInviteBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Sends the string dis to the invite button's state machine inside a lambda given to
        /// ContextMarshaller.MarshalAsync with Game; this method does not await that call.
        /// </summary>
        public void InviteBtn_dis()
        {
            Log.Info("Sending event InviteBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => { _inviteBtn.StateMachine.SendEvent(new ParamEvent("dis")); });
        }

        /// <summary>
        /// The default marshal value of true logs the event and routes the send through
        /// ContextMarshaller.Marshal. Passing false skips both the log line and the marshaller, so
        /// the state machine is called on the caller's thread.
        /// </summary>
        public void InviteBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteBtn dis");
                ContextMarshaller.Marshal(Game, () => { _inviteBtn.StateMachine.SendEvent(new ParamEvent("dis")); });
            }
            else
            {
                _inviteBtn.StateMachine.SendEvent(new ParamEvent("dis"));
            }
        }

        /// <summary>
        /// Same shape as the dis pair, with the string up.
        /// </summary>
        public void InviteBtn_up()
        {
            Log.Info("Sending event InviteBtn up");
            ContextMarshaller.MarshalAsync(Game, () => { _inviteBtn.StateMachine.SendEvent(new ParamEvent("up")); });
        }

        public void InviteBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteBtn up");
                ContextMarshaller.Marshal(Game, () => { _inviteBtn.StateMachine.SendEvent(new ParamEvent("up")); });
            }
            else
            {
                _inviteBtn.StateMachine.SendEvent(new ParamEvent("up"));
            }
        }

        /// <summary>
        /// InviteBtn takes four event names here (dis, up, click_sound_play, click_sound_default),
        /// and each has a MarshalAsync form and a _Sync form.
        /// </summary>
        public void InviteBtn_click_sound_play()
        {
            Log.Info("Sending event InviteBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _inviteBtn.StateMachine.SendEvent(new ParamEvent("click_sound_play")); });
        }

        public void InviteBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => { _inviteBtn.StateMachine.SendEvent(new ParamEvent("click_sound_play")); });
            }
            else
            {
                _inviteBtn.StateMachine.SendEvent(new ParamEvent("click_sound_play"));
            }
        }

        public void InviteBtn_click_sound_default()
        {
            Log.Info("Sending event InviteBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => { _inviteBtn.StateMachine.SendEvent(new ParamEvent("click_sound_default")); });
        }

        public void InviteBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => { _inviteBtn.StateMachine.SendEvent(new ParamEvent("click_sound_default")); });
            }
            else
            {
                _inviteBtn.StateMachine.SendEvent(new ParamEvent("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn also takes four names (hide, up, click_sound_play, click_sound_default), so
        /// sixteen command methods differ only in their target button and event string.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent("hide")); });
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent("hide")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent("up")); });
        }

        /// <summary>
        /// As with the other _Sync methods, only the marshal branch writes the Info line.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent("up")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent("click_sound_play")); });
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent("click_sound_play")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent("click_sound_default")); });
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent("click_sound_default")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent("click_sound_default"));
            }
        }

        /// <summary>
        /// Runs from the invite button's Clicked callback. A subclass override can replace this
        /// forwarding or add to it; with no subscribers, only the log line runs.
        /// </summary>
        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked");
            if (InviteBtnClicked != null)
            {
                InviteBtnClicked();
            }
        }

        /// <summary>
        /// Runs from the close button's Clicked callback and follows the same forwarding rule as
        /// OnInviteBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// The handlers are detached before base.Dispose so the buttons stop calling into this
        /// view. The null checks let this run on fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_inviteBtn != null)
            {
                _inviteBtn.Clicked -= OnInviteBtnClicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
