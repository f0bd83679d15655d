/*
 * Gives callers named methods that push one fixed string event into the state machine of one of
 * several child objects held in fields of this scene node. Each event comes in two forms: a plain
 * method that logs and hands the send to ContextMarshaller.MarshalAsync with Game, and a _Sync
 * method whose marshal flag chooses between logging plus ContextMarshaller.Marshal with Game, or a
 * direct SendEvent inline in the caller with no log line. The fields
 * _sector_22sectorPrizeStatesprizeStates, _sector_22sectorColorStates, _sector_2,
 * _sector_2sectorPrizeStates and _sector_2sectorPrizeStatesprizeStates are the shared state, and
 * each method touches exactly one of them. For a given field, methods differ only in the event
 * string and its matching log text. No method returns a value or inspects the result of SendEvent,
 * so whether an event causes a transition is decided by the receiving state machine alone.
 */
using Autofac;
using Pulse;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews {
   public partial class DiceMainPageViewBase : Pulse.Scene.Node {
	
	/// <summary>
	/// Plain form: the method returns void and keeps nothing from the MarshalAsync call, so a
	/// caller has no way to learn when, or whether, prize_cake reached the state machine.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_cake() {
		// The log entry is written before the send is handed to the marshaller, so it records a
		// request, not a completed transition. Its text repeats the field and event names by hand
		// and must be edited together with the event string below to stay accurate.
		Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_cake");
		// The lambda captures this, so _sector_22sectorPrizeStatesprizeStates is read when the
		// lambda runs, not when this method is called; if the field is reassigned in between, the
		// newer object receives the event.
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			// A fresh ParamEvent<string> is built for each send. The string must match an event
			// name the target state machine handles, because nothing here checks that the send was
			// accepted.
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake"));
		});
	}
	
	/// <summary>
	/// marshal defaults to true, so a call with no argument logs and routes through Marshal with
	/// Game. Passing false sends from whatever context the caller is in and skips both the log
	/// entry and the marshaller.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_cake");
			// Marshal here, against MarshalAsync in the plain method, is the only difference
			// between the marshalled _Sync path and the plain form; the lambda body and log text
			// are identical.
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake"));
			});
		}  else {
			// Unmarshalled branch: SendEvent runs inline with no Log.Info, so these sends leave no
			// trace in the log. If the field is null, the NullReferenceException surfaces directly
			// in the caller instead of inside a marshalled lambda.
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake"));
		}
	}
	
	/// <summary>
	/// Renaming this event means changing every copy of the literal. Across this pair,
	/// prize_cake_upgrade appears three times as the sent event and twice in log text, and a
	/// mismatch only shows up as a log line naming an event that was never sent.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_cake_upgrade() {
		Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_cake_upgrade");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade"));
		});
	}
	
	/// <summary>
	/// The flag is checked once per call. A caller that alternates true and false sends through two
	/// paths, so the order in which these events arrive depends on how ContextMarshaller schedules
	/// work for Game, not on this class.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_cake_upgrade");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade"));
			});
		}  else {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade"));
		}
	}
	
	/// <summary>
	/// Same target field as the other prize events for sector_22; the state machine alone decides
	/// how prize_doubleCharge interacts with whatever prize state is current.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_doubleCharge() {
		Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_doubleCharge");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge"));
		});
	}
	
	/// <summary>
	/// With marshal true, logging happens before Marshal is entered, so the log line is written
	/// even if the marshalled send later throws.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_doubleCharge");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge"));
			});
		}  else {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge"));
		}
	}
	
	/// <summary>
	/// prize_dice_upgrade is a separate literal from prize_cake_upgrade and prize_flask_upgrade;
	/// the state machine treats them as distinct events even though they share the suffix.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_dice_upgrade() {
		Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_dice_upgrade");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade"));
		});
	}
	
	/// <summary>
	/// Calling this twice sends the event twice; no duplicate check or current-state check happens
	/// here, so repeated events are filtered, if at all, by the receiving state machine.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_dice_upgrade");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade"));
			});
		}  else {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade"));
		}
	}
	
	/// <summary>
	/// As with every plain method here, Game is passed to MarshalAsync as the target, so these
	/// methods depend on Game being set on this node when they are called.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_flask() {
		Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_flask");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask"));
		});
	}
	
	/// <summary>
	/// Direct sends with marshal false can interleave with marshalled ones queued through Game, so
	/// mixing both modes on this field gives an order decided by the marshaller.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_flask");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask"));
			});
		}  else {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask"));
		}
	}
	
	/// <summary>
	/// prize_wheel goes to the sector_22 prize field; the same literal sent to
	/// _sector_2sectorPrizeStatesprizeStates further down affects only that other field's state
	/// machine.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_wheel() {
		Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
		});
	}
	
	/// <summary>
	/// The log text uses the field name without its leading underscore, followed by the event name.
	/// Keeping that format lets log searches match every event sent to one field.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
			});
		}  else {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
		}
	}
	
	/// <summary>
	/// prize_flask_upgrade sits after prize_wheel in this file, but declaration order here sets no
	/// order of events. Sequencing comes only from the order of calls.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_flask_upgrade() {
		Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_flask_upgrade");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade"));
		});
	}
	
	/// <summary>
	/// The direct branch below is the only path in this pair that runs SendEvent without going
	/// through ContextMarshaller.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_flask_upgrade");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade"));
			});
		}  else {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade"));
		}
	}
	
	/// <summary>
	/// Last prize event for _sector_22sectorPrizeStatesprizeStates; the methods after this pair
	/// target other fields.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_coins() {
		Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_coins");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins"));
		});
	}
	
	/// <summary>
	/// Same three-way split as the other _Sync methods: a logged Marshal when marshal is true, and
	/// a silent inline send when it is false.
	/// </summary>
	public void sector_22sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorPrizeStatesprizeStates prize_coins");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins"));
			});
		}  else {
			_sector_22sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins"));
		}
	}
	
	/// <summary>
	/// Colour events go to _sector_22sectorColorStates, a separate field from the sector_22 prize
	/// events above, so calls for colour and for prize are routed to different state machines
	/// through the same marshaller.
	/// </summary>
	public void sector_22sectorColorStates_sectorColor_2() {
		Log.Info("Sending event sector_22sectorColorStates sectorColor_2");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2"));
		});
	}
	
	/// <summary>
	/// sectorColor_2, sectorColor_1 and sectorColor_0 are three separate event literals. Nothing
	/// here maps a number to an event, so choosing a colour from a computed index needs a switch
	/// over these methods in the caller.
	/// </summary>
	public void sector_22sectorColorStates_sectorColor_2_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorColorStates sectorColor_2");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2"));
			});
		}  else {
			_sector_22sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2"));
		}
	}
	
	/// <summary>
	/// Each call sends exactly one colour event. Selecting colour 1 after colour 2 is just two
	/// independent sends, and the state machine decides the resulting state.
	/// </summary>
	public void sector_22sectorColorStates_sectorColor_1() {
		Log.Info("Sending event sector_22sectorColorStates sectorColor_1");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1"));
		});
	}
	
	public void sector_22sectorColorStates_sectorColor_1_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorColorStates sectorColor_1");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1"));
			});
		}  else {
			_sector_22sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1"));
		}
	}
	
	/// <summary>
	/// sectorColor_0 is still a plain string event like the others; the trailing zero carries no
	/// default or reset meaning in this class.
	/// </summary>
	public void sector_22sectorColorStates_sectorColor_0() {
		Log.Info("Sending event sector_22sectorColorStates sectorColor_0");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_22sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0"));
		});
	}
	
	/// <summary>
	/// With marshal false, colour changes apply immediately in the caller, which matters when a
	/// later direct send in the same call path expects the new colour state to be in place.
	/// </summary>
	public void sector_22sectorColorStates_sectorColor_0_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_22sectorColorStates sectorColor_0");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_22sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0"));
			});
		}  else {
			_sector_22sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0"));
		}
	}
	
	/// <summary>
	/// Events from here to sector_static target _sector_2 itself rather than one of its prize or
	/// colour sub-fields, so they drive a different state machine from the sectorPrize and prize
	/// events below.
	/// </summary>
	public void sector_2_sector_win_anim() {
		Log.Info("Sending event sector_2 sector_win_anim");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim"));
		});
	}
	
	/// <summary>
	/// The default marshal true keeps this in line with the plain method: logged and handed to
	/// Marshal with Game.
	/// </summary>
	public void sector_2_sector_win_anim_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2 sector_win_anim");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim"));
			});
		}  else {
			_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim"));
		}
	}
	
	/// <summary>
	/// sector_change_start and sector_change_end are sent by separate calls. This class neither
	/// pairs them nor enforces their order, so a caller that skips the end event leaves the state
	/// machine wherever start put it.
	/// </summary>
	public void sector_2_sector_change_start() {
		Log.Info("Sending event sector_2 sector_change_start");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start"));
		});
	}
	
	public void sector_2_sector_change_start_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2 sector_change_start");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start"));
			});
		}  else {
			_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start"));
		}
	}
	
	/// <summary>
	/// Sending sector_change_end without a prior sector_change_start is not rejected here; any such
	/// check belongs to the _sector_2 state machine.
	/// </summary>
	public void sector_2_sector_change_end() {
		Log.Info("Sending event sector_2 sector_change_end");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end"));
		});
	}
	
	public void sector_2_sector_change_end_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2 sector_change_end");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end"));
			});
		}  else {
			_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end"));
		}
	}
	
	/// <summary>
	/// sector_static is a fourth independent event for _sector_2; it does not implicitly cancel a
	/// pending change or win animation event already handed to MarshalAsync.
	/// </summary>
	public void sector_2_sector_static() {
		Log.Info("Sending event sector_2 sector_static");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static"));
		});
	}
	
	public void sector_2_sector_static_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2 sector_static");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static"));
			});
		}  else {
			_sector_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static"));
		}
	}
	
	/// <summary>
	/// The sectorPrize events from here through sectorPrize_static go to
	/// _sector_2sectorPrizeStates, one level above the prize-type field
	/// _sector_2sectorPrizeStatesprizeStates used afterwards.
	/// </summary>
	public void sector_2sectorPrizeStates_sectorPrize_hide() {
		Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_hide");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide"));
		});
	}
	
	public void sector_2sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_hide");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide"));
			});
		}  else {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide"));
		}
	}
	
	/// <summary>
	/// sectorPrize_empty is distinct from sectorPrize_hide. They are different literals, and the
	/// state machine alone defines how their resulting states differ.
	/// </summary>
	public void sector_2sectorPrizeStates_sectorPrize_empty() {
		Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_empty");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty"));
		});
	}
	
	public void sector_2sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_empty");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty"));
			});
		}  else {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty"));
		}
	}
	
	/// <summary>
	/// Showing a prize and choosing which prize are separate sends to separate fields: this event
	/// goes to _sector_2sectorPrizeStates, while prize_dice and the other prize events go to
	/// _sector_2sectorPrizeStatesprizeStates.
	/// </summary>
	public void sector_2sectorPrizeStates_sectorPrize_show() {
		Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_show");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show"));
		});
	}
	
	public void sector_2sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_show");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show"));
			});
		}  else {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show"));
		}
	}
	
	/// <summary>
	/// As with sector_2, the change start and end events are two separate methods with no pairing
	/// logic here.
	/// </summary>
	public void sector_2sectorPrizeStates_sectorPrize_change_start() {
		Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_change_start");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start"));
		});
	}
	
	public void sector_2sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_change_start");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start"));
			});
		}  else {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start"));
		}
	}
	
	public void sector_2sectorPrizeStates_sectorPrize_change_end() {
		Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_change_end");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end"));
		});
	}
	
	public void sector_2sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_change_end");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end"));
			});
		}  else {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end"));
		}
	}
	
	/// <summary>
	/// sectorPrize_static is the last event for _sector_2sectorPrizeStates in this class.
	/// </summary>
	public void sector_2sectorPrizeStates_sectorPrize_static() {
		Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_static");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static"));
		});
	}
	
	public void sector_2sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStates sectorPrize_static");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static"));
			});
		}  else {
			_sector_2sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static"));
		}
	}
	
	/// <summary>
	/// Prize-type events for _sector_2sectorPrizeStatesprizeStates repeat the literals used for
	/// sector_22, such as prize_cake and prize_wheel, but each send reaches only the field named in
	/// its method.
	/// </summary>
	public void sector_2sectorPrizeStatesprizeStates_prize_dice() {
		Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_dice");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice"));
		});
	}
	
	/// <summary>
	/// A sector_2 prize and a sector_22 prize with the same name are two different method calls;
	/// one call never updates both sectors.
	/// </summary>
	public void sector_2sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_dice");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice"));
			});
		}  else {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice"));
		}
	}
	
	/// <summary>
	/// Same event string as the sector_22 prize_cake method, but a different receiver, so the log
	/// prefix is the only way to tell the two sends apart in the log.
	/// </summary>
	public void sector_2sectorPrizeStatesprizeStates_prize_cake() {
		Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_cake");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake"));
		});
	}
	
	public void sector_2sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_cake");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake"));
			});
		}  else {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake"));
		}
	}
	
	public void sector_2sectorPrizeStatesprizeStates_prize_cake_upgrade() {
		Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_cake_upgrade");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade"));
		});
	}
	
	public void sector_2sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_cake_upgrade");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade"));
			});
		}  else {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade"));
		}
	}
	
	/// <summary>
	/// prize_doubleCharge for sector_2 follows the same plain, marshalled and direct paths as the
	/// other prize events.
	/// </summary>
	public void sector_2sectorPrizeStatesprizeStates_prize_doubleCharge() {
		Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_doubleCharge");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge"));
		});
	}
	
	public void sector_2sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_doubleCharge");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge"));
			});
		}  else {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge"));
		}
	}
	
	public void sector_2sectorPrizeStatesprizeStates_prize_dice_upgrade() {
		Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_dice_upgrade");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade"));
		});
	}
	
	public void sector_2sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_dice_upgrade");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade"));
			});
		}  else {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade"));
		}
	}
	
	/// <summary>
	/// A direct send for this prize with marshal false takes effect before the method returns,
	/// unlike the plain method, whose effect depends on when MarshalAsync runs the lambda.
	/// </summary>
	public void sector_2sectorPrizeStatesprizeStates_prize_flask() {
		Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_flask");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask"));
		});
	}
	
	public void sector_2sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_flask");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask"));
			});
		}  else {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask"));
		}
	}
	
	public void sector_2sectorPrizeStatesprizeStates_prize_wheel() {
		Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_wheel");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
		});
	}
	
	public void sector_2sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true) {
		if (marshal) {
			Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_wheel");
			Pulse.ContextMarshaller.Marshal(Game, () => {
				_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
			});
		}  else {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
		}
	}
	
	/// <summary>
	/// Plain form for prize_flask_upgrade on _sector_2sectorPrizeStatesprizeStates: it logs, then
	/// hands the send to MarshalAsync with Game and returns nothing to the caller.
	/// </summary>
	public void sector_2sectorPrizeStatesprizeStates_prize_flask_upgrade() {
		Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_flask_upgrade");
		Pulse.ContextMarshaller.MarshalAsync(Game, () => {
			_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade"));
		});
	}
	}
}
