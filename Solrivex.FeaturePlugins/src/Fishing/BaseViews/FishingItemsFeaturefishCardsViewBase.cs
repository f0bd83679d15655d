/*
 * Wraps a scene root node as a view and drives the state machine of a "Modes" node found under
 * that root. The constructor takes Game and ContentManager from the root, copies its bounding
 * rect, attaches the root as a child, then resolves "Modes" and throws if it is absent. Every
 * public method after that sends one fixed string event to _modes.StateMachine: thirty "fish_N"
 * events (N from 0 to 29) and "notification_on"/"notification_off". Each event has two methods.
 * The plain one always goes through ContextMarshaller.MarshalAsync with Game. The _Sync one uses
 * ContextMarshaller.Marshal, or calls SendEvent directly when marshal is false.
 */
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using static Pulse.Input.Touch;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// The base class for FishingItemsFeaturefishCardsView.
	/// </summary>
	public class FishingItemsFeaturefishCardsViewBase : Node
	{
		/// <summary>
		/// One static logger serves every instance. Construction and the lifecycle hooks write
		/// Trace entries, and each marshalled event send writes an Info entry.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsFeaturefishCardsViewBase");

		/// <summary>
		/// Gets the value of the field _root in the view FishingItemsFeaturefishCards as an object of type <see cref="Pulse.Scene.Node"/>.
		/// </summary>
		public Node SceneRoot
		{
			// Returns the node passed to the constructor. That node is a child of this view, not
			// the view itself.
			get { return _root; }
		}
		/// <summary>
		/// Gets the value of the field _modes in the view FishingItemsFeaturefishCards as an object of type <see cref="Pulse.Scene.Node"/>.
		/// </summary>
		public Node Modes
		{
			// Non-null once the constructor returns, because InitializeComponent throws instead of
			// leaving it null.
			get { return _modes; }
		}

		/// <summary>
		/// Creates an instance of the view.
		/// </summary>
		/// <param name="root"> The field representing the view's root node.
		/// This gets added to the scene tree as a child of the view base.
		/// </param>
		public FishingItemsFeaturefishCardsViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			// By the time this runs, the base initializer has already read root.Game and
			// root.ContentManager, so a null root fails before this log line.
			Log.Trace("Constructor");
			// The view takes the root's bounding rect as its own. This is set before the root is
			// attached as a child.
			BoundingRect = root.BoundingRect;

			// Adds the scene root to the hierarchy.
			AddChild(root);

			// Runs after AddChild. If "Modes" is missing, the exception escapes the constructor
			// after the root has already been added as a child of this node.
			InitializeComponent(root);
		}
		/// <summary>
		/// The function that is called when the view is initialized as a part of the Pulse life cycle.
		/// </summary>
		protected override void OnInitialize()
		{
			// Only adds a trace entry. All lifecycle behaviour comes from the base Node.
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <summary>
		/// The function that is called when the view is deinitialized as a part of the Pulse life cycle.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// Mirrors OnInitialize: trace, then defer to the base.
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		/// <summary>
		/// Stores the root and searches it with BfSearch&lt;Node&gt; for the key "Modes". A null
		/// result raises ViewVerificationException, so every event method below can use _modes
		/// without a null check.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			// Initialize variables.
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
		}

		/// <summary>
		/// Protected, so subclasses can read it. It is assigned only in InitializeComponent here.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Target of every event method in this class. Each lambda reads this field when it
		/// executes, not when it is queued.
		/// </summary>
		protected Node _modes;

		/// <summary>
		/// Fire-and-forget send of "fish_9". The string passed to ParamEvent is always the method
		/// name without the "Modes_" prefix.
		/// </summary>
		public void Modes_fish_9()
		{
			// The log entry is written on the caller's thread before the send is handed to the
			// marshaller.
			Log.Info("Sending event Modes fish_9");
			// Each call creates a new ParamEvent<string>. The lambda captures this, so the state
			// machine is looked up through _modes at run time.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_9")));
		}

		/// <summary>
		/// marshal defaults to true, so a bare call goes through ContextMarshaller.Marshal rather
		/// than MarshalAsync.
		/// </summary>
		public void Modes_fish_9_Sync(bool marshal = true)
		{
			// The only branch in each _Sync method. The true path logs and marshals; the false
			// path does neither.
			if (marshal)
			{
				Log.Info("Sending event Modes fish_9");
				// Differs from Modes_fish_9 only in calling Marshal instead of MarshalAsync.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_9")));
			}
			else
			{
				// SendEvent is called directly on the calling thread. No log entry is written on
				// this path.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_9"));
			}
		}
		/// <summary>
		/// The methods are not in numeric order (9, 8, 1, 3, 2, …). Each pair is independent, so
		/// order here has no effect.
		/// </summary>
		public void Modes_fish_8()
		{
			Log.Info("Sending event Modes fish_8");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_8")));
		}

		public void Modes_fish_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_8");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_8")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_8"));
			}
		}
		/// <summary>
		/// Example: Modes_fish_1() logs "Sending event Modes fish_1", then passes Game and a lambda
		/// sending "fish_1" to MarshalAsync.
		/// </summary>
		public void Modes_fish_1()
		{
			Log.Info("Sending event Modes fish_1");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_1")));
		}

		/// <summary>
		/// Example: Modes_fish_1_Sync(false) skips the log and calls _modes.StateMachine.SendEvent
		/// with "fish_1" at once.
		/// </summary>
		public void Modes_fish_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_1")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_1"));
			}
		}
		public void Modes_fish_3()
		{
			Log.Info("Sending event Modes fish_3");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_3")));
		}

		public void Modes_fish_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_3");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_3")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_3"));
			}
		}
		public void Modes_fish_2()
		{
			Log.Info("Sending event Modes fish_2");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_2")));
		}

		public void Modes_fish_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_2");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_2"));
			}
		}
		/// <summary>
		/// Same shape as every other pair, with "fish_5" as the event string.
		/// </summary>
		public void Modes_fish_5()
		{
			Log.Info("Sending event Modes fish_5");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_5")));
		}

		public void Modes_fish_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_5");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_5")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_5"));
			}
		}
		public void Modes_fish_4()
		{
			Log.Info("Sending event Modes fish_4");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_4")));
		}

		public void Modes_fish_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_4");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_4")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_4"));
			}
		}
		public void Modes_fish_7()
		{
			Log.Info("Sending event Modes fish_7");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_7")));
		}

		public void Modes_fish_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_7");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_7")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_7"));
			}
		}
		public void Modes_fish_6()
		{
			Log.Info("Sending event Modes fish_6");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_6")));
		}

		public void Modes_fish_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_6");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_6")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_6"));
			}
		}
		/// <summary>
		/// The teens start here: fish_19, 18, 15, 14, 17, 16, 11, 10, 13, 12, in that order.
		/// </summary>
		public void Modes_fish_19()
		{
			Log.Info("Sending event Modes fish_19");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_19")));
		}

		public void Modes_fish_19_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_19");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_19")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_19"));
			}
		}
		public void Modes_fish_18()
		{
			Log.Info("Sending event Modes fish_18");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_18")));
		}

		public void Modes_fish_18_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_18");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_18")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_18"));
			}
		}
		public void Modes_fish_15()
		{
			Log.Info("Sending event Modes fish_15");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_15")));
		}

		public void Modes_fish_15_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_15");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_15")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_15"));
			}
		}
		/// <summary>
		/// The event string "fish_14" appears three times in this pair. Renaming the event means
		/// changing all three literals.
		/// </summary>
		public void Modes_fish_14()
		{
			Log.Info("Sending event Modes fish_14");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_14")));
		}

		public void Modes_fish_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_14");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_14")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_14"));
			}
		}
		public void Modes_fish_17()
		{
			Log.Info("Sending event Modes fish_17");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_17")));
		}

		public void Modes_fish_17_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_17");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_17")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_17"));
			}
		}
		public void Modes_fish_16()
		{
			Log.Info("Sending event Modes fish_16");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_16")));
		}

		public void Modes_fish_16_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_16");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_16")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_16"));
			}
		}
		/// <summary>
		/// Same two-path pattern for "fish_11". The marshalled path logs; the direct path does not.
		/// </summary>
		public void Modes_fish_11()
		{
			Log.Info("Sending event Modes fish_11");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_11")));
		}

		public void Modes_fish_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_11");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_11")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_11"));
			}
		}
		public void Modes_fish_10()
		{
			Log.Info("Sending event Modes fish_10");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_10")));
		}

		public void Modes_fish_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_10");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_10")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_10"));
			}
		}
		public void Modes_fish_13()
		{
			Log.Info("Sending event Modes fish_13");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_13")));
		}

		public void Modes_fish_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_13");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_13")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_13"));
			}
		}
		public void Modes_fish_12()
		{
			Log.Info("Sending event Modes fish_12");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_12")));
		}

		public void Modes_fish_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_12");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_12")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_12"));
			}
		}
		/// <summary>
		/// From here, fish_20 through fish_29 appear in ascending order.
		/// </summary>
		public void Modes_fish_20()
		{
			Log.Info("Sending event Modes fish_20");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_20")));
		}

		public void Modes_fish_20_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_20");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_20")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_20"));
			}
		}
		public void Modes_fish_21()
		{
			Log.Info("Sending event Modes fish_21");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_21")));
		}

		public void Modes_fish_21_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_21");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_21")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_21"));
			}
		}
		public void Modes_fish_22()
		{
			Log.Info("Sending event Modes fish_22");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_22")));
		}

		public void Modes_fish_22_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_22");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_22")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_22"));
			}
		}
		public void Modes_fish_23()
		{
			Log.Info("Sending event Modes fish_23");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_23")));
		}

		/// <summary>
		/// "fish_23" as a synchronous send, marshalled through Marshal unless the caller passes
		/// false.
		/// </summary>
		public void Modes_fish_23_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_23");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_23")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_23"));
			}
		}
		public void Modes_fish_24()
		{
			Log.Info("Sending event Modes fish_24");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_24")));
		}

		public void Modes_fish_24_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_24");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_24")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_24"));
			}
		}
		public void Modes_fish_25()
		{
			Log.Info("Sending event Modes fish_25");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_25")));
		}

		public void Modes_fish_25_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_25");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_25")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_25"));
			}
		}
		public void Modes_fish_26()
		{
			Log.Info("Sending event Modes fish_26");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_26")));
		}

		public void Modes_fish_26_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_26");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_26")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_26"));
			}
		}
		/// <summary>
		/// Same shape again, with "fish_27" as the event string.
		/// </summary>
		public void Modes_fish_27()
		{
			Log.Info("Sending event Modes fish_27");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_27")));
		}

		public void Modes_fish_27_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_27");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_27")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_27"));
			}
		}
		public void Modes_fish_28()
		{
			Log.Info("Sending event Modes fish_28");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_28")));
		}

		public void Modes_fish_28_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_28");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_28")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_28"));
			}
		}
		public void Modes_fish_29()
		{
			Log.Info("Sending event Modes fish_29");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_29")));
		}

		public void Modes_fish_29_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_29");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_29")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_29"));
			}
		}
		/// <summary>
		/// fish_0 comes last and completes the set of thirty fish events, 0 to 29.
		/// </summary>
		public void Modes_fish_0()
		{
			Log.Info("Sending event Modes fish_0");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_0")));
		}

		/// <summary>
		/// With marshal true, logs and calls Marshal with a lambda sending "fish_0". With false,
		/// sends it directly.
		/// </summary>
		public void Modes_fish_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes fish_0");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("fish_0")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("fish_0"));
			}
		}
		/// <summary>
		/// A different event family, sent the same way. Nothing in this class records whether
		/// notification_on or notification_off was sent last; that state lives only in the Modes
		/// state machine.
		/// </summary>
		public void Modes_notification_on()
		{
			Log.Info("Sending event Modes notification_on");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("notification_on")));
		}

		public void Modes_notification_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes notification_on");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("notification_on")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("notification_on"));
			}
		}
		/// <summary>
		/// Counterpart of Modes_notification_on. Sending either event twice in a row simply creates
		/// and sends two separate ParamEvent instances.
		/// </summary>
		public void Modes_notification_off()
		{
			Log.Info("Sending event Modes notification_off");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("notification_off")));
		}

		/// <summary>
		/// Last pair. Like every _Sync method, passing false bypasses both ContextMarshaller and
		/// the Info log.
		/// </summary>
		public void Modes_notification_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes notification_off");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("notification_off")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("notification_off"));
			}
		}
	}
}
