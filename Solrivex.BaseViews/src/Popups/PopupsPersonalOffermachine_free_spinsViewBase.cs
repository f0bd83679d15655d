/*
 * Wraps a loaded scene tree for a machine free spins entry of a personal offer, resolving four
 * named nodes and offering methods that push named state events to two of them. The lookups happen
 * in the constructor and throw ViewVerificationException at the first missing node, so every field
 * is set once construction returns. The "count" text is searched for under the "name" node rather
 * than under the root, which ties those two lookups together. Each state has a pair of senders:
 * one hands the send to ContextMarshaller.MarshalAsync, and the _Sync one uses
 * ContextMarshaller.Marshal or, with marshal false, sends directly. No handlers are attached to
 * any node.
 */
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPersonalOffermachine_free_spinsViewBase : Node
    {
    	#region Static fields
    	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPersonalOffermachine_free_spinsViewBase");
    	#endregion Static fields

    	#region Public Fields

    	protected Node _root;
    	public Node SceneRoot { get { return _root; } }

    	/// <summary>
    	/// Although _name is typed as a plain Node, it has a state machine that the name_ methods
    	/// drive, and it also serves as the search root for _count.
    	/// </summary>
    	protected Node _name;
    	public Node Name { get { return _name; } }

    	protected BitmapTextNode _count;
    	public BitmapTextNode Count { get { return _count; } }

    	protected Node _machineIconHolder;
    	public Node MachineIconHolder { get { return _machineIconHolder; } }

    	protected Node _textItemStates;
    	public Node TextItemStates { get { return _textItemStates; } }

    	#endregion Public Fields


    	/// <summary>
    	/// root must not be null, because the base call reads root.Game and root.ContentManager
    	/// before the bounds are copied.
    	/// </summary>
    	public PopupsPersonalOffermachine_free_spinsViewBase(Node root) : base(root.Game, root.ContentManager)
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
    	/// Order matters here: _name must be resolved before _count, since "count" is searched for
    	/// only inside the "name" subtree; a "count" node placed elsewhere under root would not be
    	/// found, and construction would throw.
    	/// </summary>
    	private void InitializeComponent(Node root)
    	{
    		_root = root;
    		_name = _root.BfSearch<Node>("name");
    		if (_name == null) throw new ViewVerificationException("Can not find field _name");
    		_count = _name.BfSearch<BitmapTextNode>("count");
    		if (_count == null) throw new ViewVerificationException("Can not find field _count");
    		_machineIconHolder = _root.BfSearch<Node>("MachineIconHolder");
    		if (_machineIconHolder == null) throw new ViewVerificationException("Can not find field _machineIconHolder");
    		_textItemStates = _root.BfSearch<Node>("textItemStates");
    		if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
    	}

        /// <summary>
        /// "name" receives the events "freeRespin" and "default"; each is sent as a
        /// ParamEvent&lt;string&gt; whose string is the only thing that tells the events apart.
        /// </summary>
        public void name_freeRespin()
        {
        	Log.Info("Sending event name freeRespin");
        	ContextMarshaller.MarshalAsync(Game, () => _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin")));
        }

        /// <summary>
        /// When marshal is false, the send runs directly on the caller's thread and skips the log
        /// line; the default true goes through Marshal rather than MarshalAsync.
        /// </summary>
        public void name_freeRespin_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event name freeRespin");
        		ContextMarshaller.Marshal(Game, () => _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin")));
        		return;
        	}
        	_name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
        }

        public void name_default()
        {
        	Log.Info("Sending event name default");
        	ContextMarshaller.MarshalAsync(Game, () => _name.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void name_default_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event name default");
        		ContextMarshaller.Marshal(Game, () => _name.StateMachine.SendEvent(new ParamEvent<string>("default")));
        		return;
        	}
        	_name.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// textItemStates receives three events, HRR_FS, text_off and regular_FS, each through the
        /// same pair of queued and _Sync senders used for name.
        /// </summary>
        public void textItemStates_HRR_FS()
        {
        	Log.Info("Sending event textItemStates HRR_FS");
        	ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("HRR_FS")));
        }

        public void textItemStates_HRR_FS_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event textItemStates HRR_FS");
        		ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("HRR_FS")));
        		return;
        	}
        	_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("HRR_FS"));
        }

        public void textItemStates_text_off()
        {
        	Log.Info("Sending event textItemStates text_off");
        	ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
        }

        /// <summary>
        /// As with the other _Sync senders, false bypasses ContextMarshaller entirely, so SendEvent
        /// runs on whatever thread calls this.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event textItemStates text_off");
        		ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
        		return;
        	}
        	_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
        }

        public void textItemStates_regular_FS()
        {
        	Log.Info("Sending event textItemStates regular_FS");
        	ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("regular_FS")));
        }

        public void textItemStates_regular_FS_Sync(bool marshal = true)
        {
        	if (marshal)
        	{
        		Log.Info("Sending event textItemStates regular_FS");
        		ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("regular_FS")));
        		return;
        	}
        	_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("regular_FS"));
        }
    }
}
