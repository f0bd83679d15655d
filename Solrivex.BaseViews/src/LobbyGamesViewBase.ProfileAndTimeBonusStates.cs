/*
 * Forwards fixed, named string events to the state machines of six members of this node: the
 * profile VIP states, the profile button, the avatar tooltip controller, the tier states, the
 * avatar modes and the time bonus button. Each method wraps one literal event name in a new
 * ParamEvent<string> and passes it to that member's StateMachine.SendEvent, so the string is the
 * whole payload. Methods without a suffix log the send and hand it to
 * ContextMarshaller.MarshalAsync with Game. The _Sync methods hand it to ContextMarshaller.Marshal
 * instead, or, when marshal is false, call SendEvent directly on the calling thread without
 * logging. The methods keep no state of their own; all state lives in the targeted state machines.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.BaseViews
{
	public partial class LobbyGamesViewBase : Node
	{
		/// <summary>
		/// The marshal flag picks one of two paths. True writes a log line and runs the send
		/// through ContextMarshaller.Marshal with Game. False skips both the log and the marshaller
		/// and sends from whatever thread or context the caller is on. Nothing here checks the
		/// caller's context before taking the direct path, so the choice rests entirely with the
		/// caller.
		/// </summary>
		public void ProfileVipStates_empty_Sync(bool marshal = true)
		{
			// The lambda captures this, not the current field value, so _profileVipStates is read
			// when the marshalled delegate runs. If the field is reassigned between the call and
			// that run, the new state machine receives "empty".
			if (marshal) { Log.Info("Sending event ProfileVipStates empty");                   ContextMarshaller.Marshal(Game, () => _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"))); }
			else { _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")); }
		}

		/// <summary>
		/// Log.Info runs before the send is handed to MarshalAsync, so the line is written even if
		/// the send never completes or throws inside the marshalled context. Read it as a record of
		/// a request, not of a finished transition.
		/// </summary>
		public void ProfileVipStates_profile()
		{
			Log.Info("Sending event ProfileVipStates profile");
			// The literal "profile" must match an event name the profile VIP state machine
			// defines. Changing this string changes which transition is requested, even though the
			// method name stays the same.
			ContextMarshaller.MarshalAsync(Game, () => _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("profile")));
		}

		/// <summary>
		/// This is the same send as ProfileVipStates_profile, but through Marshal or directly
		/// instead of MarshalAsync. With marshal set to false, nothing is logged, so log-based
		/// tracing of profile changes misses these calls.
		/// </summary>
		public void ProfileVipStates_profile_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event ProfileVipStates profile");                   ContextMarshaller.Marshal(Game, () => _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("profile"))); }
			else { _profileVipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("profile")); }
		}

		/// <summary>
		/// The profile button and the time bonus button accept the same event names
		/// click_sound_play, click_sound_default, dis and up. Each method targets only its own
		/// field, so calling this one never affects the time bonus button's state machine.
		/// </summary>
		public void ProfileBtn_click_sound_play()
		{
			Log.Info("Sending event ProfileBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// With marshal true, the log line and the marshalled send happen together. With false,
		/// only the raw SendEvent on _profileBtn runs, in the caller's context.
		/// </summary>
		public void ProfileBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event ProfileBtn click_sound_play");                   ContextMarshaller.Marshal(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))); }
			else { _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")); }
		}

		/// <summary>
		/// This pairs with ProfileBtn_click_sound_play: the two names select different click-sound
		/// behaviour in the profile button's state machine. Only the literal string differs between
		/// the two methods.
		/// </summary>
		public void ProfileBtn_click_sound_default()
		{
			Log.Info("Sending event ProfileBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}

		public void ProfileBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event ProfileBtn click_sound_default");                   ContextMarshaller.Marshal(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))); }
			else { _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")); }
		}

		/// <summary>
		/// It sends "uppromo", a name distinct from "up" below. The state machine matches whole
		/// strings, so these are two unrelated events as far as this code is concerned.
		/// </summary>
		public void ProfileBtn_uppromo()
		{
			Log.Info("Sending event ProfileBtn uppromo");
			ContextMarshaller.MarshalAsync(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo")));
		}

		public void ProfileBtn_uppromo_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event ProfileBtn uppromo");                   ContextMarshaller.Marshal(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo"))); }
			else { _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo")); }
		}

		/// <summary>
		/// It sends "dis" to the profile button through MarshalAsync. What state results depends
		/// solely on the state machine's definition for that name.
		/// </summary>
		public void ProfileBtn_dis()
		{
			Log.Info("Sending event ProfileBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		/// <summary>
		/// In the synchronous variant of "dis", the false branch bypasses ContextMarshaller
		/// entirely. A caller passing false must already be where sending to _profileBtn is
		/// allowed, because no check happens here.
		/// </summary>
		public void ProfileBtn_dis_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event ProfileBtn dis");                   ContextMarshaller.Marshal(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))); }
			else { _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); }
		}

		/// <summary>
		/// It sends "up" to the profile button. This is the same string that TimeBonusBtn_up sends
		/// to a different field, and the two state machines are independent.
		/// </summary>
		public void ProfileBtn_up()
		{
			Log.Info("Sending event ProfileBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}

		public void ProfileBtn_up_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event ProfileBtn up");                   ContextMarshaller.Marshal(Game, () => _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))); }
			else { _profileBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")); }
		}

		/// <summary>
		/// The method name repeats the member name because the event string itself starts with
		/// "avatarTooltipController_". The state machine matches only the string, so renaming the
		/// method leaves the event unchanged, and editing the string breaks the match.
		/// </summary>
		public void avatarTooltipController_avatarTooltipController_tutorialHide()
		{
			Log.Info("Sending event avatarTooltipController avatarTooltipController_tutorialHide");
			ContextMarshaller.MarshalAsync(Game, () => _avatarTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("avatarTooltipController_tutorialHide")));
		}

		/// <summary>
		/// With marshal true, the log line and marshalled send are identical to the async method
		/// above, except that ContextMarshaller.Marshal is used instead of MarshalAsync.
		/// </summary>
		public void avatarTooltipController_avatarTooltipController_tutorialHide_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event avatarTooltipController avatarTooltipController_tutorialHide");                   ContextMarshaller.Marshal(Game, () => _avatarTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("avatarTooltipController_tutorialHide"))); }
			else { _avatarTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("avatarTooltipController_tutorialHide")); }
		}

		/// <summary>
		/// This is the counterpart of the tutorialHide event. Show and hide are separate string
		/// events rather than one event with a flag.
		/// </summary>
		public void avatarTooltipController_avatarTooltipController_tutorialShow()
		{
			Log.Info("Sending event avatarTooltipController avatarTooltipController_tutorialShow");
			ContextMarshaller.MarshalAsync(Game, () => _avatarTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("avatarTooltipController_tutorialShow")));
		}

		public void avatarTooltipController_avatarTooltipController_tutorialShow_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event avatarTooltipController avatarTooltipController_tutorialShow");                   ContextMarshaller.Marshal(Game, () => _avatarTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("avatarTooltipController_tutorialShow"))); }
			else { _avatarTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("avatarTooltipController_tutorialShow")); }
		}

		/// <summary>
		/// It sends the tooltip controller's "avatarTooltipController_empty" event, which is
		/// prefixed like the other tooltip events. It is a different string from the bare "empty"
		/// that ProfileVipStates_empty_Sync sends to another field.
		/// </summary>
		public void avatarTooltipController_avatarTooltipController_empty()
		{
			Log.Info("Sending event avatarTooltipController avatarTooltipController_empty");
			ContextMarshaller.MarshalAsync(Game, () => _avatarTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("avatarTooltipController_empty")));
		}

		public void avatarTooltipController_avatarTooltipController_empty_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event avatarTooltipController avatarTooltipController_empty");                   ContextMarshaller.Marshal(Game, () => _avatarTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("avatarTooltipController_empty"))); }
			else { _avatarTooltipController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("avatarTooltipController_empty")); }
		}

		/// <summary>
		/// Each tier from tier_0 to tier_8 has its own pair of methods rather than one method
		/// taking a number. To send tier 7 from a numeric value, a caller picks TierStates_tier_7,
		/// which sends "tier_7". The order of the methods in the file (7 down to 1, then 8 and 0)
		/// has no effect on behaviour.
		/// </summary>
		public void TierStates_tier_7()
		{
			Log.Info("Sending event TierStates tier_7");
			ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7")));
		}

		/// <summary>
		/// Synchronous tier_7. When marshal is false, the tier change reaches _tierStates
		/// immediately in the caller's context, with no log line.
		/// </summary>
		public void TierStates_tier_7_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TierStates tier_7");                   ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"))); }
			else { _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7")); }
		}

		/// <summary>
		/// It sends "tier_6" to _tierStates through MarshalAsync. Only the digit in the string
		/// distinguishes this from the other tier methods.
		/// </summary>
		public void TierStates_tier_6()
		{
			Log.Info("Sending event TierStates tier_6");
			ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6")));
		}

		public void TierStates_tier_6_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TierStates tier_6");                   ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"))); }
			else { _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6")); }
		}

		public void TierStates_tier_5()
		{
			Log.Info("Sending event TierStates tier_5");
			ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5")));
		}

		public void TierStates_tier_5_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TierStates tier_5");                   ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"))); }
			else { _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5")); }
		}

		/// <summary>
		/// It sends "tier_4". Like every tier method, it passes no value beyond the string, so any
		/// tier-specific data has to be set on the state machine by other means.
		/// </summary>
		public void TierStates_tier_4()
		{
			Log.Info("Sending event TierStates tier_4");
			ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4")));
		}

		public void TierStates_tier_4_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TierStates tier_4");                   ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"))); }
			else { _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4")); }
		}

		public void TierStates_tier_3()
		{
			Log.Info("Sending event TierStates tier_3");
			ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3")));
		}

		public void TierStates_tier_3_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TierStates tier_3");                   ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"))); }
			else { _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3")); }
		}

		public void TierStates_tier_2()
		{
			Log.Info("Sending event TierStates tier_2");
			ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2")));
		}

		public void TierStates_tier_2_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TierStates tier_2");                   ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"))); }
			else { _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2")); }
		}

		/// <summary>
		/// It sends "tier_1" to the tier state machine after logging, through MarshalAsync with
		/// Game.
		/// </summary>
		public void TierStates_tier_1()
		{
			Log.Info("Sending event TierStates tier_1");
			ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1")));
		}

		public void TierStates_tier_1_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TierStates tier_1");                   ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"))); }
			else { _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1")); }
		}

		/// <summary>
		/// "tier_8" is the highest-numbered tier event in this set. Its methods sit after tier_1 in
		/// the file, but behave exactly like the others.
		/// </summary>
		public void TierStates_tier_8()
		{
			Log.Info("Sending event TierStates tier_8");
			ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8")));
		}

		public void TierStates_tier_8_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TierStates tier_8");                   ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"))); }
			else { _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8")); }
		}

		/// <summary>
		/// "tier_0" is the lowest-numbered tier event. It is still a distinct named event, not a
		/// reset or null value, as far as this code goes.
		/// </summary>
		public void TierStates_tier_0()
		{
			Log.Info("Sending event TierStates tier_0");
			ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0")));
		}

		public void TierStates_tier_0_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TierStates tier_0");                   ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0"))); }
			else { _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_0")); }
		}

		/// <summary>
		/// The avatar modes take three mutually named events here: icon_custom, icon_fb and
		/// icon_default. Each one is sent as a whole string to _avatarModes.
		/// </summary>
		public void AvatarModes_icon_custom()
		{
			Log.Info("Sending event AvatarModes icon_custom");
			ContextMarshaller.MarshalAsync(Game, () => _avatarModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_custom")));
		}

		public void AvatarModes_icon_custom_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event AvatarModes icon_custom");                   ContextMarshaller.Marshal(Game, () => _avatarModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_custom"))); }
			else { _avatarModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_custom")); }
		}

		/// <summary>
		/// It sends "icon_fb" to the avatar modes state machine through MarshalAsync. The meaning
		/// of the name is defined by that state machine, not here.
		/// </summary>
		public void AvatarModes_icon_fb()
		{
			Log.Info("Sending event AvatarModes icon_fb");
			ContextMarshaller.MarshalAsync(Game, () => _avatarModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_fb")));
		}

		public void AvatarModes_icon_fb_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event AvatarModes icon_fb");                   ContextMarshaller.Marshal(Game, () => _avatarModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_fb"))); }
			else { _avatarModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_fb")); }
		}

		/// <summary>
		/// It sends "icon_default" to _avatarModes, logging first.
		/// </summary>
		public void AvatarModes_icon_default()
		{
			Log.Info("Sending event AvatarModes icon_default");
			ContextMarshaller.MarshalAsync(Game, () => _avatarModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_default")));
		}

		public void AvatarModes_icon_default_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event AvatarModes icon_default");                   ContextMarshaller.Marshal(Game, () => _avatarModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_default"))); }
			else { _avatarModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("icon_default")); }
		}

		/// <summary>
		/// The time bonus button's tip has three events: show_tip, hide_tip and empty_tip. Each
		/// method sends exactly one of them, so changing the tip state means choosing the matching
		/// method.
		/// </summary>
		public void TimeBonusBtn_show_tip()
		{
			Log.Info("Sending event TimeBonusBtn show_tip");
			ContextMarshaller.MarshalAsync(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip")));
		}

		public void TimeBonusBtn_show_tip_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TimeBonusBtn show_tip");                   ContextMarshaller.Marshal(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip"))); }
			else { _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_tip")); }
		}

		/// <summary>
		/// It sends "hide_tip" through MarshalAsync. It does not touch the button's other events,
		/// such as "dis" or "up".
		/// </summary>
		public void TimeBonusBtn_hide_tip()
		{
			Log.Info("Sending event TimeBonusBtn hide_tip");
			ContextMarshaller.MarshalAsync(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip")));
		}

		public void TimeBonusBtn_hide_tip_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TimeBonusBtn hide_tip");                   ContextMarshaller.Marshal(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip"))); }
			else { _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_tip")); }
		}

		/// <summary>
		/// "empty_tip" is a third tip event, separate from hide_tip. The state machine may treat
		/// the two differently, but this code only forwards the name.
		/// </summary>
		public void TimeBonusBtn_empty_tip()
		{
			Log.Info("Sending event TimeBonusBtn empty_tip");
			ContextMarshaller.MarshalAsync(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tip")));
		}

		public void TimeBonusBtn_empty_tip_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TimeBonusBtn empty_tip");                   ContextMarshaller.Marshal(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tip"))); }
			else { _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_tip")); }
		}

		/// <summary>
		/// This uses the same "click_sound_play" name as ProfileBtn_click_sound_play but targets
		/// _timeBonusBtn, so the two buttons' click-sound states change independently.
		/// </summary>
		public void TimeBonusBtn_click_sound_play()
		{
			Log.Info("Sending event TimeBonusBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}

		public void TimeBonusBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TimeBonusBtn click_sound_play");                   ContextMarshaller.Marshal(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))); }
			else { _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")); }
		}

		public void TimeBonusBtn_click_sound_default()
		{
			Log.Info("Sending event TimeBonusBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}

		public void TimeBonusBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TimeBonusBtn click_sound_default");                   ContextMarshaller.Marshal(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))); }
			else { _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")); }
		}

		/// <summary>
		/// "up_play" is a separate string from "up" on the same button. Sending one does not imply
		/// the other unless the state machine defines it.
		/// </summary>
		public void TimeBonusBtn_up_play()
		{
			Log.Info("Sending event TimeBonusBtn up_play");
			ContextMarshaller.MarshalAsync(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_play")));
		}

		public void TimeBonusBtn_up_play_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TimeBonusBtn up_play");                   ContextMarshaller.Marshal(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_play"))); }
			else { _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_play")); }
		}

		/// <summary>
		/// "dis" and "dis_last" below are distinct events for _timeBonusBtn, and each is matched by
		/// its full string.
		/// </summary>
		public void TimeBonusBtn_dis()
		{
			Log.Info("Sending event TimeBonusBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		public void TimeBonusBtn_dis_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TimeBonusBtn dis");                   ContextMarshaller.Marshal(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))); }
			else { _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); }
		}

		/// <summary>
		/// It sends "dis_last". It uses the same logging and MarshalAsync path as every unsuffixed
		/// method here.
		/// </summary>
		public void TimeBonusBtn_dis_last()
		{
			Log.Info("Sending event TimeBonusBtn dis_last");
			ContextMarshaller.MarshalAsync(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_last")));
		}

		public void TimeBonusBtn_dis_last_Sync(bool marshal = true)
		{
			if (marshal) { Log.Info("Sending event TimeBonusBtn dis_last");                   ContextMarshaller.Marshal(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_last"))); }
			else { _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_last")); }
		}

		/// <summary>
		/// It sends "up" to the time bonus button. It has no marshal flag, so it goes through
		/// Log.Info and then ContextMarshaller.MarshalAsync on every call.
		/// </summary>
		public void TimeBonusBtn_up()
		{
			Log.Info("Sending event TimeBonusBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _timeBonusBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}
	}
}
