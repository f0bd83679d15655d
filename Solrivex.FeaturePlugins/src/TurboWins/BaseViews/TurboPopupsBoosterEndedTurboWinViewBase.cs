/*
 * Wraps a scene subtree given as its root and exposes its named child nodes. The constructor
 * adopts the root, looks up six named nodes under it and throws ViewVerificationException if any
 * is missing. Callers change the visuals by calling the named methods; each sends a fixed string
 * ParamEvent to one node's StateMachine, either through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or directly. Clicks travel the other way: the close button,
 * back-to-game button and share checkbox each raise Clicked, which goes through a protected
 * virtual handler to a public Action event. Dispose removes those three Clicked subscriptions
 * before the base cleanup runs.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.TurboWins.BaseViews
{
    /// <summary>
    /// You can change base type of this view to BaseView in BaseViews folder
    /// </summary>
    public class TurboPopupsBoosterEndedTurboWinViewBase : Node
    {
        /// <summary>
        /// A single static logger is shared by all instances. Trace records lifecycle steps, and
        /// Info records each event sent through the marshaller and each click raised.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboPopupsBoosterEndedTurboWinViewBase");

        /// <summary>
        /// _root is the subtree passed to the constructor, and the other fields are nodes found
        /// beneath it. Once the constructor returns, every one of them is non-null, because
        /// InitializeComponent throws on the first one it cannot find.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _backToGameBtn;
        /// <summary>
        /// This field is searched under _backToGameBtn rather than under _modes, so the progress
        /// bar node must sit inside that button's subtree.
        /// </summary>
        protected ProgressBarNode _btn_progress;
        protected BitmapTextNode _win_coins;
        protected CheckBoxNode _shareChb;

        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode BackToGameBtn { get { return _backToGameBtn; } }
        public ProgressBarNode Btn_progress { get { return _btn_progress; } }
        public BitmapTextNode Win_coins { get { return _win_coins; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        /// <summary>
        /// Each event is raised from its matching OnXClicked handler, and nothing happens when no
        /// subscriber is attached.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action BackToGameBtnClicked;
        public event Action ShareChbClicked;
        /// <summary>
        /// root must not be null, because its Game and ContentManager are read in the base call
        /// before the body runs. The view then copies root's BoundingRect, makes root its child and
        /// resolves the named nodes. A missing node therefore throws out of the constructor.
        /// </summary>
        public TurboPopupsBoosterEndedTurboWinViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// This only logs around the base call and adds no setup specific to this view.
        /// </summary>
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
        /// Each field is looked up by name and checked before the next search, so the first missing
        /// node stops the lookup with a ViewVerificationException naming that field. The Clicked
        /// subscriptions are added only after every lookup has passed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _backToGameBtn = _modes.BfSearch<ButtonNode>("BackToGameBtn");
            if (_backToGameBtn == null)
                throw new ViewVerificationException("Can not find field _backToGameBtn");
            _btn_progress = _backToGameBtn.BfSearch<ProgressBarNode>("btn_progress");
            if (_btn_progress == null)
                throw new ViewVerificationException("Can not find field _btn_progress");
            _win_coins = _modes.BfSearch<BitmapTextNode>("win_coins");
            if (_win_coins == null)
                throw new ViewVerificationException("Can not find field _win_coins");
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null)
                throw new ViewVerificationException("Can not find field _shareChb");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _backToGameBtn.Clicked += OnBackToGameBtnClicked;
            _shareChb.Clicked += OnShareChbClicked;
        }

        /// <summary>
        /// Sends no_win to the Modes state machine through MarshalAsync. The log entry is written
        /// on the calling thread before the send is handed to the marshaller.
        /// </summary>
        public void Modes_no_win()
        {
            Log.Info("Sending event Modes no_win");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_win")));
        }

        /// <summary>
        /// When marshal is true, the event goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. When it is false, SendEvent runs directly on the caller's thread and
        /// nothing is logged. Every _Sync method in this class follows the same pattern.
        /// </summary>
        public void Modes_no_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes no_win");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("no_win")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("no_win"));
            }
        }

        public void Modes_win()
        {
            Log.Info("Sending event Modes win");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("win")));
        }

        public void Modes_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes win");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("win")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("win"));
            }
        }

        /// <summary>
        /// The CloseBtn methods send to the close button's own state machine, not to Modes. Its
        /// hover, hide, up, play and stop events are therefore separate from the win and no_win
        /// mode events.
        /// </summary>
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hover");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_play()
        {
            Log.Info("Sending event CloseBtn play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        public void CloseBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        public void CloseBtn_stop()
        {
            Log.Info("Sending event CloseBtn stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
        }

        public void CloseBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// up2 and up are two distinct event names on the back-to-game button, and each method
        /// sends only its own string.
        /// </summary>
        public void BackToGameBtn_up2()
        {
            Log.Info("Sending event BackToGameBtn up2");
            ContextMarshaller.MarshalAsync(Game, () => _backToGameBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }

        public void BackToGameBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BackToGameBtn up2");
                ContextMarshaller.Marshal(Game, () => _backToGameBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
            else
            {
                _backToGameBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }

        public void BackToGameBtn_up()
        {
            Log.Info("Sending event BackToGameBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _backToGameBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void BackToGameBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BackToGameBtn up");
                ContextMarshaller.Marshal(Game, () => _backToGameBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _backToGameBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The share checkbox takes the up and hide events here, sent in the same ways as the
        /// button events.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// This is protected virtual so a subclass can react to the click. An override that does
        /// not call base stops CloseBtnClicked from being raised.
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
        /// Same pattern as OnCloseBtnClicked: log the click, then raise BackToGameBtnClicked only
        /// if it has subscribers.
        /// </summary>
        protected virtual void OnBackToGameBtnClicked()
        {
            Log.Info("BackToGameBtnClicked");
            if (BackToGameBtnClicked != null)
            {
                BackToGameBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern for the share checkbox; overriding without calling base silences
        /// ShareChbClicked.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }

        /// <summary>
        /// Removes the three Clicked handlers before base.Dispose, so the child nodes no longer
        /// call into this view. The null checks let this run even when a field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_backToGameBtn != null)
                _backToGameBtn.Clicked -= OnBackToGameBtnClicked;
            if (_shareChb != null)
                _shareChb.Clicked -= OnShareChbClicked;

            base.Dispose(disposing);
        }

    }
}
