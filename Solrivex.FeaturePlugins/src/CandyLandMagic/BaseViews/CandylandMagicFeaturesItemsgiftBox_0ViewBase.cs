using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews {
/// <summary>
/// Wraps a gift box root with no child lookups, so construction never throws for missing nodes and
/// every event goes to the root's own state machine.
/// </summary>
public class CandylandMagicFeaturesItemsgiftBox_0ViewBase : Node
{
	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CandylandMagicFeaturesItemsgiftBox_0ViewBase>();

	protected Node _root;
	public Node SceneRoot { get { return _root; } }

	/// <summary>
	/// The root becomes this view's child and its bounds are copied onto the wrapper.
	/// </summary>
	public CandylandMagicFeaturesItemsgiftBox_0ViewBase(Node root) : base(root.Game, root.ContentManager)
	{
		Log.Trace("Constructor");

		BoundingRect = root.BoundingRect;

		// Add Child to this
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

	private void InitializeComponent(Node root)
	{
		_root = root;
	}

	/// <summary>
	/// This will send an event to the Root state machine with a event id of challemge
	/// </summary>
	public void Root_challemge()
	{
		Log.Info("Sending event Root challemge");
		// Queued asynchronously; the state change is not applied yet when this returns. Event ids
		// are matched by exact string, including the spelling challemge.
		Game.MarshalAsync(() =>
			_root.StateMachine.SendEvent(new ParamEvent<string>("challemge"))
		);
	}

	/// <summary>
	/// This will send an event to the Root state machine with a event id of challemge
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Root_challemge_Sync(bool marshal = true)
	{
		// Marshal waits for the main thread to run the send; false sends on the calling thread
		// without logging and is only for callers already on the main thread.
		if (marshal)
		{
			Log.Info("Sending event Root challemge");
			Game.Marshal(() =>
				_root.StateMachine.SendEvent(new ParamEvent<string>("challemge"))
			);
		}
		else
		{
			_root.StateMachine.SendEvent(new ParamEvent<string>("challemge"));
		}
	}

	/// <summary>
	/// This will send an event to the Root state machine with a event id of challemge_show
	/// </summary>
	public void Root_challemge_show()
	{
		Log.Info("Sending event Root challemge_show");
		Game.MarshalAsync(() =>
			_root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show"))
		);
	}

	/// <summary>
	/// This will send an event to the Root state machine with a event id of challemge_show
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Root_challemge_show_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Root challemge_show");
			Game.Marshal(() =>
				_root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show"))
			);
		}
		else
		{
			_root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show"));
		}
	}

	/// <summary>
	/// This will send an event to the Root state machine with a event id of challemge_hide
	/// </summary>
	public void Root_challemge_hide()
	{
		Log.Info("Sending event Root challemge_hide");
		Game.MarshalAsync(() =>
			_root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide"))
		);
	}

	/// <summary>
	/// This will send an event to the Root state machine with a event id of challemge_hide
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Root_challemge_hide_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Root challemge_hide");
			Game.Marshal(() =>
				_root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide"))
			);
		}
		else
		{
			_root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide"));
		}
	}

	/// <summary>
	/// This will send an event to the Root state machine with a event id of default
	/// </summary>
	public void Root_default()
	{
		Log.Info("Sending event Root default");
		Game.MarshalAsync(() =>
			_root.StateMachine.SendEvent(new ParamEvent<string>("default"))
		);
	}

	/// <summary>
	/// This will send an event to the Root state machine with a event id of default
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Root_default_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Root default");
			Game.Marshal(() =>
				_root.StateMachine.SendEvent(new ParamEvent<string>("default"))
			);
		}
		else
		{
			_root.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}
	}
}
}
