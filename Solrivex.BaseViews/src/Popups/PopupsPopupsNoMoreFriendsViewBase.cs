/*
 * Wraps a popup scene graph that holds an OK button, a text node inside that button and a close
 * button. Each button's Clicked callback is forwarded to a public event, and methods send named
 * string events to each button's state machine. The constructor adds the given root as a child,
 * copies its bounds and finds the three nodes by name, throwing if any one is missing. Each
 * command has a form that always goes through ContextMarshaller.MarshalAsync and a _Sync form
 * whose marshal flag picks ContextMarshaller.Marshal or a direct call. Dispose detaches both click
 * handlers before the base cleanup runs.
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

    public class PopupsPopupsNoMoreFriendsViewBase : Node
    {
        /// <summary>
        /// Trace lines mark lifecycle steps; Info lines mark sent events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPopupsNoMoreFriendsViewBase));

        /// <summary>
        /// InitializeComponent sets each of these once; they are protected so derived views can use
        /// them, and the properties below return the same references.
        /// </summary>
        protected Node _root = null;
        protected ButtonNode _okBtn = null;
        protected BitmapTextNode _btnName = null;
        protected ButtonNode _closeBtn = null;

        public Node SceneRoot => _root;

        public ButtonNode OkBtn => _okBtn;

        public BitmapTextNode BtnName => _btnName;

        public ButtonNode CloseBtn => _closeBtn;

        public event Action OkBtnClicked;

        public event Action CloseBtnClicked;

        /// <summary>
        /// Order matters: the bounds are copied from root before it is added, and the child lookups
        /// run only after root is in this node's tree. A failed lookup makes the constructor throw
        /// ViewVerificationException, so no view is produced.
        /// </summary>
        public PopupsPopupsNoMoreFriendsViewBase(Node root)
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
        /// Lookups run in a fixed order and stop at the first missing node, so an exception leaves
        /// later fields null and registers no click handlers. BtnName is searched from _okBtn, not
        /// from _root.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent(Node root)
        {
            // Acquire references to child nodes
            _root = root;
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn is null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName is null)
            {
                throw new ViewVerificationException("Can not find field _btnName");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn is null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            // Register callbacks for events
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// The event is built and sent inside the lambda given to ContextMarshaller.MarshalAsync
        /// together with Game, and this method returns without awaiting anything.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent("click_sound_play")); });
        }

        /// <summary>
        /// With marshal true, the default, this logs and sends through ContextMarshaller.Marshal.
        /// With false it writes no log line and calls the state machine on the caller's own thread.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent("click_sound_play")); });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent("click_sound_play"));
            }
        }

        /// <summary>
        /// Same pattern as the click_sound_play pair, with the string click_sound_default; every
        /// command method here differs only in its target button and event string.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent("click_sound_default")); });
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent("click_sound_default")); });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn takes four event names (hide, up, click_sound_play, click_sound_default), while
        /// OkBtn takes two.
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
        /// Runs from the OK button's Clicked callback. An override can act before subscribers are
        /// called or instead of them; with no subscribers, only the log line runs.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Handlers are removed before base.Dispose so the buttons stop calling back into this
        /// view; the null checks cover fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
