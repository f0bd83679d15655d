/*
 * Wraps a built scene node as a view and exposes two of its descendants: a text node named
 * "amount" and a node named "chip_type". The chip_type state machine takes the string events
 * CHIP_1 through CHIP_5. The constructor attaches and sizes the root first and then looks up both
 * descendants, throwing if either is missing. Each event can be sent queued through
 * ContextMarshaller.MarshalAsync, or sent by a _Sync method that uses ContextMarshaller.Marshal or
 * calls the state machine directly.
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
	public class FantasticRaceItemsfantastic_race_chips_spinner_winnerViewBase : Node
	{
		/// <summary>
		/// A static logger shared by all instances of this view.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_spinner_winnerViewBase", null);

		/// <summary>
		/// Holds the constructor's root node, which is the same node added as a child; SceneRoot
		/// returns it.
		/// </summary>
		protected Node _root;

		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// Typed as BitmapTextNode, so the lookup only accepts a node of that type; this class
		/// reads and writes no text on it, and callers reach it through Amount.
		/// </summary>
		protected BitmapTextNode _amount;

		public BitmapTextNode Amount
		{
			get { return _amount; }
		}

		protected Node _chip_type;

		public Node Chip_type
		{
			get { return _chip_type; }
		}

		/// <summary>
		/// root supplies Game and ContentManager to the base node, so it must not be null.
		/// </summary>
		public FantasticRaceItemsfantastic_race_chips_spinner_winnerViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Finds "amount" before "chip_type", so when both are missing the exception names _amount
		/// and the second search never runs.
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

			// Queued send through MarshalAsync; _chip_type is read when the lambda runs.
			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_3" ) ) );
		}

		/// <summary>
		/// When marshal is false the event goes straight to the state machine on the current
		/// thread, with no log entry.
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
		/// Only the payload string differs between the senders; this pair sends "CHIP_1".
		/// </summary>
		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");

			ContextMarshaller.MarshalAsync( Game, () => _chip_type.StateMachine.SendEvent( new ParamEvent<string>("CHIP_1" ) ) );
		}

		/// <summary>
		/// The marshal parameter defaults to true, so a call with no arguments logs and goes
		/// through ContextMarshaller.Marshal.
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
