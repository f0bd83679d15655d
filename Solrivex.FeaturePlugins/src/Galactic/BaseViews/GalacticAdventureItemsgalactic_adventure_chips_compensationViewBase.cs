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
    public class GalacticAdventureItemsgalactic_adventure_chips_compensationViewBase: Node
    {
        /// <summary>
        /// Holds the root passed to the constructor. Every BfSearch in InitializeComponent starts
        /// from this node, and SceneRoot exposes it read-only.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get => _root; } 
        
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get => _closeBtn; } 
        
        /// <summary>
        /// No method here writes this text node or sends it events, so callers reach it only
        /// through the Amount property.
        /// </summary>
        protected BitmapTextNode _amount;
        public BitmapTextNode Amount { get => _amount; } 
        
        /// <summary>
        /// Only this node's StateMachine is used here, by the chip_type_CHIP_ methods.
        /// </summary>
        protected Node _chip_type;
        public Node Chip_type { get => _chip_type; } 
        
        protected ButtonNode _okBtn;
        public ButtonNode OkBtn { get => _okBtn; } 
        
        /// <summary>
        /// Raised from OnCloseBtnClicked and OnOkBtnClicked. With no subscribers, a click is only
        /// logged.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        /// <summary>
        /// Static, so every instance of this view shares one logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GalacticAdventureItemsgalactic_adventure_chips_compensationViewBase>();
        

        /// <summary>
        /// Reads Game and ContentManager from root in the base call, so a null root throws
        /// NullReferenceException before anything else runs. A ViewVerificationException from
        /// InitializeComponent escapes the constructor, so a view with a missing part is never
        /// returned.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_compensationViewBase(Node root): base(root.Game, root.ContentManager)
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
        /// Looks up CloseBtn, amount, chip_type and OkBtn in that order and throws at the first
        /// name BfSearch returns null for. The exception message names the field, such as
        /// "_closeBtn", not the scene node "CloseBtn". Click handlers are attached only after all
        /// four lookups succeed, so a failed lookup leaves no handler on a button found earlier.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null)
                throw new ViewVerificationException("Can not find field _chip_type");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }
        
        
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // Each call builds a new ParamEvent<string> carrying "hide". The lambda reads
            // _closeBtn when it runs, not when it is handed to MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// When marshal is true, which is the default, the send goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync. When marshal is false, the event is
        /// sent directly on the calling thread and no log line is written.
        /// </summary>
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
        /// Sends "up" to CloseBtn's state machine. The string is the only link to that state
        /// machine's event, so a misspelling still compiles.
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
        /// Sends "click_sound_play" to CloseBtn. It follows the same async and _Sync split as
        /// CloseBtn_hide.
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
        /// Sends "click_sound_default" to CloseBtn. The _Sync variant below handles the marshal
        /// flag the same way as CloseBtn_hide_Sync.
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
        /// The five chip_type methods differ only in the string they send, "CHIP_1" through
        /// "CHIP_5". They are declared in the order 3, 2, 5, 4, 1, but nothing here depends on that
        /// order.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
        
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
        /// OkBtn has only these two sound events here. It has no hide or up methods like CloseBtn.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        /// <summary>
        /// This protected virtual handler is attached to _closeBtn.Clicked. An override that does
        /// not call base.OnCloseBtnClicked stops CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// This handler is attached to _okBtn.Clicked. It logs the click and then raises
        /// OkBtnClicked if anything subscribed.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            OkBtnClicked?.Invoke();
        }
        /// <summary>
        /// Detaches both click handlers before calling base.Dispose. The null checks skip any
        /// button whose field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked; 
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked; 
            base.Dispose(disposing);
        }
    }
}
