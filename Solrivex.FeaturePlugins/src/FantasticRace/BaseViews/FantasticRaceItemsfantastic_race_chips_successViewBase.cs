/*
 * Wraps a built scene node as a view, checks that it holds a text node named "amount" and a node
 * named "chip_type", and sends string events to the chip_type state machine. Construction copies
 * the root's bounds, adds the root as a child and then runs the lookups, which throw
 * ViewVerificationException on a missing name. The five events, CHIP_1 to CHIP_5, each have a
 * queued sender using ContextMarshaller.MarshalAsync and a _Sync sender that marshals through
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
	public class FantasticRaceItemsfantastic_race_chips_successViewBase : Node
	{
		/// <summary>
		/// Logger shared across instances; lifecycle steps log at Trace and event sends log at
		/// Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_successViewBase", null);

		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// Found by name and type under root and guaranteed non-null after construction; only the
		/// Amount property gives callers access to it.
		/// </summary>
		protected BitmapTextNode _amount;

		public BitmapTextNode Amount
		{
			get { return _amount; }
		}

		/// <summary>
		/// The state machine on this node receives every event sent by the methods below.
		/// </summary>
		protected Node _chip_type;

		public Node Chip_type
		{
			get { return _chip_type; }
		}

		/// <summary>
		/// Game and ContentManager come from root, so a null root fails before any logging.
		/// </summary>
		public FantasticRaceItemsfantastic_race_chips_successViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// The order of lookups matters only for which error is reported: a missing "amount" throws
		/// before "chip_type" is searched.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount==null) throw new ViewVerificationException("Can not find field _amount");
			_chip_type = _root.BfSearch<Node>("chip_type");
			if (_chip_type==null) throw new ViewVerificationException("Can not find field _chip_type");
		}

		#region _chip_type event sending methods
	
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");

			// MarshalAsync receives the Game and a lambda that builds the event only when it runs.
			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_3" ) ) );
		}

		/// <summary>
		/// marshal true logs and uses ContextMarshaller.Marshal; marshal false skips both the log
		/// and the marshaller and calls SendEvent at once.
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
		/// Same pattern as the other senders, with "CHIP_1" as the ParamEvent&lt;string&gt;
		/// payload.
		/// </summary>
		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");

			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_1" ) ) );
		}

		/// <summary>
		/// The unmarshalled branch of this method is the only send path in the pair that writes no
		/// log line.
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
