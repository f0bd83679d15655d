/*
 * Wraps an already built scene node as a view and exposes its descendant named "chip_type", whose
 * state machine takes one of five string events, CHIP_1 through CHIP_5. The constructor attaches
 * the given root as a child, copies its bounds and then finds the named descendant, stopping with
 * an exception if it is absent. Each event has a queued sender through
 * ContextMarshaller.MarshalAsync and a _Sync sender that either goes through
 * ContextMarshaller.Marshal or sends directly.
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
	public class FantasticRaceItemsfantastic_race_chips_separate_itemViewBase : Node
	{
		/// <summary>
		/// One logger is shared by every instance: constructor and lifecycle calls log at Trace,
		/// and event sends log at Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_separate_itemViewBase", null);

		/// <summary>
		/// Set only in InitializeComponent; it holds the node passed to the constructor, not this
		/// wrapper, and SceneRoot returns it.
		/// </summary>
		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// Non-null once construction finishes, because InitializeComponent throws when the lookup
		/// fails; the event senders use it without checks.
		/// </summary>
		protected Node _chip_type;

		public Node Chip_type
		{
			get { return _chip_type; }
		}

		/// <summary>
		/// The base node takes Game and ContentManager from root, so root must not be null.
		/// </summary>
		public FantasticRaceItemsfantastic_race_chips_separate_itemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
		    Log.Trace("Constructor");		    

			BoundingRect = root.BoundingRect;
			AddChild(root);

			// The lookup runs from root rather than from this, so it does not depend on the
			// AddChild call above.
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
		/// Stores root before searching, because the search below runs on _root; a missing
		/// "chip_type" raises ViewVerificationException naming the field.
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

			// The lambda reads _chip_type when the marshalled call runs, not when this method is
			// called.
			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_3" ) ) );
		}

		/// <summary>
		/// With marshal true this logs and uses ContextMarshaller.Marshal instead of MarshalAsync;
		/// with false it calls SendEvent at once on the calling thread and logs nothing.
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
		/// Every sender builds a new ParamEvent&lt;string&gt; whose payload is the event name, so
		/// this one sends "CHIP_1"; the senders are declared in the order 3, 2, 5, 4, 1.
		/// </summary>
		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");

			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_1" ) ) );
		}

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
