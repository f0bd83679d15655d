/*
 * Wraps a loaded scene subtree in a node and drives the subtree's "chip_type" node by sending its
 * state machine one of five string events, CHIP_1 to CHIP_5. chip_type is the only node this view
 * looks up, and the constructor throws ViewVerificationException if it is missing. Each event can
 * be sent through ContextMarshaller.MarshalAsync, or through a _Sync method that either marshals
 * with Marshal or sends directly.
 */
namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	
public class FantasticRaceItemsfantastic_race_chips_endlessOfferViewBase : Pulse.Scene.Node
{
	protected Pulse.Scene.Node _root;
	/// <summary>
	/// Found by name in InitializeComponent and not null once the constructor returns. Every event
	/// method sends to its StateMachine.
	/// </summary>
	protected Pulse.Scene.Node _chip_type;
	
	public Pulse.Scene.Node SceneRoot
	{
		get { return _root;}
	}	
	
	public Pulse.Scene.Node Chip_type
	{
		get { return _chip_type;}
	}	
	
	/// <summary>
	/// Root's Game and ContentManager seed the base node and root's BoundingRect is copied. Root is
	/// attached as a child before the lookup.
	/// </summary>
	public FantasticRaceItemsfantastic_race_chips_endlessOfferViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
	{
		Log.Trace("Constructor");
		BoundingRect = root.BoundingRect;
		AddChild(root);
		// If chip_type is missing, this throws after root has already been attached, and the
		// constructor never returns an instance.
		InitializeComponent(root);
	}

	/// <summary>
	/// This static field is set before any instance constructor runs, so the constructor can
	/// already trace with it.
	/// </summary>
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_endlessOfferViewBase");
	
	protected override void OnInitialize()
	{
		Log.Trace("OnInitialize");
		base.OnInitialize();
	}
	
	/// <summary>
	/// Adds only a trace line around the base teardown.
	/// </summary>
	protected override void OnDeinitialize()
	{
		Log.Trace("OnDeinitialize");
		base.OnDeinitialize();
	}
	
	/// <summary>
	/// This view makes only this one lookup, and a null result stops construction.
	/// </summary>
	private void InitializeComponent(Pulse.Scene.Node root)
	{
		_root = root;
		_chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type");
		if (_chip_type == null)
        	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chip_type");
		
	}

		
	/// <summary>
	/// Logs, then passes the CHIP_3 send to MarshalAsync with this.Game. Nothing here awaits it,
	/// and the lambda reads _chip_type when it executes.
	/// </summary>
	public void chip_type_CHIP_3()
	{
		Log.Info("Sending event chip_type CHIP_3");
		Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
	}
	
	/// <summary>
	/// The default true logs and sends through Marshal. Passing false sends on the calling thread
	/// and skips the Info log.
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
	/// This is the last of the five event pairs, and CHIP_1 is sent exactly as the others are.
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
