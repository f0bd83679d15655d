/*
 * Adapts a loaded scene subtree into a node with typed access to two descendants, the "amount"
 * bitmap text and the "chip_type" node, and sends chip_type's state machine the string events
 * CHIP_1 to CHIP_5. Both descendants are looked up once, at construction, which throws
 * ViewVerificationException when one is missing, so later calls use the fields without null
 * checks. Each event can be sent through MarshalAsync, or with a _Sync method that either marshals
 * or sends directly.
 */
namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	
public class FantasticRaceItemsfantastic_race_chips_hot_reelsViewBase : Pulse.Scene.Node
{
	/// <summary>
	/// The subtree given to the constructor, attached as this node's child and exposed by
	/// SceneRoot.
	/// </summary>
	protected Pulse.Scene.Node _root;
	/// <summary>
	/// The BitmapTextNode named "amount". Construction fails rather than leave it null.
	/// </summary>
	protected Pulse.Scene.BitmapTextNode _amount;
	protected Pulse.Scene.Node _chip_type;
	
	public Pulse.Scene.Node SceneRoot
	{
		get { return _root;}
	}	
	
	public Pulse.Scene.BitmapTextNode Amount
	{
		get { return _amount;}
	}	
	
	public Pulse.Scene.Node Chip_type
	{
		get { return _chip_type;}
	}	
	
	/// <summary>
	/// Uses root's Game and ContentManager for the base node, and takes root's BoundingRect as its
	/// own before attaching root.
	/// </summary>
	public FantasticRaceItemsfantastic_race_chips_hot_reelsViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
	{
		Log.Trace("Constructor");
		BoundingRect = root.BoundingRect;
		AddChild(root);
		// The lookup runs after AddChild, so a missing node throws from here with root already
		// attached.
		InitializeComponent(root);
	}

	/// <summary>
	/// Set when the class is initialized, before any instance exists, so the constructor's Trace
	/// call can use it.
	/// </summary>
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_hot_reelsViewBase");
	
	protected override void OnInitialize()
	{
		Log.Trace("OnInitialize");
		base.OnInitialize();
	}
	
	/// <summary>
	/// Only writes a trace line and passes teardown to the base.
	/// </summary>
	protected override void OnDeinitialize()
	{
		Log.Trace("OnDeinitialize");
		base.OnDeinitialize();
	}
	
	/// <summary>
	/// Looks up and checks amount before chip_type.
	/// </summary>
	private void InitializeComponent(Pulse.Scene.Node root)
	{
		_root = root;
		_amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
		if (_amount == null)
        	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
		_chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type");
		if (_chip_type == null)
        	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chip_type");
		
	}

		
	/// <summary>
	/// Logs, then gives MarshalAsync a lambda that sends CHIP_3. This method does not await it.
	/// </summary>
	public void chip_type_CHIP_3()
	{
		Log.Info("Sending event chip_type CHIP_3");
		Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
	}
	
	/// <summary>
	/// With the default marshal = true, it logs and sends through ContextMarshaller.Marshal.
	/// </summary>
	public void chip_type_CHIP_3_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event chip_type CHIP_3");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
		}
		else
		{
    		// With marshal = false, it sends directly on the calling thread without a log line.
    		_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3"));
		}
	}

	public void chip_type_CHIP_2()
	{
		Log.Info("Sending event chip_type CHIP_2");
		Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
	}
	
	public void chip_type_CHIP_2_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event chip_type CHIP_2");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
		}
		else
		{
    		_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2"));
		}
	}

	public void chip_type_CHIP_5()
	{
		Log.Info("Sending event chip_type CHIP_5");
		Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
	}
	
	public void chip_type_CHIP_5_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event chip_type CHIP_5");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
		}
		else
		{
    		_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5"));
		}
	}

	public void chip_type_CHIP_4()
	{
		Log.Info("Sending event chip_type CHIP_4");
		Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
	}
	
	public void chip_type_CHIP_4_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event chip_type CHIP_4");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
		}
		else
		{
    		_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4"));
		}
	}

	/// <summary>
	/// This is the last event method, and only the CHIP_1 string sets it apart.
	/// </summary>
	public void chip_type_CHIP_1()
	{
		Log.Info("Sending event chip_type CHIP_1");
		Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
	}
	
	public void chip_type_CHIP_1_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event chip_type CHIP_1");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
		}
		else
		{
    		_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1"));
		}
	}
	
};

}
