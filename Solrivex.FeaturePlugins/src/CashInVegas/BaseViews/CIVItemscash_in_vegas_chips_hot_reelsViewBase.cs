/*
 * Wraps an existing scene node, giving typed access to its "amount" text node and "chip_type"
 * node, and drives chip_type's state machine with five fixed string events. Construction adopts
 * the root as a child, copies its bounds and resolves both names, throwing if either cannot be
 * found. Every event comes as an asynchronously marshalled method and a Sync method that marshals
 * unless told not to, in which case it calls the state machine directly.
 */
using Pulse.Scene;
#pragma warning disable CS0108, CS0162

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary>CIVItems Cash in Vegas chips hot_reels view.
	/// </summary>
	public class CIVItemscash_in_vegas_chips_hot_reelsViewBase : Node
	{
		#region View Variables
		/// <summary>
		/// This field is assigned only during construction by InitializeComponent; a returned
		/// constructor guarantees all three are set.
		/// </summary>
		protected Node _root;
		protected BitmapTextNode _amount;
		protected Node _chip_type;		

		/// <summary>
		/// These are plain getters; subclasses use the protected fields directly when they need to
		/// change them.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public BitmapTextNode Amount { get { return _amount; } }
		public Node Chip_type { get { return _chip_type; } }		
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public CIVItemscash_in_vegas_chips_hot_reelsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Because Log is static it is usable here although declared at the bottom. A null root
			// fails with NullReferenceException while the base arguments are evaluated.
			Log.Trace("Constructor");

			// This keeps the wrapper's bounding rectangle identical to the wrapped root's.
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// Searching _root rather than this makes the preceding AddChild irrelevant to the
			// lookups; on failure, root stays attached to the incomplete wrapper.
			InitializeComponent(root);
		}

        /// <summary>
        /// Both lifecycle overrides only emit a trace line before delegating to the base.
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
		/// A missing "amount" or "chip_type" ends construction with ViewVerificationException
		/// naming the field.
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
			// Nothing is sent until the marshaller runs the lambda, which reads _chip_type at that
			// time.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
		}

		/// <summary>
		/// The default marshal true goes through ContextMarshaller.Marshal with Game; false skips
		/// marshalling and logging.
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
				// SendEvent runs directly, in the caller's current context.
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
		/// CHIP_1 repeats the pattern of the other pairs with its own event string.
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
		/// There is one static logger for this class, named after it.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_hot_reelsViewBase");
		#endregion

	}
}
