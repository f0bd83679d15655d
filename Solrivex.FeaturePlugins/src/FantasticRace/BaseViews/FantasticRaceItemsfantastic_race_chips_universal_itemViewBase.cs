/*
 * Wraps a built scene node as a view and exposes its descendant "chip_type", whose state machine
 * receives the string events CHIP_1 through CHIP_5. The constructor gives the wrapper the root's
 * bounds, adds the root as a child and resolves "chip_type", throwing ViewVerificationException
 * when the node is absent. Each event can be queued through ContextMarshaller.MarshalAsync, or
 * sent by its _Sync method either through ContextMarshaller.Marshal or straight to the state
 * machine.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

using Solrivex.Common.View;

using MetroLog;


namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRaceItemsfantastic_race_chips_universal_itemViewBase : Node
	{
		/// <summary>
		/// Static logger shared by every instance of this view.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_universal_itemViewBase", null);

		/// <summary>
		/// Assigned once in InitializeComponent to the node given to the constructor; SceneRoot
		/// exposes it.
		/// </summary>
		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// Resolved under root by name; construction throws if it is not found, so the senders
		/// never check it for null.
		/// </summary>
		protected Node _chip_type;

		public Node Chip_type
		{
			get { return _chip_type; }
		}

		/// <summary>
		/// root must not be null, because its Game and ContentManager are read to build the base
		/// node.
		/// </summary>
		public FantasticRaceItemsfantastic_race_chips_universal_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Searches from _root, so it must be assigned first; the failure message names the field
		/// _chip_type.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_chip_type = _root.BfSearch<Node>("chip_type");
			if (_chip_type==null) throw new ViewVerificationException("Can not find field _chip_type");
		}

		#region _chip_type event sending methods
	
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");

			// The queued send reads _chip_type when the lambda runs.
			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_3" ) ) );
		}

		/// <summary>
		/// With marshal false, the event is sent on the calling thread with no marshalling and no
		/// log entry.
		/// </summary>
		public void chip_type_CHIP_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_3");
				
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_3") );
			}
		}
		
	
		public void chip_type_CHIP_2()
		{
			Log.Info("Sending event chip_type CHIP_2");

			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_2" ) ) );
		}

		public void chip_type_CHIP_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_2");
				
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_2") );
			}
		}
		
	
		public void chip_type_CHIP_5()
		{
			Log.Info("Sending event chip_type CHIP_5");

			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_5" ) ) );
		}

		public void chip_type_CHIP_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_5");
				
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_5") );
			}
		}
		
	
		public void chip_type_CHIP_4()
		{
			Log.Info("Sending event chip_type CHIP_4");

			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_4" ) ) );
		}

		public void chip_type_CHIP_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_4");
				
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_4") );
			}
		}
		
	
		/// <summary>
		/// Every sender creates a new ParamEvent&lt;string&gt; carrying its own name, here
		/// "CHIP_1".
		/// </summary>
		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");

			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_1" ) ) );
		}

		/// <summary>
		/// Calling with the default argument logs and then sends through ContextMarshaller.Marshal.
		/// </summary>
		public void chip_type_CHIP_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event chip_type CHIP_1");
				
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_1") );
			}
		}
		
	
		#endregion
		
		
	}
}
