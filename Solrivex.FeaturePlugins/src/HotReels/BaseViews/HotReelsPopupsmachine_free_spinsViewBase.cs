/*
 * Wraps a free-spins popup scene. The constructor adopts the root and looks up the "name" node and
 * the "count" text under it, throwing ViewVerificationException if either is missing. The public
 * methods send the "freeRespin" or "default" string event to the name node's state machine, either
 * queued through ContextMarshaller.MarshalAsync or through the _Sync variant.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    public class HotReelsPopupsmachine_free_spinsViewBase : Node
    {
    	protected Node _root;
    	protected Node _name;
    	protected BitmapTextNode _count;
    	
        public Node SceneRoot { get { return _root; } }
    	public Node Name { get { return _name; } }
    	public BitmapTextNode Count { get { return _count; } }
    	
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsmachine_free_spinsViewBase");
    	
        /// <summary>
        /// The root is attached as a child before the lookups run, so a missing node throws only
        /// after the root has already been added.
        /// </summary>
        public HotReelsPopupsmachine_free_spinsViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// count is searched under name, not under the root, so the scene must nest it there.
        /// Unlike the info view, this view subscribes to nothing.
        /// </summary>
        private void InitializeComponent(Node root)
        {
    		_root = root;
    		
    		_name = _root.BfSearch<Node>("name");
    		if (_name == null) throw new ViewVerificationException("Can not find field _name");
    		_count = _name.BfSearch<BitmapTextNode>("count");
    		if (_count == null) throw new ViewVerificationException("Can not find field _count");
    		
        }
        
    	/// <summary>
    	/// Logs and then queues "freeRespin" for the name state machine on Game; name_default does
    	/// the same with "default".
    	/// </summary>
    	public void name_freeRespin()
    	{
    	    Log.Info("Sending event name freeRespin");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin")));
    	}
    	
    	/// <summary>
    	/// With marshal set to false, the event goes straight to the state machine from the calling
    	/// thread, without marshalling or logging.
    	/// </summary>
    	public void name_freeRespin_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event name freeRespin");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin")));
    	    }
    	    else
    	    {
    	        _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
    	    }
    	}
    	
    	public void name_default()
    	{
    	    Log.Info("Sending event name default");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _name.StateMachine.SendEvent(new ParamEvent<string>("default")));
    	}
    	
    	public void name_default_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event name default");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _name.StateMachine.SendEvent(new ParamEvent<string>("default")));
    	    }
    	    else
    	    {
    	        _name.StateMachine.SendEvent(new ParamEvent<string>("default"));
    	    }
    	}
    }
}
