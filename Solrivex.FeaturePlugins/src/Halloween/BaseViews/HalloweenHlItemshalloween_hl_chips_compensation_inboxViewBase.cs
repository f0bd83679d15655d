/*
 * Builds a view over a scene subtree. The constructor attaches the root, copies its bounds and
 * resolves five named children: CloseBtn, amount, chip_type, OkBtn and InfoBtn. A missing child
 * aborts construction with ViewVerificationException. Public methods push string events into the
 * state machines of CloseBtn and chip_type, either queued through ContextMarshaller.MarshalAsync
 * or through a _Sync form that marshals by default or sends directly. Clicks on the three buttons
 * are relayed to CloseBtnClicked, OkBtnClicked and InfoBtnClicked, and Dispose unhooks all three
 * relays.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Pulse;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    
    public class HalloweenHlItemshalloween_hl_chips_compensation_inboxViewBase : Node
    {
        /// <summary>
        /// The adopted root: a child of this node and the start of every BfSearch lookup.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _amount;
        /// <summary>
        /// Only its StateMachine is used; the chip_type_CHIP_* methods post their event names to
        /// it.
        /// </summary>
        protected Node _chip_type;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Found and wired for clicks like the other buttons, but no method here sends events to
        /// its state machine.
        /// </summary>
        protected ButtonNode _infoBtn;

        /// <summary>
        /// Each getter returns a field set in InitializeComponent; a constructed instance never has
        /// them null, because a failed lookup throws.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        public BitmapTextNode  Amount
        {
            get { return _amount; }
        }
        public Node  Chip_type
        {
            get { return _chip_type; }
        }
        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }
        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        /// <summary>
        /// A single logger for all instances of this class, keyed by the class name string.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_compensation_inboxViewBase");

        /// <summary>
        /// Each event is raised by the matching protected On...Clicked method when its button node
        /// raises Clicked.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        /// <summary>
        /// The base Node receives the root's Game and ContentManager. BoundingRect is copied from
        /// the root, and the root is attached before InitializeComponent runs, so a failed lookup
        /// throws after the root is already a child.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_compensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            
            AddChild(root);
            
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lifecycle overrides only add a trace line and then call the base Node.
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
        /// Looks up the names in the order CloseBtn, amount, chip_type, OkBtn, InfoBtn and throws
        /// on the first one missing, naming that field. No Clicked handler is attached until all
        /// five are found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

             _closeBtn.Clicked += OnCloseBtnClicked;

             _okBtn.Clicked += OnOkBtnClicked;

             _infoBtn.Clicked += OnInfoBtnClicked;
        }

        
        /// <summary>
        /// Queues click_sound_play for CloseBtn through MarshalAsync with this view's Game. The
        /// lambda reads _closeBtn when it executes. The other CloseBtn events here
        /// (click_sound_default, hide, up) use the same pattern.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// marshal = true logs and routes the send through ContextMarshaller.Marshal. False skips
        /// both the marshaller and the log and sends on the calling thread.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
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
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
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
        
        /// <summary>
        /// Same queued/_Sync pairs as for CloseBtn, here posting CHIP_3 to chip_type's state
        /// machine. CHIP_1 to CHIP_5 each have their own pair.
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
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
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
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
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
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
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
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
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
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }
        /// <summary>
        /// Logs, then invokes CloseBtnClicked only if something is subscribed. Overriding without
        /// calling base suppresses the public event.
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
        /// Relays OkBtn's Clicked to OkBtnClicked in the same way.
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
        /// Relays InfoBtn's Clicked to InfoBtnClicked in the same way.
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
        /// Removes the three relays hooked in InitializeComponent, then disposes the base. The null
        /// checks allow this to run even when a field was never assigned.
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
