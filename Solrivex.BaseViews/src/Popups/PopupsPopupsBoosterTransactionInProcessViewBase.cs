/*
 * Wraps a loaded scene tree as a booster-transaction popup view. The constructor takes on the root
 * node's bounds, attaches the root as a child, then finds the five text lines and three buttons by
 * name with breadth-first search; any missing node aborts construction with
 * ViewVerificationException. Button clicks pass through virtual handlers to public events, and
 * Dispose unhooks them. The remaining methods send named string events to a button's state
 * machine, either through ContextMarshaller or directly on the calling thread.
 */
namespace Solrivex.BaseViews.Popups
{
    using System;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Solrivex.Common.View;
    using Pulse.Scene;

    /// <summary>
    /// Every node field is set once by InitializeComponent and read through a getter-only property,
    /// so callers can use the nodes but cannot replace them.
    /// </summary>
    public class PopupsPopupsBoosterTransactionInProcessViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by all instances. Lifecycle steps log at Trace, while
        /// state-machine sends and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsBoosterTransactionInProcessViewBase>();

        /// <summary>
        /// Holds the same root passed to the constructor, which is also this node's child, so
        /// SceneRoot and the child tree are the same object.
        /// </summary>
        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// After construction, Line1 to Line5 are never null, because a failed lookup throws
        /// instead of leaving the field empty.
        /// </summary>
        protected BitmapTextNode _line5;

        public BitmapTextNode Line5
        {
            get { return _line5; }
        }

        protected BitmapTextNode _line4;

        public BitmapTextNode Line4
        {
            get { return _line4; }
        }

        protected BitmapTextNode _line3;

        public BitmapTextNode Line3
        {
            get { return _line3; }
        }

        protected BitmapTextNode _line2;

        public BitmapTextNode Line2
        {
            get { return _line2; }
        }

        protected BitmapTextNode _line1;

        public BitmapTextNode Line1
        {
            get { return _line1; }
        }

        /// <summary>
        /// Its Clicked event is relayed to CloseBtnClicked. It is the only button here that also
        /// gets "hide" and "up" state-machine events.
        /// </summary>
        protected ButtonNode _closeBtn;

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        /// <summary>
        /// Fires when button CloseBtn has clicked
        /// </summary>
        public event System.Action CloseBtnClicked;

        protected ButtonNode _askSupportBtn;

        public ButtonNode AskSupportBtn
        {
            get { return _askSupportBtn; }
        }

        /// <summary>
        /// Fires when button AskSupportBtn has clicked
        /// </summary>
        public event System.Action AskSupportBtnClicked;

        protected ButtonNode _okBtn;

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        /// <summary>
        /// Fires when button OkBtn has clicked
        /// </summary>
        public event System.Action OkBtnClicked;

        /// <summary>
        /// Unlike the other fields, this is searched only inside OkBtn's subtree, so a "BtnName"
        /// node elsewhere under the root would not satisfy the lookup.
        /// </summary>
        protected BitmapTextNode _btnName;

        public BitmapTextNode BtnName
        {
            get { return _btnName; }
        }

        /// <summary>
        /// Game and ContentManager are read from root before anything else, so a null root fails at
        /// the base call with NullReferenceException.
        /// </summary>
        public PopupsPopupsBoosterTransactionInProcessViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying the bounds makes this wrapper match its scene's size before the scene is
            // attached.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups run last, after the root is already a child. If one throws, the exception
            // leaves the constructor with the root attached but no click handlers hooked.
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

        #region Generated methods

        /// <summary>
        /// Handlers are subscribed only after every lookup succeeds, so a missing node never leaves
        /// a button wired to a half-built view. `_okBtn` must be assigned before `_btnName`,
        /// because the label search starts from it.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _line5 = _root.BfSearch<BitmapTextNode>("Line5");
            if (_line5 == null)
                throw new ViewVerificationException("Can not find field _line5");

            _line4 = _root.BfSearch<BitmapTextNode>("Line4");
            if (_line4 == null)
                throw new ViewVerificationException("Can not find field _line4");

            _line3 = _root.BfSearch<BitmapTextNode>("Line3");
            if (_line3 == null)
                throw new ViewVerificationException("Can not find field _line3");

            _line2 = _root.BfSearch<BitmapTextNode>("Line2");
            if (_line2 == null)
                throw new ViewVerificationException("Can not find field _line2");

            _line1 = _root.BfSearch<BitmapTextNode>("Line1");
            if (_line1 == null)
                throw new ViewVerificationException("Can not find field _line1");

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null)
                throw new ViewVerificationException("Can not find field _askSupportBtn");

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// Hands the send to ContextMarshaller.MarshalAsync with the Game. The lambda reads
        /// `_closeBtn` when it runs, not when the call is made.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// When marshal is true (the default), the send goes through ContextMarshaller.Marshal.
        /// When it is false, SendEvent runs directly on the calling thread and nothing is logged.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as the hide pair, sending "up" instead.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// This and the next three methods repeat the async/sync pair for the two click-sound
        /// events on CloseBtn.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// AskSupportBtn gets only the two click-sound events. No "hide" or "up" senders exist for
        /// it or for OkBtn.
        /// </summary>
        public void AskSupportBtn_click_sound_play()
        {
            Log.Info("Sending event AskSupportBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void AskSupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void AskSupportBtn_click_sound_default()
        {
            Log.Info("Sending event AskSupportBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void AskSupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Same click-sound pairs, aimed at OkBtn's state machine.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Logs, then raises CloseBtnClicked. The null check makes a click with no subscribers a
        /// plain no-op. A subclass override that skips base stops the public event from firing.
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
        /// Same relay for AskSupportBtn clicks.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            if (AskSupportBtnClicked != null)
            {
                AskSupportBtnClicked();
            }
        }

        /// <summary>
        /// Same relay for OkBtn clicks. Clicks on the label inside OkBtn reach this handler only if
        /// the button itself raises Clicked.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// The null checks let Dispose run even when construction threw partway and some button
        /// fields were never set. Removing a handler that was never added, as happens after a
        /// failed lookup, has no effect on a C# event.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_askSupportBtn != null) _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;

            // Handlers are detached before base disposal, so the buttons hold no reference back to
            // this view while the tree is torn down.
            base.Dispose(disposing);
        }
        #endregion

    }
}
