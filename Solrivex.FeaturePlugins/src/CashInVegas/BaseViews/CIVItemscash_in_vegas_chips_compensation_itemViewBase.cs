/*
 * Wraps an existing scene node so callers get typed handles to its "amount" text node and its
 * "chip_type" node, and can drive chip_type's state machine with one of five fixed string events.
 * The constructor adopts the root as a child, copies its bounds and looks up both named nodes,
 * failing at once if either is absent. Each event has a method that marshals asynchronously
 * through Game and a Sync variant that marshals by default or calls the state machine directly.
 */
using Pulse.Scene;
#pragma warning disable CS0108, CS0162

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary>CIVItems Cash in Vegas chips compensation item view.
	/// </summary>
	public class CIVItemscash_in_vegas_chips_compensation_itemViewBase : Node
	{
		#region View Variables
		/// <summary>
		/// These fields are set only in InitializeComponent during construction, so all three are
		/// non-null once the constructor returns, because a failed lookup throws.
		/// </summary>
		protected Node _root;
		protected BitmapTextNode _amount;
		protected Node _chip_type;		

		/// <summary>
		/// These are read-only accessors over the protected fields; subclasses can still reassign
		/// the fields themselves.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public BitmapTextNode Amount { get { return _amount; } }
		public Node Chip_type { get { return _chip_type; } }		
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public CIVItemscash_in_vegas_chips_compensation_itemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Log is static, so it is ready here even though it is declared at the end of the
			// class. A null root throws NullReferenceException earlier, while the base arguments
			// are evaluated.
			Log.Trace("Constructor");

			// The wrapper covers the same rectangle as the node it wraps.
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// Lookups search _root, not this, so they do not depend on the AddChild above; if one
			// throws, root is already a child of the half-built wrapper.
			InitializeComponent(root);
		}

        /// <summary>
        /// This override and OnDeinitialize below only add trace logging around the base call.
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
		/// A null result raises ViewVerificationException naming the field, so a scene lacking
		/// "amount" or "chip_type" cannot produce this view.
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
			// The lambda reads _chip_type when the marshaller runs it, not when this method is
			// called.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
		}

		/// <summary>
		/// With marshal true (the default) the send goes through ContextMarshaller.Marshal with
		/// Game; with false it skips both the marshaller and the log line.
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
				// SendEvent runs immediately on the caller's thread.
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
		/// This is the same pattern as the CHIP_3 pair; only the event string differs.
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
		/// The logger is named after the class, so every instance of this view shares one logger.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_compensation_itemViewBase");
		#endregion

	}
}
