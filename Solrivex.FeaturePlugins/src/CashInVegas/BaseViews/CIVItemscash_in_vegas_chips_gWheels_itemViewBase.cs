/*
 * Wraps an existing scene node, exposing its "amount" BitmapTextNode and its "chip_type" node, and
 * sends chip_type's state machine one of five fixed string events. The constructor makes the root
 * its child, mirrors its bounding rectangle and resolves both nodes by name, throwing
 * ViewVerificationException if either is missing. Every event has an async marshalled method plus
 * a Sync form whose flag chooses between marshalling and a direct call.
 */
using Pulse.Scene;
#pragma warning disable CS0108, CS0162

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary>CIVItems Cash in Vegas chips gWheels item view.
	/// </summary>
	public class CIVItemscash_in_vegas_chips_gWheels_itemViewBase : Node
	{
		#region View Variables
		/// <summary>
		/// These fields are filled in only by InitializeComponent, and none stays null after a
		/// constructor that returns normally.
		/// </summary>
		protected Node _root;
		protected BitmapTextNode _amount;
		protected Node _chip_type;		

		/// <summary>
		/// The properties are getters only; the protected fields behind them remain writable by
		/// subclasses.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public BitmapTextNode Amount { get { return _amount; } }
		public Node Chip_type { get { return _chip_type; } }		
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public CIVItemscash_in_vegas_chips_gWheels_itemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Log, though declared last, is a static field and is initialized before this first
			// use. root must be non-null, since root.Game is read for the base constructor.
			Log.Trace("Constructor");

			// Taking root's bounds makes the wrapper the same size and position as its content.
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// The searches start at _root, so adding root as a child first does not change what
			// they find; a throw here happens after the AddChild.
			InitializeComponent(root);
		}

        /// <summary>
        /// This override and the matching OnDeinitialize add trace output only, then call the base.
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
		/// "amount" is resolved first, then "chip_type"; the first null stops construction with an
		/// exception naming that field.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if(_amount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
			_chip_type = _root.BfSearch<Node>("chip_type");
			if(_chip_type == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chip_type");
		}
		#region Auto-generated method stubs for widget event sending

		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");
			// The lambda captures this, so _chip_type is read at the moment the marshaller
			// executes it.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
		}

		/// <summary>
		/// marshal defaults to true and uses ContextMarshaller.Marshal; passing false sends
		/// directly with no log entry.
		/// </summary>
		public void chip_type_CHIP_3_Sync( bool marshal = true )
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_3");
				Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
			}
			else
			{
				// The call goes straight to the state machine on the current thread.
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3"));
			}
		}

		public void chip_type_CHIP_2()
		{
			Log.Info("Sending event chip_type CHIP_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
		}

		public void chip_type_CHIP_2_Sync( bool marshal = true )
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2"));
			}
		}

		public void chip_type_CHIP_5()
		{
			Log.Info("Sending event chip_type CHIP_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
		}

		public void chip_type_CHIP_5_Sync( bool marshal = true )
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_5");
				Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5"));
			}
		}

		public void chip_type_CHIP_4()
		{
			Log.Info("Sending event chip_type CHIP_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
		}

		public void chip_type_CHIP_4_Sync( bool marshal = true )
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_4");
				Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4"));
			}
		}

		/// <summary>
		/// This is the last of the five pairs, built exactly like CHIP_3 apart from the event
		/// string.
		/// </summary>
		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
		}

		public void chip_type_CHIP_1_Sync( bool marshal = true )
		{
			if(marshal)
			{
				Log.Info("Sending event chip_type CHIP_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1"));
			}
		}
		#endregion
		#region Auto-generated logging

		/// <summary>
		/// The logger is static and named after the class, shared by all instances.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_gWheels_itemViewBase");
		#endregion

	}
}
