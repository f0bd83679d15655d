/*
 * Wraps a loaded scene subtree for a rate-us popup in a node, finds its named parts once at
 * construction and exposes them as read-only properties. The constructor adds the given root as a
 * child, then looks up "Modes" under it, "CloseBtn" and a nested "Modes" under that first node,
 * and "RateUsBtn" under the nested one, throwing ViewVerificationException as soon as one is
 * missing. Clicks flow from each ButtonNode's Clicked event through a virtual handler to the
 * public CloseBtnClicked or RateUsBtnClicked event, and Dispose detaches those handlers. The
 * remaining methods each send one fixed string event to one part's StateMachine, in a marshalled
 * form and a _Sync form.
 */
namespace Solrivex.BaseViews.Popups
{

    using System;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using Solrivex.Common.View;

    public class PopupsRateUsPopupRateUsViewBase:Pulse.Scene.Node
    { 
        /// <summary>
        /// One static logger shared by all instances: Trace is used for lifecycle steps, Info for
        /// each state event sent through the marshaller and each click relayed.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsRateUsPopupRateUsViewBase");

        /// <summary>
        /// _root holds the node passed to the constructor, not this wrapper; these protected fields
        /// are assigned only in InitializeComponent, so subclasses can read them once construction
        /// has finished.
        /// </summary>
        protected Pulse.Scene.Node _root;
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        protected Pulse.Scene.Node _rootModes;
        public Pulse.Scene.Node RootModes { get { return _rootModes; } }
        protected Pulse.Scene.ButtonNode _closeBtn;
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        protected Pulse.Scene.Node _modesModes;
        public Pulse.Scene.Node ModesModes { get { return _modesModes; } }
        protected Pulse.Scene.ButtonNode _rateUsBtn;
        public Pulse.Scene.ButtonNode RateUsBtn { get { return _rateUsBtn; } }
        
        public event Action CloseBtnClicked;
        public event Action RateUsBtnClicked;

        /// <summary>
        /// The Game and ContentManager come from root, so a null root throws before any logging or
        /// setup runs.
        /// </summary>
        public PopupsRateUsPopupRateUsViewBase (Pulse.Scene.Node root)
            :base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");            
            // The wrapper takes root's bounds so that its own bounding rectangle matches the
            // content it holds.
            BoundingRect = root.BoundingRect;
            // root is attached before the lookups run, so if InitializeComponent throws, root has
            // already become a child of this node.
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
        /// Each lookup depends on the one before it, so the order can't change: for example,
        /// RateUsBtn is searched only under _modesModes, which in turn was found under _rootModes.
        /// Clicked handlers are attached only after all four checks pass, so if RateUsBtn is
        /// missing, the first three fields are already set but no handler has been subscribed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;            
            _rootModes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");    
            _closeBtn = _rootModes.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");    
            _modesModes = _rootModes.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");    
            _rateUsBtn = _modesModes.BfSearch<Pulse.Scene.ButtonNode>("RateUsBtn");
            if (_rateUsBtn == null) throw new ViewVerificationException("Can not find field _rateUsBtn");            
            _closeBtn.Clicked+=OnCloseBtnClicked;
            _rateUsBtn.Clicked+=OnRateUsBtnClicked;
        }
        /// <summary>
        /// The plain methods always log and hand the send to ContextMarshaller.MarshalAsync with
        /// this node's Game; the StateMachine receives the event only when that lambda runs.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(Game,()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync; with marshal false, it runs directly on the calling thread and writes
        /// no log entry.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(Game,()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));       
            }
        }
        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(Game,()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(Game,()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));       
            }
        }
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(Game,()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(Game,()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));       
            }
        }
        /// <summary>
        /// The CloseBtn methods follow the same pattern but target the button's own StateMachine
        /// rather than the Modes container, using the events "hide", "up" and the two click_sound
        /// events.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game,()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game,()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));       
            }
        }
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game,()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game,()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));       
            }
        }
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game,()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game,()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));       
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game,()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game,()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));       
            }
        }
        /// <summary>
        /// RateUsBtn exposes only the two click_sound events; no hide or up methods exist for it.
        /// </summary>
        public void RateUsBtn_click_sound_play()
        {
            Log.Info("Sending event RateUsBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game,()=>_rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void RateUsBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RateUsBtn click_sound_play");
                ContextMarshaller.Marshal(Game,()=>_rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));       
            }
        }
        public void RateUsBtn_click_sound_default()
        {
            Log.Info("Sending event RateUsBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game,()=>_rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void RateUsBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RateUsBtn click_sound_default");
                ContextMarshaller.Marshal(Game,()=>_rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));       
            }
        }
        /// <summary>
        /// Subclasses can override these handlers to act on a click; an override that does not call
        /// the base method stops the public event from being raised. The null check means a click
        /// with no subscribers is only logged.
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
        /// Raised from _rateUsBtn.Clicked, which InitializeComponent subscribes and Dispose
        /// unsubscribes.
        /// </summary>
        protected virtual void OnRateUsBtnClicked()
        {
            Log.Info("RateUsBtnClicked");            
            if (RateUsBtnClicked != null)
            {
                RateUsBtnClicked();
            }
        }
        /// <summary>
        /// The null checks let Dispose run without throwing when a button field was never assigned.
        /// The handlers are removed before base.Dispose, so a click on a button node can no longer
        /// reach this wrapper's events afterwards.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {  
            Log.Trace("Dispose"); 
            if (_closeBtn != null)_closeBtn.Clicked-=OnCloseBtnClicked;
            if (_rateUsBtn != null)_rateUsBtn.Clicked-=OnRateUsBtnClicked;
            base.Dispose(disposing); 
        }         
    }
}
