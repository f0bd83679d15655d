/*
 * Wraps a scene node as a view that exposes close, OK and info buttons plus an amount text node
 * found inside it. Construction copies the root's bounds, adds the root as a child and resolves
 * the four children in order, throwing ViewVerificationException at the first one missing. Each
 * button's Clicked is relayed to a public event through a protected virtual handler. Only the
 * close button gets paired methods, which send click-sound, hide and up events to its state
 * machine. Dispose removes the three subscriptions before base cleanup.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardItemsscratch_cards_cocktails_compensation_inboxViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardItemsscratch_cards_cocktails_compensation_inboxViewBase>();

        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;

        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }

        /// <summary>
        /// root must not be null, since its Game and ContentManager feed the base constructor.
        /// InitializeComponent runs after AddChild, so a failed lookup leaves the root already
        /// attached.
        /// </summary>
        public ScratchCardItemsscratch_cards_cocktails_compensation_inboxViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(@"OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(@"OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in the order close button, amount, OK, info. All must succeed before any
        /// click handler is attached, so a throw leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>(@"CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _amount = _root.BfSearch<BitmapTextNode>(@"amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _okBtn = _root.BfSearch<ButtonNode>(@"OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>(@"InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Hands the "click_sound_play" send for the close button to ContextMarshaller.MarshalAsync
        /// with Game. The other unsuffixed close-button methods do the same with their own event
        /// name.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_play")));
        }

        /// <summary>
        /// marshal true (the default) goes through ContextMarshaller.Marshal and logs; false calls
        /// SendEvent directly on the current thread without logging. The other _Sync methods here
        /// branch the same way.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_default"));
            }
        }

        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"up"));
            }
        }

        public event Action CloseBtnClicked;
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info(@"CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        public event Action OkBtnClicked;
        protected virtual void OnOkBtnClicked()
        {
            Log.Info(@"OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        public event Action InfoBtnClicked;
        /// <summary>
        /// Like the other relays, it logs the click and raises InfoBtnClicked only when a handler
        /// is attached. An override that skips base suppresses the event.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info(@"InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribes all three relays, each guarded against a null field, before base.Dispose
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(@"Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked -= OnInfoBtnClicked;

            base.Dispose(disposing);
        }
    }
}
