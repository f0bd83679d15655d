/*
 * Turns a loaded scene tree into a chest reward popup view. The constructor adopts the given root
 * as its child and copies its bounds, and InitializeComponent then finds the named child nodes by
 * breadth-first search, throwing ViewVerificationException if any one is missing. Clicks on the
 * two buttons pass through virtual On…Clicked methods to public events, and Dispose unhooks them.
 * The other methods send fixed string events to the state machines of the Modes node and the
 * buttons, either through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal in the
 * _Sync variants, or directly when marshal is false.
 */
namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    using System;
    using Pulse.Components;
    using Pulse.Scene;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Solrivex.Common.View;
    
    /// <summary>
    /// This is an auto-generated class representing the SnakesAndLaddersPopupsChestRewardViewBase scene.
    /// </summary>
    public class SnakesAndLaddersPopupsChestRewardViewBase : Node
    {
        /// <summary>
        /// Logger named after the class: Trace records lifecycle calls, and Info records each event
        /// sent and each click.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersPopupsChestRewardViewBase", null);
        
        /// <summary>
        /// The root passed to the constructor, which is also this node's child; the other fields
        /// below are found beneath it.
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Node whose state machine receives the "show" and "hide" events.
        /// </summary>
        protected Node _modes;
        
        protected ButtonNode _closeBtn;
        
        protected ButtonNode _collectBtn;
        
        /// <summary>
        /// Nothing in this class writes to this node, so callers set the prize text through
        /// PrizeTxt.
        /// </summary>
        protected BitmapTextNode _prizeTxt;
        
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        
        public Node Modes
        {
            get
            {
                return _modes;
            }
        }
        
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        
        public ButtonNode CollectBtn
        {
            get
            {
                return _collectBtn;
            }
        }
        
        public BitmapTextNode PrizeTxt
        {
            get
            {
                return _prizeTxt;
            }
        }
        
        /// <summary>
        /// Raised from OncloseBtnClicked; with no subscribers, a click is only logged.
        /// </summary>
        public event Action closeBtnClicked;
        
        public event Action collectBtnClicked;
        
        /// <summary>
        /// The base call reads root.Game and root.ContentManager before the body runs, so a null
        /// root throws before anything is logged.
        /// </summary>
        public SnakesAndLaddersPopupsChestRewardViewBase(Node root) : 
                base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied so this wrapper reports the same rectangle as the scene it
            // holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // If a required node is missing, the constructor throws here, after root has already
            // been added as a child.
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
        /// The lookups run in field order, and the first one that fails throws with that field's
        /// name. The Clicked handlers are attached only after all four nodes are found, so a failed
        /// lookup leaves no handlers behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if ((_modes == null))
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
            if ((_closeBtn == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _collectBtn = _root.BfSearch<ButtonNode>("collectBtn");
            if ((_collectBtn == null))
            {
                throw new ViewVerificationException("Can not find field _collectBtn");
            }
            _prizeTxt = _root.BfSearch<BitmapTextNode>("prizeTxt");
            if ((_prizeTxt == null))
            {
                throw new ViewVerificationException("Can not find field _prizeTxt");
            }
            _closeBtn.Clicked += OncloseBtnClicked;
            _collectBtn.Clicked += OncollectBtnClicked;
        }
        
        /// <summary>
        /// Captures _modes in a lambda and hands it to MarshalAsync with the Game; the event is not
        /// sent from this method itself.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// When marshal is true, the send is logged and goes through ContextMarshaller.Marshal.
        /// When it is false, the event is sent directly on the calling thread and nothing is
        /// logged.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Each button gets matching sound_play and sound_stop senders. The names only select
        /// states in the button's own state machine.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        
        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        
        public void collectBtn_sound_play()
        {
            Log.Info("Sending event collectBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        public void collectBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        
        public void collectBtn_sound_stop()
        {
            Log.Info("Sending event collectBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void collectBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        
        /// <summary>
        /// Virtual so that a subclass can react to the click; an override that skips base stops
        /// closeBtnClicked from being raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if ((this.closeBtnClicked != null))
            {
                this.closeBtnClicked();
            }
        }
        
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");
            if ((this.collectBtnClicked != null))
            {
                this.collectBtnClicked();
            }
        }
        
        /// <summary>
        /// Detaches the handlers that InitializeComponent attached before the base disposal runs.
        /// The null checks cover fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if ((_closeBtn != null))
            {
                _closeBtn.Clicked -= OncloseBtnClicked;
            }
            if ((_collectBtn != null))
            {
                _collectBtn.Clicked -= OncollectBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
