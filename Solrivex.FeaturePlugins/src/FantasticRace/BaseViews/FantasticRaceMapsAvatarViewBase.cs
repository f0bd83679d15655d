/*
 * Wraps a loaded scene node as a view and drives the state machine of its "Modes" node with named
 * events. The constructor attaches the given root as a child, then finds Modes, rt and avatar by
 * nested breadth-first lookups, and throws ViewVerificationException when any is absent. Each
 * event comes in a pair: a plain method that hands the send to ContextMarshaller.MarshalAsync with
 * the Game, and a _Sync method that uses ContextMarshaller.Marshal or, with marshal false, sends
 * directly. Every event method relies on _modes, which is set once the constructor returns.
 */
namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
using Solrivex.Common.View;
using Solrivex.Machines.Common;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

public class FantasticRaceMapsAvatarViewBase : Node
{
	/// <summary>
	/// These are set only in InitializeComponent, and the properties below give read-only access to
	/// them.
	/// </summary>
	protected Node _root;
	protected Node _modes;
	protected RenderTargetOutputNode _rt;
	protected Node _avatar;

	public Node SceneRoot { get { return _root; } }
	public Node Modes { get { return _modes; } }
	public RenderTargetOutputNode Rt { get { return _rt; } }
	public Node Avatar { get { return _avatar; } }

	/// <summary>
	/// The base node is built on the root's Game and ContentManager, so this view shares them with
	/// the wrapped scene.
	/// </summary>
	public FantasticRaceMapsAvatarViewBase(Node root)
			: base(root.Game, root.ContentManager)
	{
		Log.Trace("Constructor");
		BoundingRect = root.BoundingRect;
		// AddChild runs before the lookups, so if a lookup throws, the root has already been
		// attached to this node.
		AddChild(root);
		InitializeComponent(root);
	}

	/// <summary>
	/// OnInitialize and OnDeinitialize only add a trace line around the base behaviour.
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
	/// Each search starts from the previous result, so avatar must lie under rt, and rt must lie
	/// under Modes. A node with a matching name elsewhere in the tree is not picked up. The lookups
	/// stop at the first one that finds nothing.
	/// </summary>
	private void InitializeComponent(Node root)
			{
				_root = root;
				_modes =         _root.BfSearch<Node>("Modes");

				if (_modes ==         null)
				{
					throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
				}

				_rt =            _modes.BfSearch<RenderTargetOutputNode>("rt");

				if (_rt ==            null)
				{
					throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rt");
				}

				_avatar =        _rt.BfSearch<Node>("avatar");

				if (_avatar ==        null)
				{
					throw new Solrivex.Common.View.ViewVerificationException("Can not find field _avatar");
				}

			}

	/// <summary>
	/// Logs and then hands the send to MarshalAsync. Whether the event has been handled when this
	/// returns depends on ContextMarshaller, not on this method.
	/// </summary>
	public void Modes_empty_avatar()
	{
		Log.Info("Sending event Modes empty_avatar");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty_avatar")));
	}
	/// <summary>
	/// With marshal true, this logs and goes through ContextMarshaller.Marshal. With false, it
	/// sends on the caller's thread and writes no log entry.
	/// </summary>
	public void Modes_empty_avatar_Sync(bool marshal = true) {
		if (marshal) {
	         	Log.Info("Sending event Modes empty_avatar");
		ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty_avatar")));        	
		} else {
		_modes.StateMachine.SendEvent(new ParamEvent<string>("empty_avatar"));
		}
	}

	public void Modes_short_jump()
	{
		Log.Info("Sending event Modes short_jump");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("short_jump")));
	}
	public void Modes_short_jump_Sync(bool marshal = true) {
		if (marshal) {
	         	Log.Info("Sending event Modes short_jump");
		ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("short_jump")));        	
		} else {
		_modes.StateMachine.SendEvent(new ParamEvent<string>("short_jump"));
		}
	}

	public void Modes_long_jump()
	{
		Log.Info("Sending event Modes long_jump");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("long_jump")));
	}
	public void Modes_long_jump_Sync(bool marshal = true) {
		if (marshal) {
	         	Log.Info("Sending event Modes long_jump");
		ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("long_jump")));        	
		} else {
		_modes.StateMachine.SendEvent(new ParamEvent<string>("long_jump"));
		}
	}

	public void Modes_start_jump()
	{
		Log.Info("Sending event Modes start_jump");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("start_jump")));
	}
	public void Modes_start_jump_Sync(bool marshal = true) {
		if (marshal) {
	         	Log.Info("Sending event Modes start_jump");
		ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("start_jump")));        	
		} else {
		_modes.StateMachine.SendEvent(new ParamEvent<string>("start_jump"));
		}
	}

	public void Modes_end_jump()
	{
		Log.Info("Sending event Modes end_jump");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("end_jump")));
	}
	public void Modes_end_jump_Sync(bool marshal = true) {
		if (marshal) {
	         	Log.Info("Sending event Modes end_jump");
		ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("end_jump")));        	
		} else {
		_modes.StateMachine.SendEvent(new ParamEvent<string>("end_jump"));
		}
	}

	/// <summary>
	/// Only the event string differs between these pairs. The Modes node's state machine decides
	/// what "show_avatar" does.
	/// </summary>
	public void Modes_show_avatar()
	{
		Log.Info("Sending event Modes show_avatar");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_avatar")));
	}
	public void Modes_show_avatar_Sync(bool marshal = true) {
		if (marshal) {
	         	Log.Info("Sending event Modes show_avatar");
		ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_avatar")));        	
		} else {
		_modes.StateMachine.SendEvent(new ParamEvent<string>("show_avatar"));
		}
	}

	public void Modes_hide_avatar()
	{
		Log.Info("Sending event Modes hide_avatar");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_avatar")));
	}
	public void Modes_hide_avatar_Sync(bool marshal = true) {
		if (marshal) {
	         	Log.Info("Sending event Modes hide_avatar");
		ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_avatar")));        	
		} else {
		_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_avatar"));
		}
	}

	public void Modes_default_avatar()
	{
		Log.Info("Sending event Modes default_avatar");
		ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default_avatar")));
	}
	public void Modes_default_avatar_Sync(bool marshal = true) {
		if (marshal) {
	         	Log.Info("Sending event Modes default_avatar");
		ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default_avatar")));        	
		} else {
		_modes.StateMachine.SendEvent(new ParamEvent<string>("default_avatar"));
		}
	}

	/// <summary>
	/// A static logger named after the class, shared by all instances and used by the constructor,
	/// the lifecycle overrides and the event methods.
	/// </summary>
	static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceMapsAvatarViewBase");
}
}
