/*
 * Wraps a loaded scene subtree in a node of its own, exposes the subtree's "amount" text node and
 * its "chip_type" node, and drives chip_type by sending one of five string events, CHIP_1 to
 * CHIP_5, to its state machine. The constructor adds the given root as a child and looks up both
 * named nodes straight away, throwing ViewVerificationException if either is missing. For each
 * event there is a method that passes the send to ContextMarshaller.MarshalAsync and a _Sync
 * method that either marshals it with Marshal or sends it directly.
 */
namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	
public class FantasticRaceItemsfantastic_race_chips_compensation_itemViewBase : Pulse.Scene.Node
{
	/// <summary>
	/// Root of the wrapped subtree, exposed as SceneRoot and assigned in InitializeComponent.
	/// </summary>
	protected Pulse.Scene.Node _root;
	/// <summary>
	/// Found by the name "amount". A failed lookup throws, so this is never null once construction
	/// succeeds.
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
	/// The new node takes root's Game and ContentManager and copies root's BoundingRect. The three
	/// fields stay null until InitializeComponent, which runs last.
	/// </summary>
	public FantasticRaceItemsfantastic_race_chips_compensation_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
	{
		Log.Trace("Constructor");
		BoundingRect = root.BoundingRect;
		AddChild(root);
		InitializeComponent(root);
	}

	/// <summary>
	/// This field is static, so it is set before the first Trace call in the constructor even
	/// though it is declared below it.
	/// </summary>
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_compensation_itemViewBase");
	
	/// <summary>
	/// The lifecycle overrides only write a trace line and call the base implementation.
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
	/// Checks "amount" before "chip_type", so when both are missing the exception names _amount.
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
	/// Passes the CHIP_3 send to MarshalAsync. Nothing here awaits it, and the lambda reads
	/// _chip_type when it runs.
	/// </summary>
	public void chip_type_CHIP_3()
	{
		Log.Info("Sending event chip_type CHIP_3");
		Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
	}
	
	/// <summary>
	/// With the default marshal = true the send goes through ContextMarshaller.Marshal and is
	/// logged. With false it runs at once on the calling thread and writes no log entry.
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

	public void chip_type_CHIP_1()
	{
		Log.Info("Sending event chip_type CHIP_1");
		Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
	}
	
	/// <summary>
	/// Same pattern as the other _Sync methods. Only the event string CHIP_1 differs.
	/// </summary>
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
