/*
 * Routes named events to the state machines of five child fields: _modes, _bingoLabel,
 * _element_4_4, _element_4_4elementlColor and _element_4_0. Each event has a pair of public
 * methods built the same way. The plain method logs and then hands a SendEvent call to
 * ContextMarshaller.MarshalAsync together with Game. The _Sync method uses its marshal flag to
 * choose between a logged ContextMarshaller.Marshal call and a direct, unlogged SendEvent on the
 * calling thread. Every event travels as a ParamEvent<string> that carries only its literal name.
 * No method returns a value or checks its target field, so the only shared state is those five
 * fields, read whenever a send actually runs.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;



namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public partial class ValdariacardViewBase: Node
    {
		/// <summary>
		/// This is the fire-and-forget entry point. It logs, then passes the send to MarshalAsync
		/// and drops whatever that call returns. The caller therefore has nothing to wait on and
		/// cannot observe a failure raised inside SendEvent.
		/// </summary>
		public void Modes_tutorial_end()
		{
			// The log line is written on the caller's thread before the send is handed off. Its
			// presence shows that the request was made, not that the state machine has already
			// received the event.
			Log.Info("Sending event Modes tutorial_end", null);
			// The lambda captures this, so _modes and its StateMachine are read when the lambda
			// runs, not when this method is called. The ParamEvent is also built at that later
			// point. If _modes were replaced in between, the event would go to the new instance.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_end")));
		}

		/// <summary>
		/// This is the counterpart selected per call. Because marshal defaults to true, calling
		/// Modes_tutorial_end_Sync() with no argument goes through ContextMarshaller.Marshal rather
		/// than MarshalAsync. Passing false skips the marshaller completely, so use it only from a
		/// thread where calling the state machine directly is acceptable.
		/// </summary>
		public void Modes_tutorial_end_Sync(bool marshal = true)
		{
			// With marshal true, the log and the send match the plain method except that Marshal
			// is called in place of MarshalAsync.
			if (marshal)
			{
				Log.Info("Sending event Modes tutorial_end", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_end")));
			}
			else
			{
				// On the direct path, SendEvent runs inline on the calling thread and no log line
				// is written, so events sent this way leave no trace in the log. Any exception
				// thrown by SendEvent propagates straight to the caller.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_end"));
			}
		}

		/// <summary>
		/// This has the same shape as the tutorial_end pair; only the literal differs. The string
		/// is the sole link to the state machine, and the log text repeats it separately. Renaming
		/// an event therefore means editing both the literal and the log text, or the log will name
		/// the wrong event.
		/// </summary>
		public void Modes_bingo()
		{
			Log.Info("Sending event Modes bingo", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("bingo")));
		}

		/// <summary>
		/// For example, Modes_bingo_Sync() logs and sends through Marshal, while
		/// Modes_bingo_Sync(false) calls SendEvent immediately and logs nothing.
		/// </summary>
		public void Modes_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes bingo", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("bingo")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("bingo"));
			}
		}

		/// <summary>
		/// Nothing here checks the current state of _modes or what was sent before, so each call
		/// sends hide unconditionally.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Mixing this method with the async Modes_ methods gives no ordering guarantee from this
		/// code. Nothing here sequences a Marshal send against an earlier MarshalAsync send.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The literal darked is passed exactly as written. Any change to the spelling must match
		/// the event name used by the _modes state machine.
		/// </summary>
		public void Modes_darked()
		{
			Log.Info("Sending event Modes darked", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("darked")));
		}

		/// <summary>
		/// With marshal false, darked reaches the state machine before this method returns, and no
		/// log line is written for it.
		/// </summary>
		public void Modes_darked_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes darked", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("darked")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("darked"));
			}
		}

		/// <summary>
		/// bingo_static and bingo are separate literals. The machine receives exactly the name
		/// sent, with no fallback from one to the other.
		/// </summary>
		public void Modes_bingo_static()
		{
			Log.Info("Sending event Modes bingo_static", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("bingo_static")));
		}

		/// <summary>
		/// This pair follows the same log-then-marshal or direct-send split as every other pair in
		/// this class.
		/// </summary>
		public void Modes_bingo_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes bingo_static", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("bingo_static")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("bingo_static"));
			}
		}

		/// <summary>
		/// tutorial is a different literal from tutorial_end. Each is sent only by its own pair of
		/// methods.
		/// </summary>
		public void Modes_tutorial()
		{
			Log.Info("Sending event Modes tutorial", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial")));
		}

		/// <summary>
		/// The lambda in the marshal branch reads _modes when it runs, just as it does in the plain
		/// method.
		/// </summary>
		public void Modes_tutorial_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes tutorial", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial"));
			}
		}

		/// <summary>
		/// Here default is an ordinary event string for _modes, sent exactly like the others.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default", null);
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		/// <summary>
		/// This is the last _modes pair. Together the _Sync methods cover seven Modes_ events, all
		/// sent with the same code shape.
		/// </summary>
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default", null);
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// _bingoLabel has its own state machine, separate from _modes. Sending a Modes_ event does
		/// nothing to _bingoLabel, so callers that need both must call both methods.
		/// </summary>
		public void bingoLabel_bingo_show()
		{
			Log.Info("Sending event bingoLabel bingo_show", null);
			ContextMarshaller.MarshalAsync(Game, () => _bingoLabel.StateMachine.SendEvent(new ParamEvent<string>("bingo_show")));
		}

		/// <summary>
		/// bingo_show and bingo_hide are the only events this class sends to _bingoLabel.
		/// </summary>
		public void bingoLabel_bingo_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bingoLabel bingo_show", null);
				ContextMarshaller.Marshal(Game, () => _bingoLabel.StateMachine.SendEvent(new ParamEvent<string>("bingo_show")));
			}
			else
			{
				_bingoLabel.StateMachine.SendEvent(new ParamEvent<string>("bingo_show"));
			}
		}

		/// <summary>
		/// The log message names the target field and the event, so log lines from different fields
		/// can be told apart.
		/// </summary>
		public void bingoLabel_bingo_hide()
		{
			Log.Info("Sending event bingoLabel bingo_hide", null);
			ContextMarshaller.MarshalAsync(Game, () => _bingoLabel.StateMachine.SendEvent(new ParamEvent<string>("bingo_hide")));
		}

		/// <summary>
		/// With marshal false the send is immediate and unlogged, as in the other _Sync methods.
		/// </summary>
		public void bingoLabel_bingo_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bingoLabel bingo_hide", null);
				ContextMarshaller.Marshal(Game, () => _bingoLabel.StateMachine.SendEvent(new ParamEvent<string>("bingo_hide")));
			}
			else
			{
				_bingoLabel.StateMachine.SendEvent(new ParamEvent<string>("bingo_hide"));
			}
		}

		/// <summary>
		/// This starts the twelve-event set for _element_4_4. The same twelve literals, in the same
		/// order, are later sent to _element_4_0, so keeping the two fields in step means editing
		/// both blocks.
		/// </summary>
		public void element_4_4_hit_bingo()
		{
			Log.Info("Sending event element_4_4 hit_bingo", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}

		/// <summary>
		/// Like every _Sync method, this one has marshal defaulting to true, so an argument-free
		/// call still goes through the marshaller.
		/// </summary>
		public void element_4_4_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 hit_bingo", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}

		/// <summary>
		/// hit_number, hit_bingo and hit_static_number are three distinct events to the same
		/// machine. Only the exact full string decides which one is sent.
		/// </summary>
		public void element_4_4_hit_number()
		{
			Log.Info("Sending event element_4_4 hit_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}

		/// <summary>
		/// On the direct branch, this call writes no log line, as with the other _Sync methods.
		/// </summary>
		public void element_4_4_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 hit_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}

		/// <summary>
		/// present_hit_number_big and present_hit_number are distinct literals. The shared prefix
		/// plays no part in which event is sent.
		/// </summary>
		public void element_4_4_present_hit_number_big()
		{
			Log.Info("Sending event element_4_4 present_hit_number_big", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}

		/// <summary>
		/// This works the same way as the other _element_4_4 _Sync methods; only the literal
		/// changes.
		/// </summary>
		public void element_4_4_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 present_hit_number_big", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}

		/// <summary>
		/// anticipating_number_last, anticipating_number and anticipating_number_last_present are
		/// three separate events sent to _element_4_4.
		/// </summary>
		public void element_4_4_anticipating_number_last()
		{
			Log.Info("Sending event element_4_4 anticipating_number_last", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}

		/// <summary>
		/// The marshal branch wraps both the field read and the ParamEvent creation inside the
		/// lambda, so neither happens until the marshalled call runs.
		/// </summary>
		public void element_4_4_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 anticipating_number_last", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}

		/// <summary>
		/// present_static_number has its own literal and is not derived from present_number.
		/// </summary>
		public void element_4_4_present_static_number()
		{
			Log.Info("Sending event element_4_4 present_static_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}

		/// <summary>
		/// Within this method the flag only picks the route; both branches send the same event to
		/// the same field.
		/// </summary>
		public void element_4_4_present_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 present_static_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}

		/// <summary>
		/// Nothing here tracks which anticipating event was sent last. Sequencing is left to
		/// whoever calls these methods.
		/// </summary>
		public void element_4_4_anticipating_number()
		{
			Log.Info("Sending event element_4_4 anticipating_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}

		/// <summary>
		/// With marshal false the event is sent before this method returns and no log line is
		/// written.
		/// </summary>
		public void element_4_4_anticipating_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 anticipating_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}

		/// <summary>
		/// The plain method logs and then hands the send to MarshalAsync without waiting for any
		/// result.
		/// </summary>
		public void element_4_4_present_hit_number()
		{
			Log.Info("Sending event element_4_4 present_hit_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}

		/// <summary>
		/// Like every _Sync method, this one runs the send on the caller's thread when marshal is
		/// false.
		/// </summary>
		public void element_4_4_present_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 present_hit_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}

		/// <summary>
		/// present_number is the plainest present_ literal, but it is sent in exactly the same way
		/// as the others.
		/// </summary>
		public void element_4_4_present_number()
		{
			Log.Info("Sending event element_4_4 present_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}

		/// <summary>
		/// The marshal path uses Marshal, as in the other _Sync methods.
		/// </summary>
		public void element_4_4_present_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 present_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}

		/// <summary>
		/// The longest literal in the set. The log message and the ParamEvent literal must stay
		/// identical for the log to be accurate.
		/// </summary>
		public void element_4_4_anticipating_number_last_present()
		{
			Log.Info("Sending event element_4_4 anticipating_number_last_present", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}

		/// <summary>
		/// This follows the same branch rules as the other _element_4_4 _Sync methods.
		/// </summary>
		public void element_4_4_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 anticipating_number_last_present", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}

		/// <summary>
		/// hide_number is sent to _element_4_4 only. It does not send anything to
		/// _element_4_4elementlColor.
		/// </summary>
		public void element_4_4_hide_number()
		{
			Log.Info("Sending event element_4_4 hide_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}

		/// <summary>
		/// The unlogged direct branch applies here as well.
		/// </summary>
		public void element_4_4_hide_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 hide_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}

		/// <summary>
		/// hit_static_number is distinct from hit_number and is sent as its own event.
		/// </summary>
		public void element_4_4_hit_static_number()
		{
			Log.Info("Sending event element_4_4 hit_static_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}

		/// <summary>
		/// This pair follows the same shape; only the literal differs.
		/// </summary>
		public void element_4_4_hit_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 hit_static_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}

		/// <summary>
		/// default_number is the last of the twelve _element_4_4 events.
		/// </summary>
		public void element_4_4_default_number()
		{
			Log.Info("Sending event element_4_4 default_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}

		/// <summary>
		/// With marshal false the event is sent immediately and not logged.
		/// </summary>
		public void element_4_4_default_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4 default_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
				_element_4_4.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}

		/// <summary>
		/// _element_4_4elementlColor is a separate field with its own state machine. The colour
		/// events go only to it, so a number event sent to _element_4_4 leaves it untouched by this
		/// code.
		/// </summary>
		public void element_4_4elementlColor_elementColor_yellow()
		{
			Log.Info("Sending event element_4_4elementlColor elementColor_yellow", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
		}

		/// <summary>
		/// This has the same marshal split as the other _Sync methods; the target field is the only
		/// difference.
		/// </summary>
		public void element_4_4elementlColor_elementColor_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4elementlColor elementColor_yellow", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			}
			else
			{
				_element_4_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}

		/// <summary>
		/// elementColor_default and elementColor_yellow are the only two colour events sent here.
		/// </summary>
		public void element_4_4elementlColor_elementColor_default()
		{
			Log.Info("Sending event element_4_4elementlColor elementColor_default", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
		}

		/// <summary>
		/// Like the other _Sync methods, a direct call sends the colour event before this method
		/// returns.
		/// </summary>
		public void element_4_4elementlColor_elementColor_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_4elementlColor elementColor_default", null);
				ContextMarshaller.Marshal(Game, () => _element_4_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			}
			else
			{
				_element_4_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}

		/// <summary>
		/// _element_4_0 receives the same twelve events as _element_4_4 through its own field and
		/// state machine. This class sends no colour events for _element_4_0.
		/// </summary>
		public void element_4_0_hit_bingo()
		{
			Log.Info("Sending event element_4_0 hit_bingo", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
		}

		/// <summary>
		/// This matches element_4_4_hit_bingo_Sync except for the target field.
		/// </summary>
		public void element_4_0_hit_bingo_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 hit_bingo", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}

		/// <summary>
		/// hit_number here goes to _element_4_0 only, so the same event on _element_4_4 is not
		/// affected.
		/// </summary>
		public void element_4_0_hit_number()
		{
			Log.Info("Sending event element_4_0 hit_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
		}

		/// <summary>
		/// Its branch behaviour is identical to the other _Sync methods.
		/// </summary>
		public void element_4_0_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 hit_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}

		/// <summary>
		/// present_hit_number_big for _element_4_0 mirrors the _element_4_4 version exactly.
		/// </summary>
		public void element_4_0_present_hit_number_big()
		{
			Log.Info("Sending event element_4_0 present_hit_number_big", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
		}

		public void element_4_0_present_hit_number_big_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 present_hit_number_big", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}

		/// <summary>
		/// The three anticipating literals are separate events here, just as they are for
		/// _element_4_4.
		/// </summary>
		public void element_4_0_anticipating_number_last()
		{
			Log.Info("Sending event element_4_0 anticipating_number_last", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
		}

		public void element_4_0_anticipating_number_last_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 anticipating_number_last", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}

		/// <summary>
		/// The static present event for _element_4_0 uses the same literal as its _element_4_4
		/// counterpart.
		/// </summary>
		public void element_4_0_present_static_number()
		{
			Log.Info("Sending event element_4_0 present_static_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
		}

		public void element_4_0_present_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 present_static_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}

		/// <summary>
		/// The lambda reads _element_4_0 when it runs, not when this method is called.
		/// </summary>
		public void element_4_0_anticipating_number()
		{
			Log.Info("Sending event element_4_0 anticipating_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
		}

		public void element_4_0_anticipating_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 anticipating_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}

		/// <summary>
		/// This mirrors element_4_4_present_hit_number apart from the target field.
		/// </summary>
		public void element_4_0_present_hit_number()
		{
			Log.Info("Sending event element_4_0 present_hit_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
		}

		public void element_4_0_present_hit_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 present_hit_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}

		/// <summary>
		/// present_number for _element_4_0 is logged and then handed to MarshalAsync.
		/// </summary>
		public void element_4_0_present_number()
		{
			Log.Info("Sending event element_4_0 present_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
		}

		public void element_4_0_present_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 present_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}

		/// <summary>
		/// As with _element_4_4, the log text and the literal must stay identical.
		/// </summary>
		public void element_4_0_anticipating_number_last_present()
		{
			Log.Info("Sending event element_4_0 anticipating_number_last_present", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
		}

		public void element_4_0_anticipating_number_last_present_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 anticipating_number_last_present", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}

		/// <summary>
		/// hide_number here affects only _element_4_0.
		/// </summary>
		public void element_4_0_hide_number()
		{
			Log.Info("Sending event element_4_0 hide_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
		}

		public void element_4_0_hide_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 hide_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}

		/// <summary>
		/// hit_static_number for _element_4_0 is kept separate from hit_number.
		/// </summary>
		public void element_4_0_hit_static_number()
		{
			Log.Info("Sending event element_4_0 hit_static_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
		}

		public void element_4_0_hit_static_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 hit_static_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			}
			else
			{
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}

		/// <summary>
		/// default_number is the last event in this class, completing the twelve-event set for
		/// _element_4_0.
		/// </summary>
		public void element_4_0_default_number()
		{
			Log.Info("Sending event element_4_0 default_number", null);
			ContextMarshaller.MarshalAsync(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
		}

		/// <summary>
		/// Marshal defaults to true, as in every other _Sync method.
		/// </summary>
		public void element_4_0_default_number_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event element_4_0 default_number", null);
				ContextMarshaller.Marshal(Game, () => _element_4_0.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			}
			else
			{
				// On the direct branch, the event is sent inline, unlogged, and any exception goes
				// back to the caller.
				_element_4_0.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}
    }
}
