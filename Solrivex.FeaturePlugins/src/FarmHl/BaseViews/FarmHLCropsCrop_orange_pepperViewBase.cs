/*
 * Wraps a scene node that contains a child named "Modes" and lets callers drive that child's state
 * machine by sending named string events. The constructor adopts the given root as a child, copies
 * its bounds and looks up Modes, throwing if it is absent, so every public method can use _modes
 * without a null check. Each of the eleven events, such as step_0 or step_3_4, has a pair of
 * methods: one passes the send to ContextMarshaller.MarshalAsync with Game, the other uses Marshal
 * or, on request, sends directly on the calling thread. Instances share only the static logger.
 */
using Solrivex.Network;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Features;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using ReelEngine.Actions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Autofac;
using MetroLog;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
	public class FarmHLCropsCrop_orange_pepperViewBase: Node
	{
	    /// <summary>
	    /// One logger for the whole class, named with the class name as a string literal, so
	    /// renaming the class leaves the log name unchanged.
	    /// </summary>
	    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_orange_pepperViewBase");
	
		/// <summary>
		/// Holds the node passed to the constructor; it is both this node's child and the node the
		/// Modes lookup starts from, and SceneRoot returns it.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Set once during construction and non-null afterwards, since the lookup throws otherwise;
		/// each event lambda reads this field when it runs, not when the public method is called.
		/// </summary>
		protected Node _modes;
		
		public Node SceneRoot => _root;
		public Node Modes => _modes;
				
		#region constructors
		/// <summary>
		/// The base node is built from root's Game and ContentManager, takes root's BoundingRect,
		/// and adopts root as a child before the Modes lookup, so a failed lookup throws after root
		/// is already attached.
		/// </summary>
		public FarmHLCropsCrop_orange_pepperViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			AddChild( root );
			InitializeComponent(root);
		}
		
		#endregion
		
		#region initialization
		/// <summary>
		/// Adds only a trace line; all initialization work is left to the base call.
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
	    #endregion
	
		/// <summary>
		/// Searches from root, not from this node, with BfSearch&lt;Node&gt;("Modes"); if nothing
		/// is found it throws ViewVerificationException, which escapes the constructor and leaves
		/// no usable instance.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
					_modes = _root.BfSearch<Node>("Modes");
			if( _modes == null )
			{
				throw new ViewVerificationException("Can not find field _modes");
			}
		}
		
		#region public api
		/// <summary>
		/// Logs, then passes a lambda that sends step_1 to ContextMarshaller.MarshalAsync with
		/// Game; the literal is the only link to the state machine's event name, so renaming one
		/// side needs the other changed too.
		/// </summary>
		public void Modes_step_1()
		{
			Log.Info( "Sending event Modes step_1" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
		}
		/// <summary>
		/// With marshal true, the default, the send goes through ContextMarshaller.Marshal instead
		/// of MarshalAsync; with false it runs at once on the caller's thread.
		/// </summary>
		public void Modes_step_1_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_1" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
			}
			else
			{
				// This path skips both the marshaller and the log line; the event is sent before
				// the method returns.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
			}
		}
		public void Modes_step_3()
		{
			Log.Info( "Sending event Modes step_3" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
		}
		public void Modes_step_3_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_3" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
			}
		}
		public void Modes_step_2()
		{
			Log.Info( "Sending event Modes step_2" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
		}
		public void Modes_step_2_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_2" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
			}
		}
		public void Modes_step_5()
		{
			Log.Info( "Sending event Modes step_5" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
		}
		public void Modes_step_5_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_5" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
			}
		}
		/// <summary>
		/// Two-number names like step_3_4 are sent as one literal; SendEvent receives the string
		/// step_3_4, not step_3 followed by step_4.
		/// </summary>
		public void Modes_step_3_4()
		{
			Log.Info( "Sending event Modes step_3_4" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
		}
		public void Modes_step_3_4_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_3_4" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
			}
		}
		public void Modes_step_0_1()
		{
			Log.Info( "Sending event Modes step_0_1" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
		}
		public void Modes_step_0_1_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_0_1" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
			}
		}
		public void Modes_step_2_3()
		{
			Log.Info( "Sending event Modes step_2_3" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
		}
		public void Modes_step_2_3_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_2_3" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
			}
		}
		public void Modes_step_4_5()
		{
			Log.Info( "Sending event Modes step_4_5" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
		}
		public void Modes_step_4_5_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_4_5" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
			}
		}
		public void Modes_step_1_2()
		{
			Log.Info( "Sending event Modes step_1_2" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
		}
		public void Modes_step_1_2_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_1_2" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
			}
		}
		public void Modes_step_4()
		{
			Log.Info( "Sending event Modes step_4" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
		}
		public void Modes_step_4_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_4" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
			}
		}
		/// <summary>
		/// The events are not listed in numeric order, and nothing in this class restricts the
		/// order callers send them in; what each one does depends on the Modes state machine.
		/// </summary>
		public void Modes_step_0()
		{
			Log.Info( "Sending event Modes step_0" );
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
		}
		public void Modes_step_0_Sync( bool marshal = true )
		{
			if( marshal )
			{
				Log.Info( "Sending event Modes step_0" );
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
			}
		}
		#endregion
	}



	}
