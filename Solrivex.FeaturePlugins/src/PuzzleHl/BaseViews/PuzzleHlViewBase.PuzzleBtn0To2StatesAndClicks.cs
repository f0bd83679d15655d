/*
 * Forwards string-named events to several child state machines of the puzzle view and raises the
 * view's click delegates. Each event has a pair of methods. The plain one logs and hands a closure
 * to ContextMarshaller.MarshalAsync along with Game. The _Sync one either logs and goes through
 * ContextMarshaller.Marshal or, when marshal is false, sends the event directly without logging.
 * The closures read fields such as _puzzleBtn_1 when they run, not when the method is called, so
 * whatever object the field holds at that moment gets the event. The On...Clicked methods are
 * protected virtual hooks that log a fixed message and then invoke a delegate if anyone has
 * subscribed.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
	public partial class PuzzleHlViewBase : Node {
		/// <summary>
		/// Schedules shine_hide for button 2's shine-state machine and returns right after. The
		/// value returned by MarshalAsync is discarded, so the caller has nothing to wait on and
		/// cannot tell from here when the transition has happened. The log line is written on the
		/// calling thread before dispatch, so it can appear in traces ahead of the actual state
		/// change.
		/// </summary>
		public void puzzleBtn_2shineStates_shine_hide() {
			Log.Info("Sending event puzzleBtn_2shineStates shine_hide");
			// The ParamEvent is built inside the closure, so a fresh event object is created only
			// when the marshalled action runs. Its string payload is the only thing that
			// distinguishes this event from the others sent to the same machine.
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_hide")));
		}
		/// <summary>
		/// Sends the same event as the method above, but the caller picks the path. With the
		/// default marshal = true, the event goes through ContextMarshaller.Marshal rather than
		/// MarshalAsync. Passing false bypasses ContextMarshaller entirely, so the state machine is
		/// touched on whatever thread makes the call.
		/// </summary>
		public void puzzleBtn_2shineStates_shine_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_2shineStates shine_hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_hide")));
			}
			else {
				// This direct path writes no log entry, so traces show only marshalled sends. For
				// example, puzzleBtn_2shineStates_shine_hide_Sync(false) still delivers shine_hide
				// but leaves the log unchanged. The default call first logs "Sending event
				// puzzleBtn_2shineStates shine_hide".
				_puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_hide"));
			}
		}
		/// <summary>
		/// shine_static goes to the same _puzzleBtn_2shineStates machine as shine_hide. Which state
		/// each string selects is decided by that machine's own transitions, not by this class.
		/// </summary>
		public void puzzleBtn_2shineStates_shine_static() {
			Log.Info("Sending event puzzleBtn_2shineStates shine_static");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_static")));
		}
		public void puzzleBtn_2shineStates_shine_static_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_2shineStates shine_static");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_static")));
			}
			else {
				_puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_static"));
			}
		}
		/// <summary>
		/// shine_empty is the third shine string sent to button 2's shine machine here. A string
		/// the machine does not recognise would still be sent, because nothing in these methods
		/// checks event names.
		/// </summary>
		public void puzzleBtn_2shineStates_shine_empty() {
			Log.Info("Sending event puzzleBtn_2shineStates shine_empty");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_empty")));
		}
		public void puzzleBtn_2shineStates_shine_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_2shineStates shine_empty");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_empty")));
			}
			else {
				_puzzleBtn_2shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_empty"));
			}
		}
		/// <summary>
		/// Events for button 1 itself, kept apart from its shine machine further down. The strings
		/// up, hide, hideAnim and dis all go to _puzzleBtn_1.StateMachine.
		/// </summary>
		public void puzzleBtn_1_up() {
			Log.Info("Sending event puzzleBtn_1 up");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "up")));
		}
		/// <summary>
		/// As with every _Sync variant here, marshal = false also skips the log, so the choice of
		/// flag changes both the dispatch path and what appears in the trace.
		/// </summary>
		public void puzzleBtn_1_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_1 up");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "up")));
			}
			else {
				_puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "up"));
			}
		}
		/// <summary>
		/// hide and hideAnim are separate strings sent to the same machine in the same way. Any
		/// difference in their visible effect comes from the state machine, not from this code.
		/// </summary>
		public void puzzleBtn_1_hide() {
			Log.Info("Sending event puzzleBtn_1 hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "hide")));
		}
		public void puzzleBtn_1_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_1 hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "hide")));
			}
			else {
				_puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "hide"));
			}
		}
		public void puzzleBtn_1_hideAnim() {
			Log.Info("Sending event puzzleBtn_1 hideAnim");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "hideAnim")));
		}
		public void puzzleBtn_1_hideAnim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_1 hideAnim");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "hideAnim")));
			}
			else {
				_puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "hideAnim"));
			}
		}
		/// <summary>
		/// dis follows the same pattern. Calling both the plain and the _Sync form sends the event
		/// twice, because neither method checks the machine's current state first.
		/// </summary>
		public void puzzleBtn_1_dis() {
			Log.Info("Sending event puzzleBtn_1 dis");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "dis")));
		}
		public void puzzleBtn_1_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_1 dis");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "dis")));
			}
			else {
				_puzzleBtn_1.StateMachine.SendEvent(new ParamEvent<string>( "dis"));
			}
		}
		/// <summary>
		/// Button 1's shine machine is a separate field from _puzzleBtn_1, so shine events and
		/// up/hide/dis events are dispatched independently. Nothing in these methods orders one
		/// kind relative to the other.
		/// </summary>
		public void puzzleBtn_1shineStates_shine_show() {
			Log.Info("Sending event puzzleBtn_1shineStates shine_show");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_show")));
		}
		public void puzzleBtn_1shineStates_shine_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_1shineStates shine_show");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_show")));
			}
			else {
				_puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_show"));
			}
		}
		/// <summary>
		/// The shine strings for button 1 are the same ones used for button 2's shine machine. The
		/// field captured in the closure, not the string, decides which button reacts.
		/// </summary>
		public void puzzleBtn_1shineStates_shine_hide() {
			Log.Info("Sending event puzzleBtn_1shineStates shine_hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_hide")));
		}
		public void puzzleBtn_1shineStates_shine_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_1shineStates shine_hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_hide")));
			}
			else {
				_puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_hide"));
			}
		}
		public void puzzleBtn_1shineStates_shine_static() {
			Log.Info("Sending event puzzleBtn_1shineStates shine_static");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_static")));
		}
		public void puzzleBtn_1shineStates_shine_static_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_1shineStates shine_static");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_static")));
			}
			else {
				_puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_static"));
			}
		}
		public void puzzleBtn_1shineStates_shine_empty() {
			Log.Info("Sending event puzzleBtn_1shineStates shine_empty");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_empty")));
		}
		public void puzzleBtn_1shineStates_shine_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_1shineStates shine_empty");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_empty")));
			}
			else {
				_puzzleBtn_1shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_empty"));
			}
		}
		/// <summary>
		/// Button 0 mirrors button 1: the same four event strings, sent to _puzzleBtn_0 through the
		/// same plain and _Sync dispatch paths.
		/// </summary>
		public void puzzleBtn_0_up() {
			Log.Info("Sending event puzzleBtn_0 up");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "up")));
		}
		public void puzzleBtn_0_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_0 up");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "up")));
			}
			else {
				_puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "up"));
			}
		}
		public void puzzleBtn_0_hide() {
			Log.Info("Sending event puzzleBtn_0 hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "hide")));
		}
		public void puzzleBtn_0_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_0 hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "hide")));
			}
			else {
				_puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "hide"));
			}
		}
		public void puzzleBtn_0_hideAnim() {
			Log.Info("Sending event puzzleBtn_0 hideAnim");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "hideAnim")));
		}
		public void puzzleBtn_0_hideAnim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_0 hideAnim");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "hideAnim")));
			}
			else {
				_puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "hideAnim"));
			}
		}
		public void puzzleBtn_0_dis() {
			Log.Info("Sending event puzzleBtn_0 dis");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "dis")));
		}
		public void puzzleBtn_0_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_0 dis");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "dis")));
			}
			else {
				_puzzleBtn_0.StateMachine.SendEvent(new ParamEvent<string>( "dis"));
			}
		}
		/// <summary>
		/// Button 0's shine machine accepts the same four shine strings as button 1's: shine_show,
		/// shine_hide, shine_static and shine_empty.
		/// </summary>
		public void puzzleBtn_0shineStates_shine_show() {
			Log.Info("Sending event puzzleBtn_0shineStates shine_show");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_show")));
		}
		public void puzzleBtn_0shineStates_shine_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_0shineStates shine_show");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_show")));
			}
			else {
				_puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_show"));
			}
		}
		public void puzzleBtn_0shineStates_shine_hide() {
			Log.Info("Sending event puzzleBtn_0shineStates shine_hide");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_hide")));
		}
		public void puzzleBtn_0shineStates_shine_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_0shineStates shine_hide");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_hide")));
			}
			else {
				_puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_hide"));
			}
		}
		public void puzzleBtn_0shineStates_shine_static() {
			Log.Info("Sending event puzzleBtn_0shineStates shine_static");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_static")));
		}
		public void puzzleBtn_0shineStates_shine_static_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_0shineStates shine_static");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_static")));
			}
			else {
				_puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_static"));
			}
		}
		public void puzzleBtn_0shineStates_shine_empty() {
			Log.Info("Sending event puzzleBtn_0shineStates shine_empty");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_empty")));
		}
		public void puzzleBtn_0shineStates_shine_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event puzzleBtn_0shineStates shine_empty");
				ContextMarshaller.Marshal(Game, () => _puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_empty")));
			}
			else {
				_puzzleBtn_0shineStates.StateMachine.SendEvent(new ParamEvent<string>( "shine_empty"));
			}
		}
		/// <summary>
		/// The background animation machine gets bg_anim_hide and bg_anim_show. The strings carry a
		/// bg_ prefix, but routing still depends only on the _bgAnimStates field.
		/// </summary>
		public void bgAnimStates_bg_anim_hide() {
			Log.Info("Sending event bgAnimStates bg_anim_hide");
			ContextMarshaller.MarshalAsync(Game, () => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "bg_anim_hide")));
		}
		public void bgAnimStates_bg_anim_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event bgAnimStates bg_anim_hide");
				ContextMarshaller.Marshal(Game, () => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "bg_anim_hide")));
			}
			else {
				_bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "bg_anim_hide"));
			}
		}
		public void bgAnimStates_bg_anim_show() {
			Log.Info("Sending event bgAnimStates bg_anim_show");
			ContextMarshaller.MarshalAsync(Game, () => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "bg_anim_show")));
		}
		public void bgAnimStates_bg_anim_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event bgAnimStates bg_anim_show");
				ContextMarshaller.Marshal(Game, () => _bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "bg_anim_show")));
			}
			else {
				_bgAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "bg_anim_show"));
			}
		}
		/// <summary>
		/// The content machine takes three events: content_anim, content_hide and content_default.
		/// Each has the same marshalled and direct variants as the button events.
		/// </summary>
		public void contentStates_content_anim() {
			Log.Info("Sending event contentStates content_anim");
			ContextMarshaller.MarshalAsync(Game, () => _contentStates.StateMachine.SendEvent(new ParamEvent<string>( "content_anim")));
		}
		public void contentStates_content_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event contentStates content_anim");
				ContextMarshaller.Marshal(Game, () => _contentStates.StateMachine.SendEvent(new ParamEvent<string>( "content_anim")));
			}
			else {
				_contentStates.StateMachine.SendEvent(new ParamEvent<string>( "content_anim"));
			}
		}
		public void contentStates_content_hide() {
			Log.Info("Sending event contentStates content_hide");
			ContextMarshaller.MarshalAsync(Game, () => _contentStates.StateMachine.SendEvent(new ParamEvent<string>( "content_hide")));
		}
		public void contentStates_content_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event contentStates content_hide");
				ContextMarshaller.Marshal(Game, () => _contentStates.StateMachine.SendEvent(new ParamEvent<string>( "content_hide")));
			}
			else {
				_contentStates.StateMachine.SendEvent(new ParamEvent<string>( "content_hide"));
			}
		}
		/// <summary>
		/// content_default is sent exactly like the other content events. Whether it restores an
		/// earlier state is up to the content machine, since this class keeps no record of what was
		/// sent before.
		/// </summary>
		public void contentStates_content_default() {
			Log.Info("Sending event contentStates content_default");
			ContextMarshaller.MarshalAsync(Game, () => _contentStates.StateMachine.SendEvent(new ParamEvent<string>( "content_default")));
		}
		public void contentStates_content_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event contentStates content_default");
				ContextMarshaller.Marshal(Game, () => _contentStates.StateMachine.SendEvent(new ParamEvent<string>( "content_default")));
			}
			else {
				_contentStates.StateMachine.SendEvent(new ParamEvent<string>( "content_default"));
			}
		}
		/// <summary>
		/// The progress animation machine takes anim_show and anim_empty. These unprefixed names
		/// can overlap with strings used by other machines without conflict, because each method
		/// targets one specific field.
		/// </summary>
		public void progressAnimStates_anim_show() {
			Log.Info("Sending event progressAnimStates anim_show");
			ContextMarshaller.MarshalAsync(Game, () => _progressAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "anim_show")));
		}
		public void progressAnimStates_anim_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progressAnimStates anim_show");
				ContextMarshaller.Marshal(Game, () => _progressAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "anim_show")));
			}
			else {
				_progressAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "anim_show"));
			}
		}
		public void progressAnimStates_anim_empty() {
			Log.Info("Sending event progressAnimStates anim_empty");
			ContextMarshaller.MarshalAsync(Game, () => _progressAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "anim_empty")));
		}
		/// <summary>
		/// With marshal = false, the machine is driven synchronously inside the caller's stack. Any
		/// work the transition does therefore finishes before this method returns.
		/// </summary>
		public void progressAnimStates_anim_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event progressAnimStates anim_empty");
				ContextMarshaller.Marshal(Game, () => _progressAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "anim_empty")));
			}
			else {
				_progressAnimStates.StateMachine.SendEvent(new ParamEvent<string>( "anim_empty"));
			}
		}

		/// <summary>
		/// Logs, then raises grandPrizeTooltipBtnClicked. The ?. operator reads the delegate once,
		/// so it cannot turn null between the check and the call. With no subscribers, the log line
		/// is the only effect. Unlike the event senders above, nothing here is marshalled, so
		/// subscribers run on the thread that calls this hook.
		/// </summary>
		protected virtual void OngrandPrizeTooltipBtnClicked () {
			Log.Info("grandPrizeTooltipBtnClicked");
			grandPrizeTooltipBtnClicked?.Invoke();
		}

		/// <summary>
		/// Same log-then-raise pattern for the balance panel tooltip. An override that skips the
		/// base call also suppresses both the log entry and the delegate.
		/// </summary>
		protected virtual void OnbalancePanelTooltipBtnClicked () {
			Log.Info("balancePanelTooltipBtnClicked");
			balancePanelTooltipBtnClicked?.Invoke();
		}

		/// <summary>
		/// The fifteen puzzlePr hooks, numbered 0 to 14, differ only in their log text and the
		/// delegate they raise. Each index maps to its own delegate, so a subscriber to one index
		/// is never called for another.
		/// </summary>
		protected virtual void OnpuzzlePr_0puzzlePrBtnClicked () {
			Log.Info("puzzlePr_0puzzlePrBtnClicked");
			puzzlePr_0puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_1puzzlePrBtnClicked () {
			Log.Info("puzzlePr_1puzzlePrBtnClicked");
			puzzlePr_1puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_2puzzlePrBtnClicked () {
			Log.Info("puzzlePr_2puzzlePrBtnClicked");
			puzzlePr_2puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_3puzzlePrBtnClicked () {
			Log.Info("puzzlePr_3puzzlePrBtnClicked");
			puzzlePr_3puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_4puzzlePrBtnClicked () {
			Log.Info("puzzlePr_4puzzlePrBtnClicked");
			puzzlePr_4puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_5puzzlePrBtnClicked () {
			Log.Info("puzzlePr_5puzzlePrBtnClicked");
			puzzlePr_5puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_6puzzlePrBtnClicked () {
			Log.Info("puzzlePr_6puzzlePrBtnClicked");
			puzzlePr_6puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_7puzzlePrBtnClicked () {
			Log.Info("puzzlePr_7puzzlePrBtnClicked");
			puzzlePr_7puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_8puzzlePrBtnClicked () {
			Log.Info("puzzlePr_8puzzlePrBtnClicked");
			puzzlePr_8puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_9puzzlePrBtnClicked () {
			Log.Info("puzzlePr_9puzzlePrBtnClicked");
			puzzlePr_9puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_10puzzlePrBtnClicked () {
			Log.Info("puzzlePr_10puzzlePrBtnClicked");
			puzzlePr_10puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_11puzzlePrBtnClicked () {
			Log.Info("puzzlePr_11puzzlePrBtnClicked");
			puzzlePr_11puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_12puzzlePrBtnClicked () {
			Log.Info("puzzlePr_12puzzlePrBtnClicked");
			puzzlePr_12puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_13puzzlePrBtnClicked () {
			Log.Info("puzzlePr_13puzzlePrBtnClicked");
			puzzlePr_13puzzlePrBtnClicked?.Invoke();
		}

		protected virtual void OnpuzzlePr_14puzzlePrBtnClicked () {
			Log.Info("puzzlePr_14puzzlePrBtnClicked");
			puzzlePr_14puzzlePrBtnClicked?.Invoke();
		}

		/// <summary>
		/// Logs and raises buyBtnClicked. Because the hook is virtual, a subclass can run checks
		/// before calling the base method, which then raises the delegate.
		/// </summary>
		protected virtual void OnbuyBtnClicked () {
			Log.Info("buyBtnClicked");
			buyBtnClicked?.Invoke();
		}

		/// <summary>
		/// Logs and raises closeBtnClicked. It sends nothing to the content or background machines,
		/// so any hide animation on close must be requested separately through the event methods
		/// above.
		/// </summary>
		protected virtual void OncloseBtnClicked () {
			Log.Info("closeBtnClicked");
			closeBtnClicked?.Invoke();
		}



	}
}
