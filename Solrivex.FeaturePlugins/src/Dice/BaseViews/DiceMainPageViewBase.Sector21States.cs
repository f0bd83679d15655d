/*
 * Delivers fixed string events to the state machines held by the class's sector fields, such as
 * _sector_21, _sector_21sectorPrizeStates, _sector_21sectorPrizeStatesprizeStates and _sector_3.
 * Each event is wrapped in a new ParamEvent<string>. Most events have a pair of methods. The plain
 * form always logs the event, then hands a sending lambda together with Game to
 * ContextMarshaller.MarshalAsync. The _Sync form takes a marshal flag: true logs and routes the
 * same lambda through ContextMarshaller.Marshal, and false calls SendEvent directly on the
 * caller's thread with no log. The methods keep no state of their own, and the event strings are
 * literals that must match the names the target state machine handles.
 */
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews {
	public partial class DiceMainPageViewBase : Node {
		
		/// <summary>
		/// With marshal left at its default of true, this logs and sends "prize_flask_upgrade"
		/// through ContextMarshaller.Marshal with Game. Passing false skips both the log line and
		/// the marshaller, so the caller must already be running in whatever context the state
		/// machine expects.
		/// </summary>
		public void sector_2sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true) {
			if (marshal)
			{
				// Every log message follows the pattern "Sending event <target> <event>". The
				// target is the field name without its leading underscore, so a search for either
				// part finds both the plain sends and the marshalled _Sync sends.
				Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_flask_upgrade");
				// The lambda captures this, not the field's current value.
				// _sector_2sectorPrizeStatesprizeStates is therefore read when the marshaller runs
				// the lambda, and if the field is reassigned before then, the new object receives
				// the event.
				ContextMarshaller.Marshal(Game, () => _sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
			}
			else
			{
				// This unmarshalled branch writes no log entry. Sends made with marshal set to
				// false leave no "Sending event" line to trace them by.
				_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
			}
		}
		
		/// <summary>
		/// This method takes no flag and returns void, so the caller gets no result and no sign of
		/// when or whether the state machine handles "prize_coins". Any follow-up that depends on
		/// the new state has to be driven from elsewhere.
		/// </summary>
		public void sector_2sectorPrizeStatesprizeStates_prize_coins() {
			Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_coins");
			// A new ParamEvent<string> is built inside the lambda on each run, so no event object
			// is shared between sends. The string "prize_coins" is the only data passed to
			// SendEvent.
			ContextMarshaller.MarshalAsync(Game, () => _sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
		}
		
		/// <summary>
		/// Targets the same state machine as the flask upgrade methods with "prize_coins". For
		/// example, sector_2sectorPrizeStatesprizeStates_prize_coins_Sync(false) called from code
		/// already on the right context sends at once and logs nothing, while the no-argument call
		/// logs and goes through Marshal.
		/// </summary>
		public void sector_2sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_2sectorPrizeStatesprizeStates prize_coins");
				ContextMarshaller.Marshal(Game, () => _sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
			}
			else
			{
				// Direct call: any exception thrown by SendEvent here reaches this method's
				// caller, because nothing in this method catches it.
				_sector_2sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
			}
		}
		
		/// <summary>
		/// The _sector_2sectorColorStates methods differ only in the digit at the end of the event
		/// string: 0, 1 or 2. The digit is part of a literal, not a parameter, so each color value
		/// needs its own method pair.
		/// </summary>
		public void sector_2sectorColorStates_sectorColor_2() {
			Log.Info("Sending event sector_2sectorColorStates sectorColor_2");
			ContextMarshaller.MarshalAsync(Game, () => _sector_2sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
		}
		
		/// <summary>
		/// marshal true goes through Marshal and false calls SendEvent immediately. Both paths send
		/// the identical "sectorColor_2" event to the same state machine, so only the calling
		/// context and the logging differ.
		/// </summary>
		public void sector_2sectorColorStates_sectorColor_2_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_2sectorColorStates sectorColor_2");
				ContextMarshaller.Marshal(Game, () => _sector_2sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
			}
			else
			{
				// Unlike the marshalled branch, this one evaluates _sector_2sectorColorStates
				// right away on the calling thread. A null field fails here, inside this method.
				_sector_2sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
			}
		}
		
		/// <summary>
		/// Plain form for "sectorColor_1". Like every plain form in this class, it never reads a
		/// flag and always goes through MarshalAsync.
		/// </summary>
		public void sector_2sectorColorStates_sectorColor_1() {
			Log.Info("Sending event sector_2sectorColorStates sectorColor_1");
			ContextMarshaller.MarshalAsync(Game, () => _sector_2sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
		}
		
		/// <summary>
		/// Same selection as the other _Sync methods. true means logged and marshalled, and false
		/// means a direct, unlogged send of "sectorColor_1".
		/// </summary>
		public void sector_2sectorColorStates_sectorColor_1_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_2sectorColorStates sectorColor_1");
				ContextMarshaller.Marshal(Game, () => _sector_2sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
			}
			else
			{
				_sector_2sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
			}
		}
		
		/// <summary>
		/// Plain form for "sectorColor_0", the third of the three color events sent to
		/// _sector_2sectorColorStates.
		/// </summary>
		public void sector_2sectorColorStates_sectorColor_0() {
			Log.Info("Sending event sector_2sectorColorStates sectorColor_0");
			ContextMarshaller.MarshalAsync(Game, () => _sector_2sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
		}
		
		/// <summary>
		/// The default argument makes sector_2sectorColorStates_sectorColor_0_Sync() equal to
		/// passing true. Only an explicit false bypasses the marshaller.
		/// </summary>
		public void sector_2sectorColorStates_sectorColor_0_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_2sectorColorStates sectorColor_0");
				ContextMarshaller.Marshal(Game, () => _sector_2sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
			}
			else
			{
				_sector_2sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
			}
		}
		
		/// <summary>
		/// The _sector_21 methods send the sector-level events sector_win_anim,
		/// sector_change_start, sector_change_end and sector_static to the sector's own state
		/// machine. That machine is separate from the ones in _sector_21sectorPrizeStates and
		/// _sector_21sectorColorStates, so changing one does not send anything to the others.
		/// </summary>
		public void sector_21_sector_win_anim() {
			Log.Info("Sending event sector_21 sector_win_anim");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
		}
		
		/// <summary>
		/// marshal true logs and marshals the "sector_win_anim" send, and false sends it straight
		/// to _sector_21's state machine without logging.
		/// </summary>
		public void sector_21_sector_win_anim_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21 sector_win_anim");
				ContextMarshaller.Marshal(Game, () => _sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
			}
			else
			{
				_sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
			}
		}
		
		/// <summary>
		/// sector_change_start and sector_change_end are two separate events, and these methods do
		/// not pair or order them. Any start-before-end order comes from the caller and from how
		/// ContextMarshaller schedules the queued lambdas.
		/// </summary>
		public void sector_21_sector_change_start() {
			Log.Info("Sending event sector_21 sector_change_start");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
		}
		
		/// <summary>
		/// With marshal false, the "sector_change_start" event reaches _sector_21 during this call.
		/// With true, delivery is left to ContextMarshaller.Marshal.
		/// </summary>
		public void sector_21_sector_change_start_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21 sector_change_start");
				ContextMarshaller.Marshal(Game, () => _sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
			}
			else
			{
				_sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
			}
		}
		
		/// <summary>
		/// Plain form for "sector_change_end". It returns as soon as the lambda is handed to
		/// MarshalAsync.
		/// </summary>
		public void sector_21_sector_change_end() {
			Log.Info("Sending event sector_21 sector_change_end");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
		}
		
		/// <summary>
		/// The same flag rule as above applies to the "sector_change_end" event on _sector_21.
		/// </summary>
		public void sector_21_sector_change_end_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21 sector_change_end");
				ContextMarshaller.Marshal(Game, () => _sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
			}
			else
			{
				_sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
			}
		}
		
		/// <summary>
		/// Plain form for "sector_static" on _sector_21. The event name is the same one the
		/// _sector_3 methods send, but it goes to a different state machine object.
		/// </summary>
		public void sector_21_sector_static() {
			Log.Info("Sending event sector_21 sector_static");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
		}
		
		/// <summary>
		/// marshal true gives a logged, marshalled "sector_static" send, and false gives a direct,
		/// unlogged send.
		/// </summary>
		public void sector_21_sector_static_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21 sector_static");
				ContextMarshaller.Marshal(Game, () => _sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
			}
			else
			{
				_sector_21.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
			}
		}
		
		/// <summary>
		/// _sector_21sectorPrizeStates receives the sectorPrize_* events: hide, empty, show,
		/// change_start, change_end and static. The choice of which prize to show is sent to a
		/// different field, _sector_21sectorPrizeStatesprizeStates, so a full prize update takes
		/// separate sends to both.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_hide() {
			Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_hide");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
		}
		
		/// <summary>
		/// Flag-selected form of the "sectorPrize_hide" send, with the same logging difference
		/// between the two branches.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_hide");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide")));
			}
			else
			{
				_sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
			}
		}
		
		/// <summary>
		/// Plain form for "sectorPrize_empty" on _sector_21sectorPrizeStates.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_empty() {
			Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_empty");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
		}
		
		/// <summary>
		/// marshal false sends "sectorPrize_empty" synchronously on the caller's thread with no log
		/// entry.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_empty");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty")));
			}
			else
			{
				_sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
			}
		}
		
		/// <summary>
		/// Plain form for "sectorPrize_show". It only changes _sector_21sectorPrizeStates and sends
		/// no prize-kind event of its own.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_show() {
			Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_show");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
		}
		
		/// <summary>
		/// Flag-selected form of "sectorPrize_show". Through either branch, the event string and
		/// the target are the same.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_show");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show")));
			}
			else
			{
				_sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
			}
		}
		
		/// <summary>
		/// sectorPrize_change_start, like the sector-level change events, is a distinct event from
		/// sectorPrize_change_end, and nothing here links the two.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_change_start() {
			Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_change_start");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
		}
		
		/// <summary>
		/// Same flag rule for "sectorPrize_change_start": true marshals and logs, and false sends
		/// directly.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_change_start");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start")));
			}
			else
			{
				_sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
			}
		}
		
		/// <summary>
		/// Plain form for "sectorPrize_change_end" on _sector_21sectorPrizeStates.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_change_end() {
			Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_change_end");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
		}
		
		/// <summary>
		/// Flag-selected form of "sectorPrize_change_end".
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_change_end");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end")));
			}
			else
			{
				_sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
			}
		}
		
		/// <summary>
		/// Plain form for "sectorPrize_static", the last of the six sectorPrize_* events sent to
		/// this field.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_static() {
			Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_static");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
		}
		
		/// <summary>
		/// marshal true routes "sectorPrize_static" through Marshal, and false sends it at once
		/// without a log line.
		/// </summary>
		public void sector_21sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStates sectorPrize_static");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static")));
			}
			else
			{
				_sector_21sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
			}
		}
		
		/// <summary>
		/// _sector_21sectorPrizeStatesprizeStates accepts nine prize event strings here:
		/// prize_dice, prize_cake, prize_cake_upgrade, prize_doubleCharge, prize_dice_upgrade,
		/// prize_flask, prize_wheel, prize_flask_upgrade and prize_coins. Each has its own method
		/// pair, and a new prize kind needs a new pair with a matching event name in the state
		/// machine.
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_dice() {
			Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_dice");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
		}
		
		/// <summary>
		/// Flag-selected form of "prize_dice". The string must match the state machine's event name
		/// exactly, since it is passed through unchanged.
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_dice");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice")));
			}
			else
			{
				_sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
			}
		}
		
		/// <summary>
		/// Plain form for "prize_cake".
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_cake() {
			Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_cake");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
		}
		
		/// <summary>
		/// marshal false delivers "prize_cake" directly, and true logs it and uses
		/// ContextMarshaller.Marshal.
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_cake");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake")));
			}
			else
			{
				_sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
			}
		}
		
		/// <summary>
		/// The upgrade variants are separate event strings, not a modifier on the base prize.
		/// "prize_cake_upgrade" is sent on its own, not after "prize_cake".
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_cake_upgrade() {
			Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_cake_upgrade");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
		}
		
		public void sector_21sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_cake_upgrade");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade")));
			}
			else
			{
				_sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
			}
		}
		
		/// <summary>
		/// Plain form for "prize_doubleCharge". The name keeps its camel-case spelling, which the
		/// state machine's event must match.
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_doubleCharge() {
			Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_doubleCharge");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
		}
		
		public void sector_21sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_doubleCharge");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge")));
			}
			else
			{
				_sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
			}
		}
		
		/// <summary>
		/// "prize_dice_upgrade" follows the same separate-event pattern as the cake upgrade.
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_dice_upgrade() {
			Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_dice_upgrade");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
		}
		
		public void sector_21sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_dice_upgrade");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade")));
			}
			else
			{
				_sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
			}
		}
		
		/// <summary>
		/// Plain form for "prize_flask".
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_flask() {
			Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_flask");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
		}
		
		public void sector_21sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_flask");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask")));
			}
			else
			{
				_sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
			}
		}
		
		/// <summary>
		/// Plain form for "prize_wheel" on _sector_21sectorPrizeStatesprizeStates.
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_wheel() {
			Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_wheel");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
		}
		
		public void sector_21sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_wheel");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel")));
			}
			else
			{
				_sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
			}
		}
		
		/// <summary>
		/// Same event string as sector_2sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync, but
		/// sent to _sector_21sectorPrizeStatesprizeStates, so each sector's prize machine is driven
		/// independently.
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_flask_upgrade() {
			Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_flask_upgrade");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
		}
		
		public void sector_21sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_flask_upgrade");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade")));
			}
			else
			{
				_sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
			}
		}
		
		/// <summary>
		/// Plain form for "prize_coins" on the _sector_21 prize machine.
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_coins() {
			Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_coins");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
		}
		
		/// <summary>
		/// Flag-selected form of "prize_coins", with the same logging difference between branches.
		/// </summary>
		public void sector_21sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorPrizeStatesprizeStates prize_coins");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins")));
			}
			else
			{
				_sector_21sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_coins"));
			}
		}
		
		/// <summary>
		/// _sector_21sectorColorStates takes the same three color events, sectorColor_0 to
		/// sectorColor_2, as _sector_2sectorColorStates, each with its own method pair.
		/// </summary>
		public void sector_21sectorColorStates_sectorColor_2() {
			Log.Info("Sending event sector_21sectorColorStates sectorColor_2");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
		}
		
		/// <summary>
		/// marshal true logs and marshals "sectorColor_2", and false sends it immediately without
		/// logging.
		/// </summary>
		public void sector_21sectorColorStates_sectorColor_2_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorColorStates sectorColor_2");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2")));
			}
			else
			{
				_sector_21sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_2"));
			}
		}
		
		/// <summary>
		/// Plain form for "sectorColor_1" on _sector_21sectorColorStates.
		/// </summary>
		public void sector_21sectorColorStates_sectorColor_1() {
			Log.Info("Sending event sector_21sectorColorStates sectorColor_1");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
		}
		
		public void sector_21sectorColorStates_sectorColor_1_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorColorStates sectorColor_1");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1")));
			}
			else
			{
				_sector_21sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_1"));
			}
		}
		
		/// <summary>
		/// Plain form for "sectorColor_0" on _sector_21sectorColorStates.
		/// </summary>
		public void sector_21sectorColorStates_sectorColor_0() {
			Log.Info("Sending event sector_21sectorColorStates sectorColor_0");
			ContextMarshaller.MarshalAsync(Game, () => _sector_21sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
		}
		
		public void sector_21sectorColorStates_sectorColor_0_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_21sectorColorStates sectorColor_0");
				ContextMarshaller.Marshal(Game, () => _sector_21sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0")));
			}
			else
			{
				_sector_21sectorColorStates.StateMachine.SendEvent(new ParamEvent<string>("sectorColor_0"));
			}
		}
		
		/// <summary>
		/// The _sector_3 methods send the same four sector-level event names used for _sector_21,
		/// but to _sector_3's own state machine.
		/// </summary>
		public void sector_3_sector_win_anim() {
			Log.Info("Sending event sector_3 sector_win_anim");
			ContextMarshaller.MarshalAsync(Game, () => _sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
		}
		
		/// <summary>
		/// Flag-selected form of "sector_win_anim" for _sector_3.
		/// </summary>
		public void sector_3_sector_win_anim_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_3 sector_win_anim");
				ContextMarshaller.Marshal(Game, () => _sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim")));
			}
			else
			{
				_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
			}
		}
		
		/// <summary>
		/// Plain form for "sector_change_start" on _sector_3. It is queued through MarshalAsync and
		/// returns without waiting.
		/// </summary>
		public void sector_3_sector_change_start() {
			Log.Info("Sending event sector_3 sector_change_start");
			ContextMarshaller.MarshalAsync(Game, () => _sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
		}
		
		public void sector_3_sector_change_start_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_3 sector_change_start");
				ContextMarshaller.Marshal(Game, () => _sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
			}
			else
			{
				_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
			}
		}
		
		/// <summary>
		/// Plain form for "sector_change_end" on _sector_3. Ordering against the start event is
		/// left to the caller, as with _sector_21.
		/// </summary>
		public void sector_3_sector_change_end() {
			Log.Info("Sending event sector_3 sector_change_end");
			ContextMarshaller.MarshalAsync(Game, () => _sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
		}
		
		public void sector_3_sector_change_end_Sync(bool marshal = true) {
			if (marshal)
			{
				Log.Info("Sending event sector_3 sector_change_end");
				ContextMarshaller.Marshal(Game, () => _sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
			}
			else
			{
				_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
			}
		}
		
		/// <summary>
		/// Plain form for "sector_static" on _sector_3. It always logs, then queues the send
		/// through MarshalAsync with Game.
		/// </summary>
		public void sector_3_sector_static() {
			Log.Info("Sending event sector_3 sector_static");
			ContextMarshaller.MarshalAsync(Game, () => _sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_static")));
		}
	}	
}
