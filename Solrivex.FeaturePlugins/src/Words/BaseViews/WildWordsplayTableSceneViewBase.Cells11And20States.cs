/*
 * Forwards fixed, named events to the state machines of eight fields on the table scene view:
 * _cell_29, _cell_20, _cell_11 and _cell_2, plus the miniGiftStates field paired with each. Every
 * method wraps one literal event name in a new ParamEvent<string> and passes it to that field's
 * StateMachine.SendEvent. The plain methods log the request and hand the send to
 * ContextMarshaller.MarshalAsync with Game as the context. Each _Sync variant uses
 * ContextMarshaller.Marshal instead, or, when marshal is false, calls SendEvent directly with no
 * log line. No state is kept here: every call reads Game and the target field at the moment it is
 * used.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Words.BaseViews {
public partial class WildWordsplayTableSceneViewBase : Node {
	/// <summary>
	/// Logs first and then hands a lambda to MarshalAsync. The lambda reaches _cell_29 through
	/// this, so the field is read when the lambda runs, not when this method is called. If the
	/// field is reassigned in between, the newer object gets the event.
	/// </summary>
	public void cell_29_blackout_turn_off() {
		// The message is "Sending event", then the target name and the event string. It records
		// the request, not a finished transition, because it is written before the send is handed
		// off.
		Log.Info("Sending event cell_29 blackout_turn_off");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))
		);
	}
	/// <summary>
	/// marshal defaults to true, so a bare call goes through ContextMarshaller.Marshal with Game.
	/// Passing false skips both the marshaller and the log line, and SendEvent runs on the caller's
	/// own thread.
	/// </summary>
	public void cell_29_blackout_turn_off_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_29 blackout_turn_off");
			// Uses the same lambda shape as the async method, with Marshal in place of
			// MarshalAsync. Both marshalled paths log identical text, so the log does not show
			// which of the two was used.
			ContextMarshaller.Marshal(Game,
				() => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))
			);
		}
		else {
			// This direct branch writes nothing to the log. A send made with marshal false leaves
			// no trace, unlike both marshalled paths.
			_cell_29.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
		}
	}
	/// <summary>
	/// For example, this logs "Sending event cell_29 holder_on", then hands over a lambda that
	/// sends ParamEvent&lt;string&gt;("holder_on") to _cell_29.StateMachine.
	/// </summary>
	public void cell_29_holder_on() {
		Log.Info("Sending event cell_29 holder_on");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))
		);
	}
	/// <summary>
	/// The two branches differ only in how SendEvent is reached: through Marshal, or on the
	/// caller's thread. Both build the same ParamEvent&lt;string&gt;("holder_on").
	/// </summary>
	public void cell_29_holder_on_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_29 holder_on");
			ContextMarshaller.Marshal(Game,
				() => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))
			);
		}
		else {
			_cell_29.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
		}
	}
	/// <summary>
	/// The event name is a plain string literal. A misspelling still compiles, and nothing in this
	/// class checks it against the events the state machine knows.
	/// </summary>
	public void cell_29_holder_show() {
		Log.Info("Sending event cell_29 holder_show");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))
		);
	}
	/// <summary>
	/// With marshal false, nothing here passes through ContextMarshaller. Keep that in mind where
	/// the order against an earlier async call matters.
	/// </summary>
	public void cell_29_holder_show_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_29 holder_show");
			ContextMarshaller.Marshal(Game,
				() => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))
			);
		}
		else {
			_cell_29.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
		}
	}
	/// <summary>
	/// Sends the event literally named "default" to _cell_29's machine. It uses the same path as
	/// every other event name here; no reset logic runs in this class.
	/// </summary>
	public void cell_29_default() {
		Log.Info("Sending event cell_29 default");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("default"))
		);
	}
	/// <summary>
	/// Same three-way split as the other _Sync methods. Marshalled sends log; the direct send with
	/// marshal false does not.
	/// </summary>
	public void cell_29_default_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_29 default");
			ContextMarshaller.Marshal(Game,
				() => _cell_29.StateMachine.SendEvent(new ParamEvent<string>("default"))
			);
		}
		else {
			_cell_29.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}
	}
	/// <summary>
	/// Targets _cell_29miniGiftStates, a field separate from _cell_29 with its own StateMachine
	/// reference. Gift events sent here never pass through _cell_29's machine.
	/// </summary>
	public void cell_29miniGiftStates_show_gift() {
		Log.Info("Sending event cell_29miniGiftStates show_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))
		);
	}
	/// <summary>
	/// Mirrors cell_29miniGiftStates_show_gift, but the send goes through Marshal rather than
	/// MarshalAsync, unless marshal is false.
	/// </summary>
	public void cell_29miniGiftStates_show_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_29miniGiftStates show_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))
			);
		}
		else {
			_cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
		}
	}
	/// <summary>
	/// Sends anim_gift_tutorial to the gift machine. It is a distinct string from anim_gift, and
	/// this class does nothing to relate the two.
	/// </summary>
	public void cell_29miniGiftStates_anim_gift_tutorial() {
		Log.Info("Sending event cell_29miniGiftStates anim_gift_tutorial");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))
		);
	}
	/// <summary>
	/// Choosing between this method and the async one only changes whether Marshal or MarshalAsync
	/// is used. The event object and its target are the same.
	/// </summary>
	public void cell_29miniGiftStates_anim_gift_tutorial_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_29miniGiftStates anim_gift_tutorial");
			ContextMarshaller.Marshal(Game,
				() => _cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))
			);
		}
		else {
			_cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
		}
	}
	/// <summary>
	/// A fresh ParamEvent&lt;string&gt; is built inside the lambda on every call, so no event
	/// instance is shared between calls or targets.
	/// </summary>
	public void cell_29miniGiftStates_anim_gift() {
		Log.Info("Sending event cell_29miniGiftStates anim_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))
		);
	}
	/// <summary>
	/// The log text matches cell_29miniGiftStates_anim_gift exactly. Only the direct branch can be
	/// told apart, by its missing log line.
	/// </summary>
	public void cell_29miniGiftStates_anim_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_29miniGiftStates anim_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))
			);
		}
		else {
			_cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
		}
	}
	/// <summary>
	/// Sends hide_gift to the cell_29 gift machine. Nothing here checks the machine's current state
	/// first, so the event is sent whether or not show_gift was sent before.
	/// </summary>
	public void cell_29miniGiftStates_hide_gift() {
		Log.Info("Sending event cell_29miniGiftStates hide_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))
		);
	}
	/// <summary>
	/// With marshal true, this logs and then calls Marshal. With marshal false, it sends directly.
	/// </summary>
	public void cell_29miniGiftStates_hide_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_29miniGiftStates hide_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))
			);
		}
		else {
			_cell_29miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
		}
	}
	/// <summary>
	/// From here on, the same set of events targets _cell_20 and _cell_20miniGiftStates, starting
	/// with blackout_turn_on, which has a matching blackout_turn_off further down.
	/// </summary>
	public void cell_20_blackout_turn_on() {
		Log.Info("Sending event cell_20 blackout_turn_on");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))
		);
	}
	/// <summary>
	/// Like every _Sync method, it is void and gives the caller no result from SendEvent.
	/// </summary>
	public void cell_20_blackout_turn_on_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_20 blackout_turn_on");
			ContextMarshaller.Marshal(Game,
				() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))
			);
		}
		else {
			_cell_20.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
		}
	}
	/// <summary>
	/// blackout_turn_on and blackout_turn_off are separate calls. Nothing here tracks whether a
	/// blackout is active, so sending either one twice is passed through as is.
	/// </summary>
	public void cell_20_blackout_turn_off() {
		Log.Info("Sending event cell_20 blackout_turn_off");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))
		);
	}
	/// <summary>
	/// Passing marshal false sends on the caller's thread, with no log line and no use of Game.
	/// </summary>
	public void cell_20_blackout_turn_off_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_20 blackout_turn_off");
			ContextMarshaller.Marshal(Game,
				() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))
			);
		}
		else {
			_cell_20.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
		}
	}
	/// <summary>
	/// Logs "Sending event cell_20 holder_on", then queues the holder_on send to
	/// _cell_20.StateMachine through MarshalAsync.
	/// </summary>
	public void cell_20_holder_on() {
		Log.Info("Sending event cell_20 holder_on");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))
		);
	}
	/// <summary>
	/// Each branch builds its own ParamEvent&lt;string&gt;("holder_on"), so changing the event name
	/// means editing the log string and both sends.
	/// </summary>
	public void cell_20_holder_on_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_20 holder_on");
			ContextMarshaller.Marshal(Game,
				() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))
			);
		}
		else {
			_cell_20.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
		}
	}
	/// <summary>
	/// holder_show is a separate string from holder_on. Each reaches _cell_20's machine as its own
	/// event.
	/// </summary>
	public void cell_20_holder_show() {
		Log.Info("Sending event cell_20 holder_show");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))
		);
	}
	/// <summary>
	/// Identical in shape to cell_29_holder_show_Sync. Only the field and the log text name a
	/// different cell.
	/// </summary>
	public void cell_20_holder_show_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_20 holder_show");
			ContextMarshaller.Marshal(Game,
				() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))
			);
		}
		else {
			_cell_20.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
		}
	}
	/// <summary>
	/// Sends "default" to _cell_20. As in every method here, the event string is passed to
	/// SendEvent unchanged.
	/// </summary>
	public void cell_20_default() {
		Log.Info("Sending event cell_20 default");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("default"))
		);
	}
	/// <summary>
	/// Logging happens only on the marshalled branch, before Marshal is called.
	/// </summary>
	public void cell_20_default_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_20 default");
			ContextMarshaller.Marshal(Game,
				() => _cell_20.StateMachine.SendEvent(new ParamEvent<string>("default"))
			);
		}
		else {
			_cell_20.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}
	}
	/// <summary>
	/// Targets _cell_20miniGiftStates, whose StateMachine is separate from _cell_20's, so gift
	/// events for this cell do not reach the main cell machine.
	/// </summary>
	public void cell_20miniGiftStates_show_gift() {
		Log.Info("Sending event cell_20miniGiftStates show_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))
		);
	}
	/// <summary>
	/// If the show_gift string is changed here, the log string and the direct send must change with
	/// it. These methods hold three copies of each name.
	/// </summary>
	public void cell_20miniGiftStates_show_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_20miniGiftStates show_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))
			);
		}
		else {
			_cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
		}
	}
	/// <summary>
	/// Queues the anim_gift_tutorial event through MarshalAsync with Game as the context.
	/// </summary>
	public void cell_20miniGiftStates_anim_gift_tutorial() {
		Log.Info("Sending event cell_20miniGiftStates anim_gift_tutorial");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))
		);
	}
	/// <summary>
	/// Uses Marshal rather than MarshalAsync, unless marshal is false; then SendEvent is called on
	/// the spot without logging.
	/// </summary>
	public void cell_20miniGiftStates_anim_gift_tutorial_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_20miniGiftStates anim_gift_tutorial");
			ContextMarshaller.Marshal(Game,
				() => _cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))
			);
		}
		else {
			_cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
		}
	}
	/// <summary>
	/// A separate event from anim_gift_tutorial. Which of the two to send is left entirely to the
	/// caller.
	/// </summary>
	public void cell_20miniGiftStates_anim_gift() {
		Log.Info("Sending event cell_20miniGiftStates anim_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))
		);
	}
	/// <summary>
	/// Same branch structure as every _Sync method here; only the target field and the event name
	/// differ.
	/// </summary>
	public void cell_20miniGiftStates_anim_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_20miniGiftStates anim_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))
			);
		}
		else {
			_cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
		}
	}
	/// <summary>
	/// Logs, then hands the hide_gift send for the cell_20 gift machine to MarshalAsync.
	/// </summary>
	public void cell_20miniGiftStates_hide_gift() {
		Log.Info("Sending event cell_20miniGiftStates hide_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))
		);
	}
	/// <summary>
	/// Marshal with Game by default. The marshal false path skips the log line.
	/// </summary>
	public void cell_20miniGiftStates_hide_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_20miniGiftStates hide_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))
			);
		}
		else {
			_cell_20miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
		}
	}
	/// <summary>
	/// The same group of methods for _cell_11 begins here. Its state machine gets the same event
	/// names as the other cells.
	/// </summary>
	public void cell_11_blackout_turn_on() {
		Log.Info("Sending event cell_11 blackout_turn_on");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))
		);
	}
	/// <summary>
	/// Each cell's blackout events go only to that cell's machine. Dimming several cells needs one
	/// call per cell.
	/// </summary>
	public void cell_11_blackout_turn_on_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_11 blackout_turn_on");
			ContextMarshaller.Marshal(Game,
				() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))
			);
		}
		else {
			_cell_11.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
		}
	}
	/// <summary>
	/// Logs, then queues blackout_turn_off for _cell_11.StateMachine.
	/// </summary>
	public void cell_11_blackout_turn_off() {
		Log.Info("Sending event cell_11 blackout_turn_off");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))
		);
	}
	/// <summary>
	/// No value is returned, so the caller cannot tell from this call whether the event changed the
	/// machine's state.
	/// </summary>
	public void cell_11_blackout_turn_off_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_11 blackout_turn_off");
			ContextMarshaller.Marshal(Game,
				() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))
			);
		}
		else {
			_cell_11.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
		}
	}
	/// <summary>
	/// For example, this logs "Sending event cell_11 holder_on" and queues
	/// ParamEvent&lt;string&gt;("holder_on") for _cell_11's machine.
	/// </summary>
	public void cell_11_holder_on() {
		Log.Info("Sending event cell_11 holder_on");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))
		);
	}
	/// <summary>
	/// Through Marshal, or directly when marshal is false, in which case nothing is logged.
	/// </summary>
	public void cell_11_holder_on_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_11 holder_on");
			ContextMarshaller.Marshal(Game,
				() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))
			);
		}
		else {
			_cell_11.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
		}
	}
	/// <summary>
	/// Sends holder_show to _cell_11 by way of MarshalAsync. The _cell_11 field is read only when
	/// the queued lambda runs.
	/// </summary>
	public void cell_11_holder_show() {
		Log.Info("Sending event cell_11 holder_show");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))
		);
	}
	/// <summary>
	/// Identical in shape to the holder_show _Sync methods of the other cells.
	/// </summary>
	public void cell_11_holder_show_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_11 holder_show");
			ContextMarshaller.Marshal(Game,
				() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))
			);
		}
		else {
			_cell_11.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
		}
	}
	/// <summary>
	/// Sends the "default" event to _cell_11's machine, the same as for the other cells.
	/// </summary>
	public void cell_11_default() {
		Log.Info("Sending event cell_11 default");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("default"))
		);
	}
	/// <summary>
	/// The two marshalled paths log the same text; only the direct path stays silent.
	/// </summary>
	public void cell_11_default_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_11 default");
			ContextMarshaller.Marshal(Game,
				() => _cell_11.StateMachine.SendEvent(new ParamEvent<string>("default"))
			);
		}
		else {
			_cell_11.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}
	}
	/// <summary>
	/// Sends show_gift to _cell_11miniGiftStates, not to _cell_11.
	/// </summary>
	public void cell_11miniGiftStates_show_gift() {
		Log.Info("Sending event cell_11miniGiftStates show_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))
		);
	}
	/// <summary>
	/// When marshal is true, this logs and then calls Marshal with Game. When it is false, it calls
	/// SendEvent in line.
	/// </summary>
	public void cell_11miniGiftStates_show_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_11miniGiftStates show_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))
			);
		}
		else {
			_cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
		}
	}
	/// <summary>
	/// Queues anim_gift_tutorial for the cell_11 gift machine.
	/// </summary>
	public void cell_11miniGiftStates_anim_gift_tutorial() {
		Log.Info("Sending event cell_11miniGiftStates anim_gift_tutorial");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))
		);
	}
	/// <summary>
	/// The event string appears three times in this method; all three must agree.
	/// </summary>
	public void cell_11miniGiftStates_anim_gift_tutorial_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_11miniGiftStates anim_gift_tutorial");
			ContextMarshaller.Marshal(Game,
				() => _cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))
			);
		}
		else {
			_cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
		}
	}
	/// <summary>
	/// Queues anim_gift for the cell_11 gift machine through MarshalAsync.
	/// </summary>
	public void cell_11miniGiftStates_anim_gift() {
		Log.Info("Sending event cell_11miniGiftStates anim_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))
		);
	}
	/// <summary>
	/// Same split between Marshal and a direct send as elsewhere.
	/// </summary>
	public void cell_11miniGiftStates_anim_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_11miniGiftStates anim_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))
			);
		}
		else {
			_cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
		}
	}
	/// <summary>
	/// Queues hide_gift for _cell_11miniGiftStates. Nothing here checks its current state first.
	/// </summary>
	public void cell_11miniGiftStates_hide_gift() {
		Log.Info("Sending event cell_11miniGiftStates hide_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))
		);
	}
	/// <summary>
	/// Passing marshal false sends on the caller's thread, without logging.
	/// </summary>
	public void cell_11miniGiftStates_hide_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_11miniGiftStates hide_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"))
			);
		}
		else {
			_cell_11miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
		}
	}
	/// <summary>
	/// The methods for _cell_2 and _cell_2miniGiftStates start here and follow the same pattern as
	/// the cells above.
	/// </summary>
	public void cell_2_blackout_turn_on() {
		Log.Info("Sending event cell_2 blackout_turn_on");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))
		);
	}
	/// <summary>
	/// Marshal by default; a direct SendEvent with no log line when marshal is false.
	/// </summary>
	public void cell_2_blackout_turn_on_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_2 blackout_turn_on");
			ContextMarshaller.Marshal(Game,
				() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"))
			);
		}
		else {
			_cell_2.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
		}
	}
	/// <summary>
	/// Logs, then queues blackout_turn_off for _cell_2.
	/// </summary>
	public void cell_2_blackout_turn_off() {
		Log.Info("Sending event cell_2 blackout_turn_off");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))
		);
	}
	/// <summary>
	/// Same shape as the other blackout_turn_off _Sync methods.
	/// </summary>
	public void cell_2_blackout_turn_off_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_2 blackout_turn_off");
			ContextMarshaller.Marshal(Game,
				() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"))
			);
		}
		else {
			_cell_2.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
		}
	}
	/// <summary>
	/// Queues holder_on for _cell_2's machine after logging.
	/// </summary>
	public void cell_2_holder_on() {
		Log.Info("Sending event cell_2 holder_on");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))
		);
	}
	/// <summary>
	/// Both branches build their own ParamEvent&lt;string&gt;("holder_on").
	/// </summary>
	public void cell_2_holder_on_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_2 holder_on");
			ContextMarshaller.Marshal(Game,
				() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("holder_on"))
			);
		}
		else {
			_cell_2.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
		}
	}
	/// <summary>
	/// Queues holder_show for _cell_2 through MarshalAsync.
	/// </summary>
	public void cell_2_holder_show() {
		Log.Info("Sending event cell_2 holder_show");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))
		);
	}
	/// <summary>
	/// Marshalled and logged, or sent directly and silently, depending on marshal.
	/// </summary>
	public void cell_2_holder_show_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_2 holder_show");
			ContextMarshaller.Marshal(Game,
				() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("holder_show"))
			);
		}
		else {
			_cell_2.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
		}
	}
	/// <summary>
	/// Sends the "default" event to _cell_2.
	/// </summary>
	public void cell_2_default() {
		Log.Info("Sending event cell_2 default");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("default"))
		);
	}
	/// <summary>
	/// Same three-way split: the marshalled paths log, the direct path does not.
	/// </summary>
	public void cell_2_default_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_2 default");
			ContextMarshaller.Marshal(Game,
				() => _cell_2.StateMachine.SendEvent(new ParamEvent<string>("default"))
			);
		}
		else {
			_cell_2.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}
	}
	/// <summary>
	/// Sends show_gift to _cell_2miniGiftStates, a separate field from _cell_2.
	/// </summary>
	public void cell_2miniGiftStates_show_gift() {
		Log.Info("Sending event cell_2miniGiftStates show_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_2miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))
		);
	}
	/// <summary>
	/// Marshal with Game by default, or a direct send without logging.
	/// </summary>
	public void cell_2miniGiftStates_show_gift_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_2miniGiftStates show_gift");
			ContextMarshaller.Marshal(Game,
				() => _cell_2miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"))
			);
		}
		else {
			_cell_2miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
		}
	}
	/// <summary>
	/// Queues anim_gift_tutorial for the cell_2 gift machine.
	/// </summary>
	public void cell_2miniGiftStates_anim_gift_tutorial() {
		Log.Info("Sending event cell_2miniGiftStates anim_gift_tutorial");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_2miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))
		);
	}
	/// <summary>
	/// The log text matches the async method's, so the log does not show which method was used.
	/// </summary>
	public void cell_2miniGiftStates_anim_gift_tutorial_Sync(bool marshal=true) {
		if (marshal) {
			Log.Info("Sending event cell_2miniGiftStates anim_gift_tutorial");
			ContextMarshaller.Marshal(Game,
				() => _cell_2miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"))
			);
		}
		else {
			_cell_2miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
		}
	}
	/// <summary>
	/// Queues anim_gift for _cell_2miniGiftStates through MarshalAsync. As in every method here,
	/// the field is read when the lambda runs.
	/// </summary>
	public void cell_2miniGiftStates_anim_gift() {
		Log.Info("Sending event cell_2miniGiftStates anim_gift");
        ContextMarshaller.MarshalAsync(Game,
			() => _cell_2miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"))
		);
	}
}
}
