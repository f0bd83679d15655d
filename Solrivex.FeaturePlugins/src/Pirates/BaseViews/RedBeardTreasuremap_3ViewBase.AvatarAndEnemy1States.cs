/*
 * Forwards named events to six child state machines of this view (_userAvatarController, _expSts,
 * _playerStates, _playerControllershipGlowController, _enemyController_1 and
 * _enemyController_1enemyStates), with one pair of methods per event. Every pair has the same
 * shape. The plain method logs the request and hands a delegate to ContextMarshaller.MarshalAsync
 * with Game. The _Sync method either logs and goes through ContextMarshaller.Marshal, or, when
 * marshal is false, calls SendEvent directly without logging. The delegate builds a fresh
 * ParamEvent<string> holding the event name and passes it to the target's StateMachine; no state
 * is kept here beyond Game and the six fields, which must be non-null when a send runs.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasuremap_3ViewBase : Node
    {
		/// <summary>
		/// Logs first, then hands the send to MarshalAsync with Game as the context; the method
		/// returns nothing, so it cannot tell the caller whether the event was handled. Method
		/// names follow one rule: the field name without its leading underscore, an underscore,
		/// then the event string, so this one is userAvatarController + _ +
		/// userAvatarController_showAnim.
		/// </summary>
		public void userAvatarController_userAvatarController_showAnim() 
		{
			// The log line is written on the calling side before the marshaller is involved, so it
			// records that a send was requested, not that the state machine handled it.
			Log.Info("Sending event userAvatarController userAvatarController_showAnim");
			// The lambda captures this, so _userAvatarController is read when the delegate runs,
			// not when this method is called; a reassignment in between sends the event to the
			// newer object, and a null field throws a NullReferenceException inside the delegate
			// rather than here.
			ContextMarshaller.MarshalAsync(Game, () =>
				{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showAnim"));});
		}

		/// <summary>
		/// Sends the same event as userAvatarController_userAvatarController_showAnim, but the
		/// caller picks the path; marshal defaults to true, so a call with no argument logs and
		/// goes through the marshaller.
		/// </summary>
		public void userAvatarController_userAvatarController_showAnim_Sync(bool marshal = true) 
		{
			// The marshalled branch differs from the plain method only in calling Marshal instead
			// of MarshalAsync; the log text and the event string are the same.
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_showAnim");
				ContextMarshaller.Marshal(Game, () =>
					{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showAnim"));});
			}
			else {
				// The direct branch skips both the log and the marshaller. The event is therefore
				// sent inside this call on the caller's own thread, any exception from SendEvent
				// or from a null field reaches the caller, and no log entry is left.
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showAnim"));
			}
		}

		/// <summary>
		/// Each event name appears five times in its pair: once in each log message, once in the
		/// plain method's send and twice in the _Sync method's sends. Renaming an event means
		/// changing all five, or the log will name an event other than the one actually sent.
		/// </summary>
		public void userAvatarController_userAvatarController_win() 
		{
			Log.Info("Sending event userAvatarController userAvatarController_win");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_win"));});
		}

		/// <summary>
		/// As with every _Sync method here, passing false is the only way to send without a log
		/// entry, so a search of the log for userAvatarController_win misses those sends.
		/// </summary>
		public void userAvatarController_userAvatarController_win_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_win");
				ContextMarshaller.Marshal(Game, () =>
					{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_win"));});
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_win"));
			}
		}

		/// <summary>
		/// This method and the hide, hideProgress, staticProgress and default methods below repeat
		/// the showAnim pattern exactly on _userAvatarController; only the literal event name
		/// changes between them.
		/// </summary>
		public void userAvatarController_userAvatarController_showTopProgress() 
		{
			Log.Info("Sending event userAvatarController userAvatarController_showTopProgress");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showTopProgress"));});
		}

		/// <summary>
		/// Nothing in this class orders calls that use the marshalled path against calls that use
		/// the direct path, so any sequence the state machine needs has to come from the callers.
		/// </summary>
		public void userAvatarController_userAvatarController_showTopProgress_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_showTopProgress");
				ContextMarshaller.Marshal(Game, () =>
					{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showTopProgress"));});
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_showTopProgress"));
			}
		}

		/// <summary>
		/// hide and hideProgress are separate events with separate strings, and the method names
		/// differ only by that suffix, so choose by the exact event string to be sent.
		/// </summary>
		public void userAvatarController_userAvatarController_hide() 
		{
			Log.Info("Sending event userAvatarController userAvatarController_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hide"));});
		}

		public void userAvatarController_userAvatarController_hide_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hide");
				ContextMarshaller.Marshal(Game, () =>
					{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hide"));});
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hide"));
			}
		}

		/// <summary>
		/// Sends userAvatarController_hideProgress. Sending it does not also send hide, and no
		/// event here triggers another one.
		/// </summary>
		public void userAvatarController_userAvatarController_hideProgress() 
		{
			Log.Info("Sending event userAvatarController userAvatarController_hideProgress");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideProgress"));});
		}

		public void userAvatarController_userAvatarController_hideProgress_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_hideProgress");
				ContextMarshaller.Marshal(Game, () =>
					{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideProgress"));});
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_hideProgress"));
			}
		}

		/// <summary>
		/// Sends userAvatarController_staticProgress. Like every method here, it passes no data
		/// besides the event name, which travels as the string parameter of the new
		/// ParamEvent&lt;string&gt;.
		/// </summary>
		public void userAvatarController_userAvatarController_staticProgress() 
		{
			Log.Info("Sending event userAvatarController userAvatarController_staticProgress");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticProgress"));});
		}

		public void userAvatarController_userAvatarController_staticProgress_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_staticProgress");
				ContextMarshaller.Marshal(Game, () =>
					{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticProgress"));});
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_staticProgress"));
			}
		}

		/// <summary>
		/// A default event exists for the first three targets (userAvatarController_default,
		/// expSts_default and playerStates_default), and each goes only to its own field's state
		/// machine.
		/// </summary>
		public void userAvatarController_userAvatarController_default() 
		{
			Log.Info("Sending event userAvatarController userAvatarController_default");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_default"));});
		}

		public void userAvatarController_userAvatarController_default_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event userAvatarController userAvatarController_default");
				ContextMarshaller.Marshal(Game, () =>
					{_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_default"));});
			}
			else {
				_userAvatarController.StateMachine.SendEvent(new ParamEvent<string>("userAvatarController_default"));
			}
		}

		/// <summary>
		/// Targets _expSts, a second state machine. The same naming rule gives expSts + _ +
		/// expSts_anim, and only two events, anim and default, are sent to it from here.
		/// </summary>
		public void expSts_expSts_anim() 
		{
			Log.Info("Sending event expSts expSts_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_anim"));});
		}

		/// <summary>
		/// When marshal is true the call logs and uses Marshal, and when it is false it sends
		/// expSts_anim at once with no log, just as in the other _Sync methods.
		/// </summary>
		public void expSts_expSts_anim_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event expSts expSts_anim");
				ContextMarshaller.Marshal(Game, () =>
					{_expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_anim"));});
			}
			else {
				_expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_anim"));
			}
		}

		public void expSts_expSts_default() 
		{
			Log.Info("Sending event expSts expSts_default");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_default"));});
		}

		public void expSts_expSts_default_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event expSts expSts_default");
				ContextMarshaller.Marshal(Game, () =>
					{_expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_default"));});
			}
			else {
				_expSts.StateMachine.SendEvent(new ParamEvent<string>("expSts_default"));
			}
		}

		/// <summary>
		/// Targets _playerStates. The damage events are defined here in the order 2, 1, 0, but each
		/// one is an independent send, and nothing here checks or records which one came before.
		/// </summary>
		public void playerStates_playerStates_damage_2() 
		{
			Log.Info("Sending event playerStates playerStates_damage_2");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_2"));});
		}

		public void playerStates_playerStates_damage_2_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event playerStates playerStates_damage_2");
				ContextMarshaller.Marshal(Game, () =>
					{_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_2"));});
			}
			else {
				_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_2"));
			}
		}

		/// <summary>
		/// Sends playerStates_damage_1 through MarshalAsync. It is chosen only by calling this
		/// method; no count or level is computed here.
		/// </summary>
		public void playerStates_playerStates_damage_1() 
		{
			Log.Info("Sending event playerStates playerStates_damage_1");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_1"));});
		}

		public void playerStates_playerStates_damage_1_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event playerStates playerStates_damage_1");
				ContextMarshaller.Marshal(Game, () =>
					{_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_1"));});
			}
			else {
				_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_1"));
			}
		}

		public void playerStates_playerStates_damage_0() 
		{
			Log.Info("Sending event playerStates playerStates_damage_0");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_0"));});
		}

		public void playerStates_playerStates_damage_0_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event playerStates playerStates_damage_0");
				ContextMarshaller.Marshal(Game, () =>
					{_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_0"));});
			}
			else {
				_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_damage_0"));
			}
		}

		/// <summary>
		/// Sends playerStates_default. Since ParamEvent is created anew on each call, two calls in
		/// a row produce two separate event objects and two sends.
		/// </summary>
		public void playerStates_playerStates_default() 
		{
			Log.Info("Sending event playerStates playerStates_default");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_default"));});
		}

		public void playerStates_playerStates_default_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event playerStates playerStates_default");
				ContextMarshaller.Marshal(Game, () =>
					{_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_default"));});
			}
			else {
				_playerStates.StateMachine.SendEvent(new ParamEvent<string>("playerStates_default"));
			}
		}

		/// <summary>
		/// Targets _playerControllershipGlowController. Its event strings begin with
		/// shipGlowController_ instead of the field name, but the rule still holds:
		/// playerControllershipGlowController + _ + shipGlowController_hide_anim. The log message
		/// keeps field and event apart, which is how to tell which machine received it.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_hide_anim() 
		{
			Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));});
		}

		public void playerControllershipGlowController_shipGlowController_hide_anim_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_hide_anim");
				ContextMarshaller.Marshal(Game, () =>
					{_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));});
			}
			else {
				_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
			}
		}

		/// <summary>
		/// show_anim and show are different events; sending one does not send the other in this
		/// code.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_show_anim() 
		{
			Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));});
		}

		public void playerControllershipGlowController_shipGlowController_show_anim_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_show_anim");
				ContextMarshaller.Marshal(Game, () =>
					{_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));});
			}
			else {
				_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
			}
		}

		public void playerControllershipGlowController_shipGlowController_show() 
		{
			Log.Info("Sending event playerControllershipGlowController shipGlowController_show");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));});
		}

		public void playerControllershipGlowController_shipGlowController_show_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_show");
				ContextMarshaller.Marshal(Game, () =>
					{_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));});
			}
			else {
				_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
			}
		}

		/// <summary>
		/// The empty event is sent like any other; no special handling is attached to its name
		/// here.
		/// </summary>
		public void playerControllershipGlowController_shipGlowController_empty() 
		{
			Log.Info("Sending event playerControllershipGlowController shipGlowController_empty");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));});
		}

		public void playerControllershipGlowController_shipGlowController_empty_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event playerControllershipGlowController shipGlowController_empty");
				ContextMarshaller.Marshal(Game, () =>
					{_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));});
			}
			else {
				_playerControllershipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
			}
		}

		/// <summary>
		/// Targets _enemyController_1. As with the glow controller, its event strings
		/// (enemyController_...) do not contain the _1, so the first word of the log line is the
		/// only place that shows which field was used.
		/// </summary>
		public void enemyController_1_enemyController_shot_back() 
		{
			Log.Info("Sending event enemyController_1 enemyController_shot_back");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));});
		}

		public void enemyController_1_enemyController_shot_back_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1 enemyController_shot_back");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));});
			}
			else {
				_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
			}
		}

		public void enemyController_1_enemyController_hide() 
		{
			Log.Info("Sending event enemyController_1 enemyController_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));});
		}

		public void enemyController_1_enemyController_hide_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1 enemyController_hide");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));});
			}
			else {
				_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
			}
		}

		/// <summary>
		/// shot_front and shot_back go to the same state machine, and the caller alone decides
		/// which one to send.
		/// </summary>
		public void enemyController_1_enemyController_shot_front() 
		{
			Log.Info("Sending event enemyController_1 enemyController_shot_front");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));});
		}

		public void enemyController_1_enemyController_shot_front_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1 enemyController_shot_front");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));});
			}
			else {
				_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
			}
		}

		/// <summary>
		/// Sends enemyController_getDamage to _enemyController_1 only. The separate
		/// _enemyController_1enemyStates machine receives its own damage events through the methods
		/// below.
		/// </summary>
		public void enemyController_1_enemyController_getDamage() 
		{
			Log.Info("Sending event enemyController_1 enemyController_getDamage");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));});
		}

		public void enemyController_1_enemyController_getDamage_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1 enemyController_getDamage");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));});
			}
			else {
				_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
			}
		}

		/// <summary>
		/// Sends enemyController_idle through MarshalAsync; the _Sync variant below offers the
		/// Marshal and direct paths for the same event.
		/// </summary>
		public void enemyController_1_enemyController_idle() 
		{
			Log.Info("Sending event enemyController_1 enemyController_idle");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));});
		}

		public void enemyController_1_enemyController_idle_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1 enemyController_idle");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));});
			}
			else {
				_enemyController_1.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
			}
		}

		/// <summary>
		/// Targets _enemyController_1enemyStates, a field separate from _enemyController_1, so
		/// events sent to one never reach the other's state machine. The method name joins the
		/// field name without an extra separator: enemyController_1enemyStates + _ +
		/// enemyStates_2_damage_0.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_0() 
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_0");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));});
		}

		public void enemyController_1enemyStates_enemyStates_2_damage_0_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_0");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));});
			}
			else {
				_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
			}
		}

		/// <summary>
		/// Sends enemyStates_2_damage_1. The digit after enemyStates_ and the digit after damage_
		/// are both part of the literal string, and no code here builds the name from numbers.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_damage_1() 
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_1");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));});
		}

		public void enemyController_1enemyStates_enemyStates_2_damage_1_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_1");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));});
			}
			else {
				_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
			}
		}

		public void enemyController_1enemyStates_enemyStates_2_damage_2() 
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_2");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));});
		}

		public void enemyController_1enemyStates_enemyStates_2_damage_2_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1enemyStates enemyStates_2_damage_2");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));});
			}
			else {
				_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
			}
		}

		/// <summary>
		/// The hide event exists in a 1 and a 2 variant, each its own string. The methods for group
		/// 2 come before those for group 1 here, but no order between the groups is enforced.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_2_hide() 
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_2_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));});
		}

		public void enemyController_1enemyStates_enemyStates_2_hide_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1enemyStates enemyStates_2_hide");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));});
			}
			else {
				_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
			}
		}

		/// <summary>
		/// Sends enemyStates_1_damage_0, the group 1 counterpart of enemyStates_2_damage_0; the two
		/// share only the pattern, not a string.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_damage_0() 
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_0");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));});
		}

		public void enemyController_1enemyStates_enemyStates_1_damage_0_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_0");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));});
			}
			else {
				_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
			}
		}

		public void enemyController_1enemyStates_enemyStates_1_damage_1() 
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_1");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));});
		}

		public void enemyController_1enemyStates_enemyStates_1_damage_1_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_1");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));});
			}
			else {
				_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
			}
		}

		public void enemyController_1enemyStates_enemyStates_1_damage_2() 
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_2");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));});
		}

		public void enemyController_1enemyStates_enemyStates_1_damage_2_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1enemyStates enemyStates_1_damage_2");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));});
			}
			else {
				_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
			}
		}

		/// <summary>
		/// Sends enemyStates_1_hide. The group 2 hide is a separate method, and calling this one
		/// does not affect it.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_1_hide() 
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_1_hide");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));});
		}

		public void enemyController_1enemyStates_enemyStates_1_hide_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1enemyStates enemyStates_1_hide");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));});
			}
			else {
				_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
			}
		}

		/// <summary>
		/// Uses the event string enemyStates_destoyed exactly as written in the method name, both
		/// log texts and all three sends; keep all five in step if it is ever changed.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_destoyed() 
		{
			Log.Info("Sending event enemyController_1enemyStates enemyStates_destoyed");
			ContextMarshaller.MarshalAsync(Game, () =>
				{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));});
		}

		/// <summary>
		/// Last pair in the file. As in all the others, passing false skips the log and sends at
		/// once on the calling thread, while true logs and goes through Marshal with Game.
		/// </summary>
		public void enemyController_1enemyStates_enemyStates_destoyed_Sync(bool marshal = true) 
		{
			if (marshal) {
				Log.Info("Sending event enemyController_1enemyStates enemyStates_destoyed");
				ContextMarshaller.Marshal(Game, () =>
					{_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));});
			}
			else {
				_enemyController_1enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
			}
		}

    }
}
