/*
 * Wraps a loaded scene subtree that holds an "amount" text node and two buttons, CloseBtn and
 * OkBtn, and turns their clicks into the CloseBtnClicked and OkBtnClicked events. Construction
 * binds all three nodes by name and only then subscribes to the button clicks; Dispose removes
 * those subscriptions. Each remaining public method sends one fixed string event to one button's
 * state machine, in a marshalled form and a _Sync form. The handlers stay attached to the buttons
 * until Dispose runs.
 */
using System;
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_compensationViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _okBtn;
        public Pulse.Scene.Node SceneRoot { get => _root; }
        public Pulse.Scene.BitmapTextNode Amount { get => _amount; }
        public Pulse.Scene.ButtonNode CloseBtn { get => _closeBtn; }
        public Pulse.Scene.ButtonNode OkBtn { get => _okBtn; }
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        /// <summary>
        /// A null root throws NullReferenceException when root.Game is read for the base call.
        /// InitializeComponent runs last, so a missing child makes the constructor throw.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_compensationViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
    {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// Lookups run in the order amount, CloseBtn, OkBtn, and the first miss throws
        /// ViewVerificationException. Click handlers are attached only after every lookup has
        /// passed, so a failed build leaves no subscription on either button.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
            if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// Logs, then sends "hide" to the close button's state machine through
        /// ContextMarshaller.MarshalAsync with this.Game. The _Sync variant uses
        /// ContextMarshaller.Marshal instead.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal set to false the event is sent inline in the caller and no log line is
        /// written. The default true path logs and goes through ContextMarshaller.Marshal.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Same pattern as CloseBtn_hide with the event string "up". The send methods in this view
        /// differ from one another only in the target button and the event string.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Targets _okBtn rather than _closeBtn. OkBtn gets only the two click sound events here,
        /// with no hide or up.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Subscribed to _closeBtn.Clicked. It always logs, and raises CloseBtnClicked only when at
        /// least one handler is attached. Because it is virtual, an override that skips the base
        /// call stops the public event from firing.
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
        /// Mirrors OnCloseBtnClicked for the OK button and the OkBtnClicked event.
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
        /// The null checks cover fields left unassigned when InitializeComponent threw before
        /// reaching them. Unsubscribing comes before base.Dispose, so the buttons no longer call
        /// back into this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }

        /// <summary>
        /// One shared logger per class, named after the class, used by every trace and info line
        /// here.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_compensationViewBase");
    }
}
