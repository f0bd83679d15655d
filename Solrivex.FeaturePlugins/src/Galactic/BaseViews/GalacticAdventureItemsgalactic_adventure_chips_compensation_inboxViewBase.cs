#pragma warning disable 0108
// ReSharper disable RedundantUsingDirective
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_compensation_inboxViewBase: Node
    {
        /// <summary>
        /// Holds the node every BfSearch in InitializeComponent starts from. It is exposed
        /// read-only as SceneRoot.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get => _root; } 
        
        /// <summary>
        /// Nothing in this class sets this text node's content, so callers use the Amount property
        /// directly.
        /// </summary>
        protected BitmapTextNode _amount;
        public BitmapTextNode Amount { get => _amount; } 
        
        protected Node _chip_type;
        public Node Chip_type { get => _chip_type; } 
        
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get => _closeBtn; } 
        
        /// <summary>
        /// OkBtn and InfoBtn have no send methods here. Only their Clicked events are used.
        /// </summary>
        protected ButtonNode _okBtn;
        public ButtonNode OkBtn { get => _okBtn; } 
        
        protected ButtonNode _infoBtn;
        public ButtonNode InfoBtn { get => _infoBtn; } 
        
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        /// <summary>
        /// This event is raised only from OnInfoBtnClicked, which is attached to _infoBtn.Clicked.
        /// </summary>
        public event Action InfoBtnClicked;
        /// <summary>
        /// Static, so one logger serves every instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GalacticAdventureItemsgalactic_adventure_chips_compensation_inboxViewBase>();
        

        /// <summary>
        /// A null root fails in the base call, because root.Game is read before the body runs. A
        /// lookup failure in InitializeComponent propagates out of the constructor.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_compensation_inboxViewBase(Node root): base(root.Game, root.ContentManager)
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
        /// Resolves amount, chip_type, CloseBtn, OkBtn and InfoBtn in that order and throws at the
        /// first null result. The exception text names the field, for example "_infoBtn". The three
        /// Clicked subscriptions happen only after every lookup has passed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null)
                throw new ViewVerificationException("Can not find field _chip_type");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        
        
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            // Creates a fresh ParamEvent<string> with "CHIP_3" on each call. The lambda
            // dereferences _chip_type only when MarshalAsync runs it.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
        
        /// <summary>
        /// With the default marshal true, the send goes through ContextMarshaller.Marshal. With
        /// false, it runs directly on the caller's thread and skips the log line.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
        }
        
        /// <summary>
        /// The remaining chip_type methods repeat this pattern and differ only in the string sent,
        /// "CHIP_1" through "CHIP_5".
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }
        
        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
        }
        
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }
        
        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
        }
        
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }
        
        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
        }
        
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }
        
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
        }
        
        /// <summary>
        /// Sends "hide" to CloseBtn's state machine. Only chip_type and CloseBtn get event-sending
        /// methods in this view.
        /// </summary>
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
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends "up". The event name is a bare string, so a typo here compiles and is caught only
        /// by the state machine.
        /// </summary>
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
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        
        /// <summary>
        /// Sends "click_sound_play" to CloseBtn. There is no matching method for OkBtn or InfoBtn
        /// in this class.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        /// <summary>
        /// Sends "click_sound_default" to CloseBtn, with the same async and _Sync split as the
        /// methods above.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        /// <summary>
        /// Overrides must call base.OnCloseBtnClicked, or CloseBtnClicked subscribers will no
        /// longer be notified.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }
        
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            OkBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Logs "InfoBtnClicked" and then raises InfoBtnClicked. With no subscribers, nothing else
        /// happens.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            InfoBtnClicked?.Invoke();
        }
        /// <summary>
        /// Removes all three click handlers before base.Dispose runs. Each null check skips a
        /// button field that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked; 
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked; 
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked; 
            base.Dispose(disposing);
        }
    }
}
