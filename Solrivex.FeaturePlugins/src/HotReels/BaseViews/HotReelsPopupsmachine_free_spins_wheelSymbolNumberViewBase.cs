/*
 * Wraps a loaded layout in a view node. The constructor takes Game and ContentManager from the
 * root, copies its bounds, attaches it as a child, and then finds the value text node that callers
 * reach through Value. The lifecycle overrides only log a trace and defer to the base.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    /// <summary>
    /// Binds a layout that must contain a BitmapTextNode named "value" anywhere below the root;
    /// construction throws ViewVerificationException otherwise. It exposes no events or state
    /// commands.
    /// </summary>
    public class HotReelsPopupsmachine_free_spins_wheelSymbolNumberViewBase : Node
    {
    	protected Node _root;
    	protected BitmapTextNode _value;
    	
        public Node SceneRoot { get { return _root; } }
    	/// <summary>
    	/// Never null once the constructor has returned, since a failed lookup throws.
    	/// </summary>
    	public BitmapTextNode Value { get { return _value; } }
    	
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsmachine_free_spins_wheelSymbolNumberViewBase");
    	
        public HotReelsPopupsmachine_free_spins_wheelSymbolNumberViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
    		BoundingRect = root.BoundingRect;
    		AddChild(root);
    		// Runs last, after the root is attached; a failed lookup throws out of the
    		// constructor, so no half-bound view is handed back.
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
    	
        private void InitializeComponent(Node root)
        {
    		_root = root;
    		
    		_value = _root.BfSearch<BitmapTextNode>("value");
    		if (_value == null) throw new ViewVerificationException("Can not find field _value");
    		
        }
    }
}
