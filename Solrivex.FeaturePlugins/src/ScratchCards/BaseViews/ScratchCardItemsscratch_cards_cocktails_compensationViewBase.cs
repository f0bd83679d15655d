/*
 * Wraps a scene node as a view that exposes a close button, an OK button and an amount text node
 * found inside it. The constructor copies the root's bounds, adds the root as a child and then
 * resolves each named child, throwing ViewVerificationException if any is missing. Button clicks
 * are relayed through protected virtual handlers to the public CloseBtnClicked and OkBtnClicked
 * events. Paired methods send named string events to each button's state machine, either through
 * ContextMarshaller with Game or directly. Dispose detaches the click handlers before the base
 * cleanup.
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
    public class ScratchCardItemsscratch_cards_cocktails_compensationViewBase : Node
    {
        /// <summary>
        /// One logger shared by all instances; it records construction, the lifecycle overrides,
        /// clicks and the marshalled event sends.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardItemsscratch_cards_cocktails_compensationViewBase>();

        /// <summary>
        /// Set first in InitializeComponent, because every child lookup starts from it.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _amount;

        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public BitmapTextNode Amount { get { return _amount; } }

        /// <summary>
        /// root must not be null: its Game and ContentManager are read in the base call, so a null
        /// root fails with NullReferenceException before the body runs.
        /// </summary>
        public ScratchCardItemsscratch_cards_cocktails_compensationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups, so if a lookup throws, the root has already
            // been added as a child of this partly built view.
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
        /// Looks up each required child by its literal scene name and fails fast: the first missing
        /// one throws ViewVerificationException naming the field. Click handlers are attached only
        /// after all three checks pass, so a failed lookup leaves no subscriptions.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>(@"CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>(@"OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _amount = _root.BfSearch<BitmapTextNode>(@"amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// Hands the send of the "hide" event to ContextMarshaller.MarshalAsync with Game rather
        /// than calling the state machine itself. The other unsuffixed methods follow the same
        /// pattern with their own event name and button.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"hide")));
        }

        /// <summary>
        /// With marshal true (the default), the same send goes through ContextMarshaller.Marshal
        /// and is logged. With false, SendEvent is called directly on the current thread and the
        /// log line is skipped. Every other _Sync method branches the same way.
        /// </summary>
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

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_play")));
        }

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

        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_play")));
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>(@"click_sound_default"));
            }
        }

        public event Action CloseBtnClicked;
        /// <summary>
        /// Reached from the Clicked subscription made in InitializeComponent. An override that
        /// skips base stops CloseBtnClicked from being raised, and with no subscribers a click is
        /// only logged.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info(@"CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        public event Action OkBtnClicked;
        /// <summary>
        /// Same relay for OkBtn: logs the click and raises OkBtnClicked only if a handler is
        /// attached.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info(@"OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Detaches both click handlers before base disposal so the buttons no longer call back
        /// into this view; the null checks cover fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(@"Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;

            base.Dispose(disposing);
        }
    }
}
