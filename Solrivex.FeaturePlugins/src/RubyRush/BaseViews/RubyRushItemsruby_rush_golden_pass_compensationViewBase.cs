/*
 * Wraps a scene subtree as a view with two required buttons, OkBtn and CloseBtn. It relays their
 * clicks through OkBtnClicked and CloseBtnClicked and offers commands that send string events into
 * each button's state machine. Construction attaches the root, resolves both buttons and
 * subscribes to their Clicked events; Dispose unsubscribes. Each command has an async form that
 * logs and goes through ContextMarshaller.MarshalAsync. Its _Sync form uses
 * ContextMarshaller.Marshal, or sends directly without logging when marshal is false.
 */
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    using System;
    using Events = Pulse.Events;
    using Solrivex.Common.View;
    using Pulse.Components;
    using Pulse.Scene;

    public class RubyRushItemsruby_rush_golden_pass_compensationViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_golden_pass_compensationViewBase");

        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Required button; its Clicked event drives OnOkBtnClicked, and its state machine receives
        /// the OkBtn_ commands.
        /// </summary>
        protected ButtonNode _okBtn;

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        /// <summary>
        /// Required button that receives the "hide", "up" and click-sound events below, and whose
        /// clicks raise CloseBtnClicked.
        /// </summary>
        protected ButtonNode _closeBtn;

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public event Action OkBtnClicked;

        public event Action CloseBtnClicked;

        public RubyRushItemsruby_rush_golden_pass_compensationViewBase(Node root) :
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
        /// Resolves OkBtn and then CloseBtn under _root, throwing ViewVerificationException at the
        /// first one missing. Subscriptions come last, so a failed lookup attaches no handler and
        /// Dispose has nothing to remove.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Queues "click_sound_play" for the OK button's state machine through MarshalAsync; the
        /// string is passed unchecked.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true (the default) it logs and uses ContextMarshaller.Marshal. With false
        /// it calls SendEvent on the current thread and skips the log.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same pattern, with the "click_sound_default" event for the OK button.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "hide" to the close button's state machine. The "up" and click-sound pairs below
        /// repeat this async and _Sync shape for CloseBtn.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// The marshal switch works as in OkBtn_click_sound_play_Sync; only the target node and the
        /// event string change.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Virtual hook for subclasses. The event fires only when something has subscribed;
        /// otherwise the click is only logged.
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
        /// Detaches the handlers added in InitializeComponent before base disposal. The null checks
        /// skip any button whose lookup never completed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
