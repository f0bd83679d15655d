/*
 * Wraps an already-built scene node tree for a popup and exposes its named parts. The constructor
 * takes the given root as a child and then resolves each required descendant by name, throwing
 * ViewVerificationException as soon as one is missing. Paired methods drive the visuals by sending
 * fixed event strings to a node's StateMachine: the plain form goes through
 * ContextMarshaller.MarshalAsync, and the _Sync form goes through ContextMarshaller.Marshal or
 * calls SendEvent directly. Clicks on the three buttons pass through protected virtual handlers
 * into public events, and Dispose unhooks those handlers before the base class disposes.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using System;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// The click handlers are protected virtual, so a derived view can react to clicks without
    /// subscribing to the public events.
    /// </summary>
    public class PopupsBuzzerBoosterInLobbyInfoViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The same node passed to the constructor, which also becomes a child of this node and is
        /// exposed as SceneRoot.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// The node under which _page and all three buttons are looked up, so it must be resolved
        /// before any of them.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// The node under which _infoMultiplierTxt and _multiplierContainer are looked up.
        /// </summary>
        protected Pulse.Scene.Node _page;
        protected Pulse.Scene.BitmapTextNode _infoMultiplierTxt;
        /// <summary>
        /// The node under which _multiplierTxt is looked up, one level deeper than the other text
        /// node.
        /// </summary>
        protected Pulse.Scene.Node _multiplierContainer;
        protected Pulse.Scene.BitmapTextNode _multiplierTxt;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _back;
        protected Pulse.Scene.ButtonNode _next;
        /// <summary>
        /// Static, so every instance of this view writes to the same logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterInLobbyInfoViewBase", null);

        /// <summary>
        /// Each property is read-only and returns its field as it is. After a successful
        /// construction none of them returns null, because InitializeComponent throws instead of
        /// leaving a field unset.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }
        public Pulse.Scene.Node Page
        {
            get { return _page; }
        }
        public Pulse.Scene.BitmapTextNode InfoMultiplierTxt
        {
            get { return _infoMultiplierTxt; }
        }
        public Pulse.Scene.Node MultiplierContainer
        {
            get { return _multiplierContainer; }
        }
        public Pulse.Scene.BitmapTextNode MultiplierTxt
        {
            get { return _multiplierTxt; }
        }
        public Pulse.Scene.ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        public Pulse.Scene.ButtonNode Back
        {
            get { return _back; }
        }
        public Pulse.Scene.ButtonNode Next
        {
            get { return _next; }
        }
        /// <summary>
        /// These events fire only from the protected click handlers below. With no subscriber, a
        /// click is logged and nothing else happens.
        /// </summary>
        public event System.Action closeBtnClicked;
        public event System.Action backClicked;
        public event System.Action nextClicked;

        /// <summary>
        /// The base constructor arguments read root.Game and root.ContentManager before the body
        /// runs, so a null root fails there, before the Trace call.
        /// </summary>
        public PopupsBuzzerBoosterInLobbyInfoViewBase (Pulse.Scene.Node root) : base(root.Game, root.ContentManager )
        {
            Log.Trace("Constructor");

            // The root's bounds are copied before it is attached, so this wrapper takes the same
            // rectangle as the tree it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last in the constructor. Every field and click subscription is therefore in
            // place before any caller can reach the send methods or the events.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry around the base initialization.
        /// </summary>
        protected override void OnInitialize ()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace entry around the base deinitialization. Click subscriptions stay in
        /// place until Dispose.
        /// </summary>
        protected override void OnDeinitialize ()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup is made from the node found just before it (root to _modes, _modes to _page,
        /// _page to _multiplierContainer), so the order of these assignments cannot change. A null
        /// result stops construction at the first missing name, and later fields stay unassigned.
        /// The click handlers are attached only after every lookup succeeds.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes"); if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _page = _modes.BfSearch<Pulse.Scene.Node>("page"); if (_page == null) throw new ViewVerificationException("Can not find field _page");
            _infoMultiplierTxt = _page.BfSearch<Pulse.Scene.BitmapTextNode>("infoMultiplierTxt"); if (_infoMultiplierTxt == null) throw new ViewVerificationException("Can not find field _infoMultiplierTxt");
            _multiplierContainer = _page.BfSearch<Pulse.Scene.Node>("multiplierContainer"); if (_multiplierContainer == null) throw new ViewVerificationException("Can not find field _multiplierContainer");
            _multiplierTxt = _multiplierContainer.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierTxt"); if (_multiplierTxt == null) throw new ViewVerificationException("Can not find field _multiplierTxt");
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn"); if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _back = _modes.BfSearch<Pulse.Scene.ButtonNode>("back"); if (_back == null) throw new ViewVerificationException("Can not find field _back");
            _next = _modes.BfSearch<Pulse.Scene.ButtonNode>("next"); if (_next == null) throw new ViewVerificationException("Can not find field _next");

            _closeBtn.Clicked += OncloseBtnClicked;
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
        }

        /// <summary>
        /// Queues the "show" event for _modes through MarshalAsync. The log entry is written at
        /// call time, when the event is queued, not when it is applied.
        /// </summary>
        public void Modes_show ()
        {
            Log.Info("Sending event Modes show");
            
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent("show"));
        }
    
        /// <summary>
        /// With marshal left true, the event goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false, it takes the branch below.
        /// </summary>
        public void Modes_show_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent("show"));
            }
            else
            {
                // The unmarshalled branch calls SendEvent right away on the calling thread and,
                // unlike the marshalled branch, writes no log entry.
                _modes.StateMachine.SendEvent("show");
            }
        }
        
        /// <summary>
        /// Same pattern as Modes_show, with the "default" event.
        /// </summary>
        public void Modes_default ()
        {
            Log.Info("Sending event Modes default");
            
            ContextMarshaller.MarshalAsync(Game,()=>_modes.StateMachine.SendEvent("default"));
        }
    
        public void Modes_default_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                
                ContextMarshaller.Marshal(Game,()=>_modes.StateMachine.SendEvent("default"));
            }
            else
            {
                _modes.StateMachine.SendEvent("default");
            }
        }
        
        /// <summary>
        /// The three page_* pairs send their event names verbatim to _page's state machine. Each
        /// string must match an event the state machine defines.
        /// </summary>
        public void page_page_0_1 ()
        {
            Log.Info("Sending event page page_0_1");
            
            ContextMarshaller.MarshalAsync(Game,()=>_page.StateMachine.SendEvent("page_0_1"));
        }
    
        /// <summary>
        /// Same marshal switch as Modes_show_Sync. Passing false skips both the marshalling and the
        /// log line.
        /// </summary>
        public void page_page_0_1_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_0_1");
                
                ContextMarshaller.Marshal(Game,()=>_page.StateMachine.SendEvent("page_0_1"));
            }
            else
            {
                _page.StateMachine.SendEvent("page_0_1");
            }
        }
        
        public void page_page_1_0 ()
        {
            Log.Info("Sending event page page_1_0");
            
            ContextMarshaller.MarshalAsync(Game,()=>_page.StateMachine.SendEvent("page_1_0"));
        }
    
        public void page_page_1_0_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_1_0");
                
                ContextMarshaller.Marshal(Game,()=>_page.StateMachine.SendEvent("page_1_0"));
            }
            else
            {
                _page.StateMachine.SendEvent("page_1_0");
            }
        }
        
        public void page_page_0 ()
        {
            Log.Info("Sending event page page_0");
            
            ContextMarshaller.MarshalAsync(Game,()=>_page.StateMachine.SendEvent("page_0"));
        }
    
        public void page_page_0_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_0");
                
                ContextMarshaller.Marshal(Game,()=>_page.StateMachine.SendEvent("page_0"));
            }
            else
            {
                _page.StateMachine.SendEvent("page_0");
            }
        }
        
        /// <summary>
        /// hide_multiplier and show_multiplier both target _multiplierContainer, so they act on
        /// that node rather than on _multiplierTxt directly.
        /// </summary>
        public void multiplierContainer_hide_multiplier ()
        {
            Log.Info("Sending event multiplierContainer hide_multiplier");
            
            ContextMarshaller.MarshalAsync(Game,()=>_multiplierContainer.StateMachine.SendEvent("hide_multiplier"));
        }
    
        public void multiplierContainer_hide_multiplier_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierContainer hide_multiplier");
                
                ContextMarshaller.Marshal(Game,()=>_multiplierContainer.StateMachine.SendEvent("hide_multiplier"));
            }
            else
            {
                _multiplierContainer.StateMachine.SendEvent("hide_multiplier");
            }
        }
        
        public void multiplierContainer_show_multiplier ()
        {
            Log.Info("Sending event multiplierContainer show_multiplier");
            
            ContextMarshaller.MarshalAsync(Game,()=>_multiplierContainer.StateMachine.SendEvent("show_multiplier"));
        }
    
        public void multiplierContainer_show_multiplier_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event multiplierContainer show_multiplier");
                
                ContextMarshaller.Marshal(Game,()=>_multiplierContainer.StateMachine.SendEvent("show_multiplier"));
            }
            else
            {
                _multiplierContainer.StateMachine.SendEvent("show_multiplier");
            }
        }
        
        /// <summary>
        /// Sends "play_sound" to the close button's own state machine, not to _modes. The
        /// stop_sound pair below mirrors it.
        /// </summary>
        public void closeBtn_play_sound ()
        {
            Log.Info("Sending event closeBtn play_sound");
            
            ContextMarshaller.MarshalAsync(Game,()=>_closeBtn.StateMachine.SendEvent("play_sound"));
        }
    
        public void closeBtn_play_sound_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                
                ContextMarshaller.Marshal(Game,()=>_closeBtn.StateMachine.SendEvent("play_sound"));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent("play_sound");
            }
        }
        
        public void closeBtn_stop_sound ()
        {
            Log.Info("Sending event closeBtn stop_sound");
            
            ContextMarshaller.MarshalAsync(Game,()=>_closeBtn.StateMachine.SendEvent("stop_sound"));
        }
    
        public void closeBtn_stop_sound_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                
                ContextMarshaller.Marshal(Game,()=>_closeBtn.StateMachine.SendEvent("stop_sound"));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent("stop_sound");
            }
        }
        
        /// <summary>
        /// The back and next buttons accept the same four event names (dis, up, play_sound,
        /// stop_sound), but each method sends to only one button's state machine.
        /// </summary>
        public void back_dis ()
        {
            Log.Info("Sending event back dis");
            
            ContextMarshaller.MarshalAsync(Game,()=>_back.StateMachine.SendEvent("dis"));
        }
    
        public void back_dis_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                
                ContextMarshaller.Marshal(Game,()=>_back.StateMachine.SendEvent("dis"));
            }
            else
            {
                _back.StateMachine.SendEvent("dis");
            }
        }
        
        /// <summary>
        /// Sends "up" to the back button only, with the usual MarshalAsync path and an immediate
        /// log entry.
        /// </summary>
        public void back_up ()
        {
            Log.Info("Sending event back up");
            
            ContextMarshaller.MarshalAsync(Game,()=>_back.StateMachine.SendEvent("up"));
        }
    
        public void back_up_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                
                ContextMarshaller.Marshal(Game,()=>_back.StateMachine.SendEvent("up"));
            }
            else
            {
                _back.StateMachine.SendEvent("up");
            }
        }
        
        public void back_play_sound ()
        {
            Log.Info("Sending event back play_sound");
            
            ContextMarshaller.MarshalAsync(Game,()=>_back.StateMachine.SendEvent("play_sound"));
        }
    
        public void back_play_sound_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back play_sound");
                
                ContextMarshaller.Marshal(Game,()=>_back.StateMachine.SendEvent("play_sound"));
            }
            else
            {
                _back.StateMachine.SendEvent("play_sound");
            }
        }
        
        public void back_stop_sound ()
        {
            Log.Info("Sending event back stop_sound");
            
            ContextMarshaller.MarshalAsync(Game,()=>_back.StateMachine.SendEvent("stop_sound"));
        }
    
        public void back_stop_sound_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back stop_sound");
                
                ContextMarshaller.Marshal(Game,()=>_back.StateMachine.SendEvent("stop_sound"));
            }
            else
            {
                _back.StateMachine.SendEvent("stop_sound");
            }
        }
        
        /// <summary>
        /// Same as back_dis, sent to the next button instead.
        /// </summary>
        public void next_dis ()
        {
            Log.Info("Sending event next dis");
            
            ContextMarshaller.MarshalAsync(Game,()=>_next.StateMachine.SendEvent("dis"));
        }
    
        public void next_dis_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                
                ContextMarshaller.Marshal(Game,()=>_next.StateMachine.SendEvent("dis"));
            }
            else
            {
                _next.StateMachine.SendEvent("dis");
            }
        }
        
        public void next_up ()
        {
            Log.Info("Sending event next up");
            
            ContextMarshaller.MarshalAsync(Game,()=>_next.StateMachine.SendEvent("up"));
        }
    
        public void next_up_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                
                ContextMarshaller.Marshal(Game,()=>_next.StateMachine.SendEvent("up"));
            }
            else
            {
                _next.StateMachine.SendEvent("up");
            }
        }
        
        /// <summary>
        /// The next button's sound pair, the same as the back button's but on _next.
        /// </summary>
        public void next_play_sound ()
        {
            Log.Info("Sending event next play_sound");
            
            ContextMarshaller.MarshalAsync(Game,()=>_next.StateMachine.SendEvent("play_sound"));
        }
    
        public void next_play_sound_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next play_sound");
                
                ContextMarshaller.Marshal(Game,()=>_next.StateMachine.SendEvent("play_sound"));
            }
            else
            {
                _next.StateMachine.SendEvent("play_sound");
            }
        }
        
        public void next_stop_sound ()
        {
            Log.Info("Sending event next stop_sound");
            
            ContextMarshaller.MarshalAsync(Game,()=>_next.StateMachine.SendEvent("stop_sound"));
        }
    
        public void next_stop_sound_Sync (bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next stop_sound");
                
                ContextMarshaller.Marshal(Game,()=>_next.StateMachine.SendEvent("stop_sound"));
            }
            else
            {
                _next.StateMachine.SendEvent("stop_sound");
            }
        }
        

        /// <summary>
        /// Subscribed to _closeBtn.Clicked in InitializeComponent. An override that does not call
        /// the base method stops closeBtnClicked from firing.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");

            // The null check covers the case where no handler is subscribed. Invoking a null
            // delegate would throw.
            if ( closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Same forwarding as OncloseBtnClicked, for the back button and backClicked.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");

            if ( backClicked != null)
            {
                backClicked();
            }
        }

        /// <summary>
        /// Same forwarding, for the next button and nextClicked.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");

            if ( nextClicked != null)
            {
                nextClicked();
            }
        }

        /// <summary>
        /// Removes the three click subscriptions before base disposal, so the buttons no longer
        /// call into this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each unsubscribe is guarded because a lookup failure in InitializeComponent can
            // leave later button fields null.
            if (_closeBtn != null)_closeBtn.Clicked -= OncloseBtnClicked;
            if (_back != null)_back.Clicked -= OnbackClicked;
            if (_next != null)_next.Clicked -= OnnextClicked;
            // Base disposal runs last, after this class has detached its handlers.
            base.Dispose(disposing);
        }
    }
}
