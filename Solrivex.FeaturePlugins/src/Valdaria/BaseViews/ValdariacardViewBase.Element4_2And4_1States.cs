/*
 * Turns method calls into named string events for the state machines of single card cells. Each
 * method wraps one event name in a new ParamEvent<string> and sends it to the StateMachine of one
 * node field, such as _element_4_2 or its companion colour node _element_4_2elementlColor. Most
 * events come in pairs. The plain form logs and hands the send to ContextMarshaller.MarshalAsync
 * together with Game. The _Sync form either goes through ContextMarshaller.Marshal or, when
 * marshal is false, sends directly. The methods share only the element fields and Game, which are
 * read when each send runs, and this code enforces no call order between them.
 */
using System.Xml.Serialization;

using Pulse.Scene;
using Pulse;
using Pulse.Events;

using MetroLog;


namespace Solrivex.FeaturePlugins.Valdaria.BaseViews {
	public partial class ValdariacardViewBase : Node {
		
		/// <summary>
		/// Sync form of element_4_3's hit_static_number event. With the default marshal = true, the
		/// call is logged and the send goes through ContextMarshaller.Marshal for Game. Passing
		/// false skips both the log line and the marshaller and runs SendEvent on whatever thread
		/// called this, so the caller takes on the threading the state machine needs.
		/// </summary>
		public void element_4_3_hit_static_number_Sync(bool marshal = true) {
			if (marshal) {
				// The log line is written on the calling thread before the send is handed over, so
				// it records the request rather than the moment the state machine handles the
				// event.
				Log.Info("Sending event element_4_3 hit_static_number");
				// The lambda reads _element_4_3 when it runs, not when it is created. If the field
				// is replaced in between, the newer node gets the event; if it is null at that
				// point, the StateMachine access throws inside the marshalled call.
				ContextMarshaller.Marshal(Game, () => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			} else {
				// This branch has no Log.Info, so direct sends leave no trace in the log, unlike
				// both marshalled paths. It returns only after SendEvent has returned.
				_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}
		
		/// <summary>
		/// Fire-and-forget form: it logs and passes the send to MarshalAsync with Game. It returns
		/// nothing, so the caller cannot learn from it when default_number reaches element_4_3's
		/// state machine.
		/// </summary>
		public void element_4_3_default_number() {
			Log.Info("Sending event element_4_3 default_number");
			// Pulse.ContextMarshaller and Pulse.Events.ParamEvent are the same types the _Sync
			// methods name in short form through the using directives, so both spellings behave
			// alike.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_number")));
		}
		/// <summary>
		/// Same event and target as the method above, but the caller chooses between Marshal and a
		/// direct call through marshal, which defaults to true. So
		/// element_4_3_default_number_Sync() with no argument takes the marshalled path.
		/// </summary>
		public void element_4_3_default_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_3 default_number");
				ContextMarshaller.Marshal(Game, () => _element_4_3.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			} else {
				_element_4_3.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}
		
		/// <summary>
		/// Colour events go to _element_4_3elementlColor, a separate node from _element_4_3 with
		/// its own state machine. Changing colour therefore sends nothing to the number node, and
		/// number events send nothing to the colour node.
		/// </summary>
		public void element_4_3elementlColor_elementColor_yellow() {
			Log.Info("Sending event element_4_3elementlColor elementColor_yellow");
			// The event string must match what the target state machine expects, and nothing here
			// checks it. The same literal is repeated in the log text, the async lambda and both
			// _Sync branches, so renaming an event means changing every copy in the pair.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_3elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_yellow")));
		}
		public void element_4_3elementlColor_elementColor_yellow_Sync(bool marshal = true) {
			// Both branches build their own ParamEvent, so each send gets a fresh event object and
			// no event instance is shared between calls.
			if (marshal) {
				Log.Info("Sending event element_4_3elementlColor elementColor_yellow");
				ContextMarshaller.Marshal(Game, () => _element_4_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			} else {
				_element_4_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}
		
		/// <summary>
		/// elementColor_default and elementColor_yellow target the same colour node. Calling one
		/// after the other issues two independent dispatches, and on the async path their relative
		/// order rests on how ContextMarshaller schedules queued work.
		/// </summary>
		public void element_4_3elementlColor_elementColor_default() {
			Log.Info("Sending event element_4_3elementlColor elementColor_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_3elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_default")));
		}
		/// <summary>
		/// Only the marshal flag separates the two branches here. Passing false from a thread other
		/// than the one Game's context expects runs SendEvent there anyway.
		/// </summary>
		public void element_4_3elementlColor_elementColor_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_3elementlColor elementColor_default");
				ContextMarshaller.Marshal(Game, () => _element_4_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			} else {
				_element_4_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}
		
		/// <summary>
		/// The element_4_2 events start here. Its event names match element_4_1's block further
		/// down, so the field read inside each lambda is the only thing that picks which cell
		/// reacts.
		/// </summary>
		public void element_4_2_hit_bingo() {
			Log.Info("Sending event element_4_2 hit_bingo");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_bingo")));
		}
		/// <summary>
		/// Trace of element_4_2_hit_bingo_Sync(): marshal is true, so "Sending event element_4_2
		/// hit_bingo" is logged and Marshal gets a lambda that sends hit_bingo to
		/// _element_4_2.StateMachine. With false, only the SendEvent call runs.
		/// </summary>
		public void element_4_2_hit_bingo_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 hit_bingo");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}
		
		/// <summary>
		/// hit_number and hit_bingo are separate events to the same machine. These methods pass the
		/// name through unchanged, so the caller decides which one applies.
		/// </summary>
		public void element_4_2_hit_number() {
			Log.Info("Sending event element_4_2 hit_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_number")));
		}
		public void element_4_2_hit_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 hit_number");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}
		
		/// <summary>
		/// The _big suffix is part of the event string, not a parameter. present_hit_number_big and
		/// present_hit_number are distinct events and need distinct transitions in the machine.
		/// </summary>
		public void element_4_2_present_hit_number_big() {
			Log.Info("Sending event element_4_2 present_hit_number_big");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number_big")));
		}
		public void element_4_2_present_hit_number_big_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 present_hit_number_big");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}
		
		/// <summary>
		/// anticipating_number_last and anticipating_number_last_present are separate literals. The
		/// longer name is not built from the shorter one, so each is sent only by its own pair of
		/// methods.
		/// </summary>
		public void element_4_2_anticipating_number_last() {
			Log.Info("Sending event element_4_2 anticipating_number_last");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last")));
		}
		public void element_4_2_anticipating_number_last_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 anticipating_number_last");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}
		
		/// <summary>
		/// present_static_number is sent exactly like present_number below. The difference in
		/// behaviour lies only in how element_4_2's state machine handles each name.
		/// </summary>
		public void element_4_2_present_static_number() {
			Log.Info("Sending event element_4_2 present_static_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number")));
		}
		public void element_4_2_present_static_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 present_static_number");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}
		
		/// <summary>
		/// Whether anticipating_number is accepted in element_4_2's current state is decided by the
		/// state machine. The method sends it regardless of any earlier call.
		/// </summary>
		public void element_4_2_anticipating_number() {
			Log.Info("Sending event element_4_2 anticipating_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number")));
		}
		public void element_4_2_anticipating_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 anticipating_number");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}
		
		/// <summary>
		/// The async form does not report back, so sending present_hit_number right after
		/// anticipating_number gives no completion signal between the two on this path.
		/// </summary>
		public void element_4_2_present_hit_number() {
			Log.Info("Sending event element_4_2 present_hit_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number")));
		}
		public void element_4_2_present_hit_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 present_hit_number");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}
		
		/// <summary>
		/// Each call logs before dispatch on both marshalled paths. A run of these methods
		/// therefore shows up in the log in the order they were called.
		/// </summary>
		public void element_4_2_present_number() {
			Log.Info("Sending event element_4_2 present_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number")));
		}
		public void element_4_2_present_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 present_number");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}
		
		/// <summary>
		/// The log text puts the field name and the event name side by side. "element_4_2
		/// anticipating_number_last_present" therefore identifies both target and event.
		/// </summary>
		public void element_4_2_anticipating_number_last_present() {
			Log.Info("Sending event element_4_2 anticipating_number_last_present");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present")));
		}
		public void element_4_2_anticipating_number_last_present_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 anticipating_number_last_present");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}
		
		/// <summary>
		/// hide_number goes only to element_4_2's number node. Nothing here sends a colour event
		/// with it, so hiding and recolouring are driven separately.
		/// </summary>
		public void element_4_2_hide_number() {
			Log.Info("Sending event element_4_2 hide_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number")));
		}
		public void element_4_2_hide_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 hide_number");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}
		
		/// <summary>
		/// hit_static_number for element_4_2 mirrors element_4_3's Sync method at the top. Only the
		/// field differs.
		/// </summary>
		public void element_4_2_hit_static_number() {
			Log.Info("Sending event element_4_2 hit_static_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_static_number")));
		}
		public void element_4_2_hit_static_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 hit_static_number");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}
		
		/// <summary>
		/// default_number for element_4_2 is sent with no argument beyond its name.
		/// ParamEvent&lt;string&gt; here carries the event name string itself.
		/// </summary>
		public void element_4_2_default_number() {
			Log.Info("Sending event element_4_2 default_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_number")));
		}
		public void element_4_2_default_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2 default_number");
				ContextMarshaller.Marshal(Game, () => _element_4_2.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			} else {
				_element_4_2.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}
		
		/// <summary>
		/// Yellow colour event for element_4_2's colour node. The default event that follows uses
		/// the same node.
		/// </summary>
		public void element_4_2elementlColor_elementColor_yellow() {
			Log.Info("Sending event element_4_2elementlColor elementColor_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_yellow")));
		}
		/// <summary>
		/// With marshal false, this runs directly against _element_4_2elementlColor on the calling
		/// thread and writes no log line.
		/// </summary>
		public void element_4_2elementlColor_elementColor_yellow_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2elementlColor elementColor_yellow");
				ContextMarshaller.Marshal(Game, () => _element_4_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			} else {
				_element_4_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}
		
		/// <summary>
		/// elementColor_default for element_4_2 targets the colour node, not _element_4_2, so
		/// number events and colour events for the same cell never share a state machine.
		/// </summary>
		public void element_4_2elementlColor_elementColor_default() {
			Log.Info("Sending event element_4_2elementlColor elementColor_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_2elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_default")));
		}
		public void element_4_2elementlColor_elementColor_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_2elementlColor elementColor_default");
				ContextMarshaller.Marshal(Game, () => _element_4_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			} else {
				_element_4_2elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}
		
		/// <summary>
		/// The element_4_1 block has the same event set and pairing as element_4_2 and differs only
		/// in the field read inside each lambda. A copied method that keeps another cell's field
		/// name compiles and sends to the wrong cell without any error.
		/// </summary>
		public void element_4_1_hit_bingo() {
			Log.Info("Sending event element_4_1 hit_bingo");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_bingo")));
		}
		/// <summary>
		/// The marshal parameter is optional, so existing callers of element_4_1_hit_bingo_Sync()
		/// keep the marshalled, logged path unless they pass false.
		/// </summary>
		public void element_4_1_hit_bingo_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 hit_bingo");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}
		
		public void element_4_1_hit_number() {
			Log.Info("Sending event element_4_1 hit_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_number")));
		}
		/// <summary>
		/// Trace of element_4_1_hit_number_Sync(false): the if is skipped, and
		/// _element_4_1.StateMachine.SendEvent(new ParamEvent&lt;string&gt;("hit_number")) runs on
		/// the caller's thread before the method returns.
		/// </summary>
		public void element_4_1_hit_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 hit_number");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}
		
		/// <summary>
		/// The big-presentation event for element_4_1 goes through MarshalAsync like every other
		/// plain form.
		/// </summary>
		public void element_4_1_present_hit_number_big() {
			Log.Info("Sending event element_4_1 present_hit_number_big");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number_big")));
		}
		public void element_4_1_present_hit_number_big_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 present_hit_number_big");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
			}
		}
		
		public void element_4_1_anticipating_number_last() {
			Log.Info("Sending event element_4_1 anticipating_number_last");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last")));
		}
		/// <summary>
		/// If _element_4_1 is null, the direct branch throws on the caller's thread, while the
		/// marshalled branch throws inside the lambda Marshal runs.
		/// </summary>
		public void element_4_1_anticipating_number_last_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 anticipating_number_last");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
			}
		}
		
		public void element_4_1_present_static_number() {
			Log.Info("Sending event element_4_1 present_static_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_static_number")));
		}
		/// <summary>
		/// present_static_number for element_4_1 keeps the same three statements as every _Sync
		/// method: log, Marshal, or direct send.
		/// </summary>
		public void element_4_1_present_static_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 present_static_number");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
			}
		}
		
		public void element_4_1_anticipating_number() {
			Log.Info("Sending event element_4_1 anticipating_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number")));
		}
		/// <summary>
		/// anticipating_number is logged under element_4_1 in the marshalled branch only.
		/// </summary>
		public void element_4_1_anticipating_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 anticipating_number");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
			}
		}
		
		public void element_4_1_present_hit_number() {
			Log.Info("Sending event element_4_1 present_hit_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number")));
		}
		/// <summary>
		/// present_hit_number for element_4_1 goes only to its number node. The colour node is
		/// driven by the elementColor methods further down.
		/// </summary>
		public void element_4_1_present_hit_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 present_hit_number");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
			}
		}
		
		public void element_4_1_present_number() {
			Log.Info("Sending event element_4_1 present_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_number")));
		}
		public void element_4_1_present_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 present_number");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
			}
		}
		
		/// <summary>
		/// The log text and event string both use anticipating_number_last_present, matching
		/// element_4_2's method of the same suffix.
		/// </summary>
		public void element_4_1_anticipating_number_last_present() {
			Log.Info("Sending event element_4_1 anticipating_number_last_present");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anticipating_number_last_present")));
		}
		public void element_4_1_anticipating_number_last_present_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 anticipating_number_last_present");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
			}
		}
		
		/// <summary>
		/// hide_number for element_4_1 sends no other events, so the colour node keeps whatever
		/// colour event it last received.
		/// </summary>
		public void element_4_1_hide_number() {
			Log.Info("Sending event element_4_1 hide_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_number")));
		}
		public void element_4_1_hide_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 hide_number");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
			}
		}
		
		/// <summary>
		/// hit_static_number for element_4_1 is queued asynchronously, and the method returns
		/// nothing to signal when it is handled.
		/// </summary>
		public void element_4_1_hit_static_number() {
			Log.Info("Sending event element_4_1 hit_static_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_static_number")));
		}
		public void element_4_1_hit_static_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 hit_static_number");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
			}
		}
		
		public void element_4_1_default_number() {
			Log.Info("Sending event element_4_1 default_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_number")));
		}
		/// <summary>
		/// default_number for element_4_1 with marshal true goes through ContextMarshaller.Marshal
		/// with the same Game object as every other method.
		/// </summary>
		public void element_4_1_default_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1 default_number");
				ContextMarshaller.Marshal(Game, () => _element_4_1.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
			} else {
				_element_4_1.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
			}
		}
		
		/// <summary>
		/// The colour pair for element_4_1 targets _element_4_1elementlColor. The "elementl"
		/// spelling is part of the field name used in every method.
		/// </summary>
		public void element_4_1elementlColor_elementColor_yellow() {
			Log.Info("Sending event element_4_1elementlColor elementColor_yellow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_yellow")));
		}
		public void element_4_1elementlColor_elementColor_yellow_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1elementlColor elementColor_yellow");
				ContextMarshaller.Marshal(Game, () => _element_4_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
			} else {
				_element_4_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
			}
		}
		
		/// <summary>
		/// elementColor_default for element_4_1's colour node. It is sent to the same node as the
		/// yellow event above.
		/// </summary>
		public void element_4_1elementlColor_elementColor_default() {
			Log.Info("Sending event element_4_1elementlColor elementColor_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_4_1elementlColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("elementColor_default")));
		}
		public void element_4_1elementlColor_elementColor_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_4_1elementlColor elementColor_default");
				ContextMarshaller.Marshal(Game, () => _element_4_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
			} else {
				_element_4_1elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
			}
		}
		
		/// <summary>
		/// The element_3_4 events begin here with the same event names as the cells above, sent to
		/// _element_3_4.StateMachine.
		/// </summary>
		public void element_3_4_hit_bingo() {
			Log.Info("Sending event element_3_4 hit_bingo");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_bingo")));
		}
		/// <summary>
		/// Marshalled or direct hit_bingo for element_3_4. The logic is the same as in the other
		/// cells' _Sync methods.
		/// </summary>
		public void element_3_4_hit_bingo_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_3_4 hit_bingo");
				ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
			} else {
				_element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
			}
		}
		
		/// <summary>
		/// hit_number for element_3_4 is logged, then handed to MarshalAsync with Game.
		/// </summary>
		public void element_3_4_hit_number() {
			Log.Info("Sending event element_3_4 hit_number");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hit_number")));
		}
		public void element_3_4_hit_number_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event element_3_4 hit_number");
				ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
			} else {
				_element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
			}
		}
		
		/// <summary>
		/// This plain form returns nothing, while the direct branch of a _Sync method returns only
		/// after SendEvent has run.
		/// </summary>
		public void element_3_4_present_hit_number_big() {
			Log.Info("Sending event element_3_4 present_hit_number_big");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("present_hit_number_big")));
		}
		
	} //ValdariacardViewBase
	
} //Solrivex.FeaturePlugins.Valdaria.BaseViews
