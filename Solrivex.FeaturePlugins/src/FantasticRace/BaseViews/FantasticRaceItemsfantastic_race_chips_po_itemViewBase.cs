/*
 * Wraps a scene node holding a text amount, a textItemStates node and a chip_type node, and drives
 * the two state nodes with string events. The constructor adopts the root's bounding rectangle,
 * adds the root as a child and resolves all three descendants by breadth-first search, so a
 * missing one stops construction with ViewVerificationException. textItemStates takes text_off or
 * main_text_on, and chip_type takes CHIP_1 to CHIP_5. Every event has an async sender and a Sync
 * sender whose marshal flag chooses between Marshal on the Game's context and a direct, unlogged
 * call.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using reelengine;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRaceItemsfantastic_race_chips_po_itemViewBase : Node
	{
		#region Setup

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_po_itemViewBase");

		public Node SceneRoot { get { return _root; } }

		protected Node _root;
		/// <summary>
		/// Unlike the two state nodes, this one has no event senders here and is only exposed
		/// through Amount.
		/// </summary>
		protected BitmapTextNode _amount;
		protected Node _textItemStates;
		protected Node _chip_type;

		public BitmapTextNode Amount { get { return _amount; } }

		public Node TextItemStates { get { return _textItemStates; } }

		public Node Chip_type { get { return _chip_type; } }

		public FantasticRaceItemsfantastic_race_chips_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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

		#endregion
		#region Implementation

		/// <summary>
		/// Lookups run in the order amount, textItemStates, chip_type, and the first miss throws,
		/// so the message names only the earliest absent node even if later ones are missing too.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

			_textItemStates = _root.BfSearch<Node>("textItemStates");
			if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");

			_chip_type = _root.BfSearch<Node>("chip_type");
			if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");

		}




		/// <summary>
		/// Returns once the send is queued on the Game's context by MarshalAsync, not after the
		/// state machine has handled text_off.
		/// </summary>
		public void textItemStates_text_off()
		{
			Log.Info("Sending event textItemStates text_off");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
		}

		/// <summary>
		/// The default marshal of true routes through Marshal, while false sends directly on the
		/// calling thread and skips the log.
		/// </summary>
		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event textItemStates text_off");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
			}
		}


		public void textItemStates_main_text_on()
		{
			Log.Info("Sending event textItemStates main_text_on");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
		}

		public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event textItemStates main_text_on");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
		}



		/// <summary>
		/// The chip_type senders differ only in the event name, which is passed verbatim as a
		/// CHIP_n string to the state machine.
		/// </summary>
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
		}

		/// <summary>
		/// As with the text senders, passing false for marshal sends on the caller's thread without
		/// logging.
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
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
		}


		public void chip_type_CHIP_2()
		{
			Log.Info("Sending event chip_type CHIP_2");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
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
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
		}


		public void chip_type_CHIP_5()
		{
			Log.Info("Sending event chip_type CHIP_5");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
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
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
		}


		public void chip_type_CHIP_4()
		{
			Log.Info("Sending event chip_type CHIP_4");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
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
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
		}


		/// <summary>
		/// CHIP_1 follows the same pattern, so adding another chip type means another pair of
		/// methods sending its exact event name.
		/// </summary>
		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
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
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
		}



		#endregion
	}
}
