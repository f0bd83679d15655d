/*
 * Wraps an existing scene node and exposes only its "chip_type" child, whose state machine can be
 * sent one of five fixed string events. Construction adopts the root, copies its bounds and
 * resolves chip_type, throwing if that node is missing. Each event is offered twice: an
 * asynchronously marshalled call through Game, and a Sync call that either marshals or invokes the
 * state machine in place.
 */
using Pulse.Scene;
#pragma warning disable CS0108, CS0162

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary>CIVItems Cash in Vegas chips endlessOffer view.
	/// </summary>
	public class CIVItemscash_in_vegas_chips_endlessOfferViewBase : Node
	{
		#region View Variables
		/// <summary>
		/// This field is assigned once in InitializeComponent; after a successful constructor both
		/// fields hold nodes.
		/// </summary>
		protected Node _root;
		protected Node _chip_type;		

		/// <summary>
		/// The getters expose the fields without a setter; derived classes write the protected
		/// fields directly.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public Node Chip_type { get { return _chip_type; } }		
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public CIVItemscash_in_vegas_chips_endlessOfferViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// The static Log field is initialized before any instance code runs, despite its
			// position at the end of the class.
			Log.Trace("Constructor");

			// The bounds are copied from root so the wrapper and its single child share one
			// rectangle.
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// The lookup runs against root after it is already a child; an exception here leaves
			// root attached to this unfinished node.
			InitializeComponent(root);
		}

        /// <summary>
        /// This override and OnDeinitialize only log and then defer to the base lifecycle.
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
		/// This view has no text node, so only chip_type is resolved; its absence raises
		/// ViewVerificationException.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_chip_type = _root.BfSearch<Node>("chip_type");
			if(_chip_type == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chip_type");
		}
		#region Auto-generated method stubs for widget event sending

		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");
			// The event is built inside the lambda, so nothing reaches the state machine until the
			// marshaller invokes it.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
		}

		/// <summary>
		/// The default marshal true routes through ContextMarshaller.Marshal; false bypasses it and
		/// logs nothing.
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
				// The event is sent directly, in whatever context the caller is in.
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
		/// CHIP_1 follows the same shape as the other four pairs, differing only in the event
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
		/// This is one static logger per class, named after it.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_endlessOfferViewBase");
		#endregion

	}
}
