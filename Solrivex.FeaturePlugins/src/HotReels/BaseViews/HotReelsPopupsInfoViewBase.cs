/*
 * Wraps a loaded scene subtree as an info popup view. The constructor adopts the given root node,
 * looks up a fixed set of named buttons and text nodes under it, and throws
 * ViewVerificationException if any of them is absent. Clicks on the close, back and next buttons
 * pass through overridable handlers to public events. The other public methods send named string
 * events to those buttons' state machines, each in an async form and in a _Sync form that can also
 * skip ContextMarshaller. Dispose detaches the click handlers that InitializeComponent attached.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    /// <summary>
    /// The node fields are protected, so subclasses can reach and reassign them, while the matching
    /// public properties give outside code read-only access to the same references.
    /// </summary>
    public class HotReelsPopupsInfoViewBase : Node
    {
    	/// <summary>
    	/// Holds the node passed to the constructor; it is added as a child of this view, so the
    	/// view sits one level above the scene content.
    	/// </summary>
    	protected Node _root;
    	protected Node _modes;
    	protected ButtonNode _closeBtn;
    	protected Node _page;
    	/// <summary>
    	/// These ten text nodes are all looked up under _page, not under the root, so the scene
    	/// must nest them inside the page node for construction to succeed.
    	/// </summary>
    	protected BitmapTextNode _fsSpins;
    	protected BitmapTextNode _fsIndicatorTxt_2;
    	protected BitmapTextNode _fsIndicatorTxt_1;
    	protected BitmapTextNode _fsIndicatorTxt_0;
    	protected BitmapTextNode _roundTxt_0;
    	protected BitmapTextNode _roundTxt_1;
    	protected BitmapTextNode _roundTxt_2;
    	protected BitmapTextNode _fsTxt_2;
    	protected BitmapTextNode _fsTxt_1;
    	protected BitmapTextNode _fsTxt_0;
    	/// <summary>
    	/// _closeBtn, _back and _next are looked up under _modes, and they are the only three nodes
    	/// whose Clicked events this class subscribes to.
    	/// </summary>
    	protected ButtonNode _back;
    	protected ButtonNode _next;
    	
        public Node SceneRoot { get { return _root; } }
    	public Node Modes { get { return _modes; } }
    	public ButtonNode CloseBtn { get { return _closeBtn; } }
    	public Node Page { get { return _page; } }
    	public BitmapTextNode FsSpins { get { return _fsSpins; } }
    	public BitmapTextNode FsIndicatorTxt_2 { get { return _fsIndicatorTxt_2; } }
    	public BitmapTextNode FsIndicatorTxt_1 { get { return _fsIndicatorTxt_1; } }
    	public BitmapTextNode FsIndicatorTxt_0 { get { return _fsIndicatorTxt_0; } }
    	public BitmapTextNode RoundTxt_0 { get { return _roundTxt_0; } }
    	public BitmapTextNode RoundTxt_1 { get { return _roundTxt_1; } }
    	public BitmapTextNode RoundTxt_2 { get { return _roundTxt_2; } }
    	public BitmapTextNode FsTxt_2 { get { return _fsTxt_2; } }
    	public BitmapTextNode FsTxt_1 { get { return _fsTxt_1; } }
    	public BitmapTextNode FsTxt_0 { get { return _fsTxt_0; } }
    	public ButtonNode Back { get { return _back; } }
    	public ButtonNode Next { get { return _next; } }
    	
    	/// <summary>
    	/// Raised from the virtual On...Clicked handlers below; with no subscriber, a click only
    	/// writes a log line.
    	/// </summary>
    	public event Action closeBtnClicked;
    	public event Action backClicked;
    	public event Action nextClicked;
    	
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsInfoViewBase");
    	
        /// <summary>
        /// The steps run in a set order: the bounding rectangle is copied from root, root is
        /// attached as a child, and then InitializeComponent resolves the named nodes. A missing
        /// node throws out of the constructor after root has already been attached.
        /// </summary>
        public HotReelsPopupsInfoViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup starts from its parent: Modes is found from the root, closeBtn, page, back
        /// and next are found from Modes, and the text nodes are found from page. The first missing
        /// name throws and skips the remaining lookups. Click handlers are wired only at the very
        /// end, so a failed lookup leaves none of them attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
    		_root = root;
    		
    		_modes = _root.BfSearch<Node>("Modes");
    		if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
    		_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
    		if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
    		_page = _modes.BfSearch<Node>("page");
    		if (_page == null) throw new ViewVerificationException("Can not find field _page");
    		_fsSpins = _page.BfSearch<BitmapTextNode>("fsSpins");
    		if (_fsSpins == null) throw new ViewVerificationException("Can not find field _fsSpins");
    		_fsIndicatorTxt_2 = _page.BfSearch<BitmapTextNode>("fsIndicatorTxt_2");
    		if (_fsIndicatorTxt_2 == null) throw new ViewVerificationException("Can not find field _fsIndicatorTxt_2");
    		_fsIndicatorTxt_1 = _page.BfSearch<BitmapTextNode>("fsIndicatorTxt_1");
    		if (_fsIndicatorTxt_1 == null) throw new ViewVerificationException("Can not find field _fsIndicatorTxt_1");
    		_fsIndicatorTxt_0 = _page.BfSearch<BitmapTextNode>("fsIndicatorTxt_0");
    		if (_fsIndicatorTxt_0 == null) throw new ViewVerificationException("Can not find field _fsIndicatorTxt_0");
    		_roundTxt_0 = _page.BfSearch<BitmapTextNode>("roundTxt_0");
    		if (_roundTxt_0 == null) throw new ViewVerificationException("Can not find field _roundTxt_0");
    		_roundTxt_1 = _page.BfSearch<BitmapTextNode>("roundTxt_1");
    		if (_roundTxt_1 == null) throw new ViewVerificationException("Can not find field _roundTxt_1");
    		_roundTxt_2 = _page.BfSearch<BitmapTextNode>("roundTxt_2");
    		if (_roundTxt_2 == null) throw new ViewVerificationException("Can not find field _roundTxt_2");
    		_fsTxt_2 = _page.BfSearch<BitmapTextNode>("fsTxt_2");
    		if (_fsTxt_2 == null) throw new ViewVerificationException("Can not find field _fsTxt_2");
    		_fsTxt_1 = _page.BfSearch<BitmapTextNode>("fsTxt_1");
    		if (_fsTxt_1 == null) throw new ViewVerificationException("Can not find field _fsTxt_1");
    		_fsTxt_0 = _page.BfSearch<BitmapTextNode>("fsTxt_0");
    		if (_fsTxt_0 == null) throw new ViewVerificationException("Can not find field _fsTxt_0");
    		_back = _modes.BfSearch<ButtonNode>("back");
    		if (_back == null) throw new ViewVerificationException("Can not find field _back");
    		_next = _modes.BfSearch<ButtonNode>("next");
    		if (_next == null) throw new ViewVerificationException("Can not find field _next");
    		
            _closeBtn.Clicked += OncloseBtnClicked;
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
        }
        
    	/// <summary>
    	/// Logs and then queues the "hide" event for the closeBtn state machine through
    	/// ContextMarshaller.MarshalAsync on Game. Every other method without _Sync follows the
    	/// same pattern, with its own button and event name.
    	/// </summary>
    	public void closeBtn_hide()
    	{
    	    Log.Info("Sending event closeBtn hide");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	}
    	
    	/// <summary>
    	/// Sends the same event as closeBtn_hide but goes through ContextMarshaller.Marshal instead
    	/// of MarshalAsync. With marshal set to false, the event goes straight to the state machine
    	/// from the calling thread, with no marshalling and no log line.
    	/// </summary>
    	public void closeBtn_hide_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event closeBtn hide");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    	    }
    	    else
    	    {
    	        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    	    }
    	}
    	
    	public void closeBtn_up()
    	{
    	    Log.Info("Sending event closeBtn up");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	
    	public void closeBtn_up_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event closeBtn up");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	    }
    	    else
    	    {
    	        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
    	    }
    	}
    	
    	/// <summary>
    	/// click_sound_play and click_sound_default are two separate events on the same state
    	/// machine; the caller chooses which one to send.
    	/// </summary>
    	public void closeBtn_click_sound_play()
    	{
    	    Log.Info("Sending event closeBtn click_sound_play");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	}
    	
    	public void closeBtn_click_sound_play_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event closeBtn click_sound_play");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	    }
    	    else
    	    {
    	        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    	    }
    	}
    	
    	public void closeBtn_click_sound_default()
    	{
    	    Log.Info("Sending event closeBtn click_sound_default");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	}
    	
    	public void closeBtn_click_sound_default_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event closeBtn click_sound_default");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	    }
    	    else
    	    {
    	        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    	    }
    	}
    	
    	/// <summary>
    	/// The back button has no "hide" method here, unlike closeBtn. Its events are up, dis,
    	/// click_sound_play and click_sound_default.
    	/// </summary>
    	public void back_up()
    	{
    	    Log.Info("Sending event back up");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	
    	public void back_up_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event back up");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	    }
    	    else
    	    {
    	        _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
    	    }
    	}
    	
    	public void back_dis()
    	{
    	    Log.Info("Sending event back dis");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	}
    	
    	public void back_dis_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event back dis");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	    }
    	    else
    	    {
    	        _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    	    }
    	}
    	
    	public void back_click_sound_play()
    	{
    	    Log.Info("Sending event back click_sound_play");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	}
    	
    	public void back_click_sound_play_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event back click_sound_play");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	    }
    	    else
    	    {
    	        _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    	    }
    	}
    	
    	public void back_click_sound_default()
    	{
    	    Log.Info("Sending event back click_sound_default");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	}
    	
    	public void back_click_sound_default_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event back click_sound_default");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	    }
    	    else
    	    {
    	        _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    	    }
    	}
    	
    	/// <summary>
    	/// The next button offers the same four events as back: dis, up, click_sound_play and
    	/// click_sound_default.
    	/// </summary>
    	public void next_dis()
    	{
    	    Log.Info("Sending event next dis");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	}
    	
    	public void next_dis_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event next dis");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    	    }
    	    else
    	    {
    	        _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    	    }
    	}
    	
    	public void next_up()
    	{
    	    Log.Info("Sending event next up");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	}
    	
    	public void next_up_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event next up");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
    	    }
    	    else
    	    {
    	        _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
    	    }
    	}
    	
    	public void next_click_sound_play()
    	{
    	    Log.Info("Sending event next click_sound_play");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	}
    	
    	public void next_click_sound_play_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event next click_sound_play");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
    	    }
    	    else
    	    {
    	        _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
    	    }
    	}
    	
    	public void next_click_sound_default()
    	{
    	    Log.Info("Sending event next click_sound_default");
    	    Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	}
    	
    	public void next_click_sound_default_Sync(bool marshal = true)
    	{
    	    if (marshal)
    	    {
    	        Log.Info("Sending event next click_sound_default");
    	        Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
    	    }
    	    else
    	    {
    	        _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
    	    }
    	}
    	
        /// <summary>
        /// This handler is virtual so a subclass can react to the click. An override that does not
        /// call the base method stops closeBtnClicked from being raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Has the same override rule as OncloseBtnClicked: skipping the base call suppresses
        /// backClicked.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            backClicked?.Invoke();
        }
        
        /// <summary>
        /// Has the same override rule: skipping the base call suppresses nextClicked.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            nextClicked?.Invoke();
        }
    
        /// <summary>
        /// Each unsubscribe is guarded against null, so Dispose does not throw on a button field
        /// that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
    		Log.Trace("Dispose");
    		
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;
            
    
            // The base Dispose runs last, after this view has stopped listening to its buttons.
            base.Dispose(disposing);
        }
    }
}
