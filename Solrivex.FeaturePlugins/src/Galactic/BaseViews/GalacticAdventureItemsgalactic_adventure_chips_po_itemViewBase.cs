/*
 * Wraps a prebuilt scene node and resolves three descendants during construction: a BitmapTextNode
 * named "amount", and nodes named "chip_type" and "textItemStates". It throws
 * ViewVerificationException on the first one it cannot find. Amount is exposed for callers to use
 * directly. chip_type receives one of five events, CHIP_1 to CHIP_5, and textItemStates receives
 * text_off or main_text_on. Every event has a method that goes through
 * ContextMarshaller.MarshalAsync and a _Sync method that goes through ContextMarshaller.Marshal,
 * unless marshal is false, in which case the event is sent at once without logging.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using Pulse.Utils;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	public class GalacticAdventureItemsgalactic_adventure_chips_po_itemViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_po_itemViewBase");

		protected Node _root;
		protected BitmapTextNode _amount;
		protected Node _chip_type;
		protected Node _textItemStates;

		public Node SceneRoot
		{
			get { return _root; }
		}

		/// <summary>
		/// Amount is the node found during construction. Nothing in this class writes its text, so
		/// callers set it through this property.
		/// </summary>
		public BitmapTextNode Amount
		{
			get { return _amount; }
		}

		public Node Chip_type
		{
			get { return _chip_type; }
		}

		public Node TextItemStates
		{
			get { return _textItemStates; }
		}

		public GalacticAdventureItemsgalactic_adventure_chips_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;

			this.AddChild(root);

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
		/// Lookups run in the order amount, chip_type, textItemStates, so the exception message
		/// names the first missing node and the fields after it stay unset.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount == null)
				throw new ViewVerificationException("Can not find field _amount");
			_chip_type = _root.BfSearch<Node>("chip_type");
			if (_chip_type == null)
				throw new ViewVerificationException("Can not find field _chip_type");
			_textItemStates = _root.BfSearch<Node>("textItemStates");
			if (_textItemStates == null)
				throw new ViewVerificationException("Can not find field _textItemStates");
		}

		/// <summary>
		/// chip_type's state machine receives the event name as a ParamEvent&lt;string&gt;. The
		/// state that CHIP_3 leads to is defined by that node's state machine, not here.
		/// </summary>
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event " + "chip_type CHIP_3");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
		}

		/// <summary>
		/// With marshal true, the call logs and hands the lambda to ContextMarshaller.Marshal with
		/// Game. With marshal false, it calls SendEvent directly.
		/// </summary>
		public void chip_type_CHIP_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "chip_type CHIP_3");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
		}

		public void chip_type_CHIP_2()
		{
			Log.Info("Sending event " + "chip_type CHIP_2");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
		}

		public void chip_type_CHIP_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "chip_type CHIP_2");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
		}

		public void chip_type_CHIP_5()
		{
			Log.Info("Sending event " + "chip_type CHIP_5");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
		}

		public void chip_type_CHIP_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "chip_type CHIP_5");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
		}

		public void chip_type_CHIP_4()
		{
			Log.Info("Sending event " + "chip_type CHIP_4");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
		}

		public void chip_type_CHIP_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "chip_type CHIP_4");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
		}

		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event " + "chip_type CHIP_1");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
		}

		public void chip_type_CHIP_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "chip_type CHIP_1");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
		}

		public void textItemStates_text_off()
		{
			Log.Info("Sending event " + "textItemStates text_off");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
		}

		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "textItemStates text_off");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
			}
			else
			{
				// On the unmarshalled path there is no log entry and ContextMarshaller is not
				// used.
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
			}
		}

		public void textItemStates_main_text_on()
		{
			Log.Info("Sending event " + "textItemStates main_text_on");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
		}

		/// <summary>
		/// Called with its default marshal of true, this matches textItemStates_main_text_on except
		/// that it uses Marshal instead of MarshalAsync.
		/// </summary>
		public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event " + "textItemStates main_text_on");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
		}

		
	}
}
