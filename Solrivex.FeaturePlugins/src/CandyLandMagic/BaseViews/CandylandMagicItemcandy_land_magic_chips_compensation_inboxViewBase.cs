/*
 * Wraps a loaded scene subtree with an "amount" text node and three buttons, CloseBtn, OkBtn and
 * InfoBtn, and re-raises each button's click as a public event of the same name. The constructor
 * binds every named node and only then subscribes to the three click events; Dispose removes those
 * subscriptions. The public send methods push fixed string events to the close button's state
 * machine only, each in a marshalled form and a _Sync form.
 */
using System;
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_compensation_inboxViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.BitmapTextNode _amount;
        protected Pulse.Scene.ButtonNode _infoBtn;
        public Pulse.Scene.Node SceneRoot { get => _root; }
        public Pulse.Scene.ButtonNode CloseBtn { get => _closeBtn; }
        public Pulse.Scene.ButtonNode OkBtn { get => _okBtn; }
        public Pulse.Scene.BitmapTextNode Amount { get => _amount; }
        public Pulse.Scene.ButtonNode InfoBtn { get => _infoBtn; }
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        /// <summary>
        /// A null root throws NullReferenceException when root.Game is read. A missing child throws
        /// ViewVerificationException out of the constructor, so no half-bound view is returned.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_compensation_inboxViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Lookup order here is CloseBtn, OkBtn, amount, InfoBtn, and the first null result throws.
        /// All three Clicked subscriptions happen after the last check, so a failed build attaches
        /// none of them.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
            if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _infoBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("InfoBtn");
            if(_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Logs an info line, then hands the "hide" send for _closeBtn to
        /// ContextMarshaller.MarshalAsync with this.Game.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Passing false skips both the log line and ContextMarshaller and sends inline in the
        /// caller. The default, true, routes the send through ContextMarshaller.Marshal.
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
        /// <summary>
        /// The click sound pair follows the same shape, with only the event string changed. Neither
        /// OkBtn nor InfoBtn has send methods in this view.
        /// </summary>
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
        /// Always logs. CloseBtnClicked is invoked only if a handler is attached; otherwise the
        /// click ends here.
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
        /// Raises OkBtnClicked for OK button clicks, with the same behaviour when no handler is
        /// attached.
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
        /// Handles InfoBtn clicks the same way and raises InfoBtnClicked. An override that drops
        /// the base call silences that event.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// The null checks guard buttons that were never assigned because an earlier lookup failed.
        /// Each button's handler is removed before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Logger named after this class, shared by all instances.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_compensation_inboxViewBase");
    }
}
