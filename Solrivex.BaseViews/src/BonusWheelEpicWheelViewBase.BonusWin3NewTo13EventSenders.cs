/*
 * Sends fixed, string-named events to the state machines of several bonus-win nodes, with one
 * method for each target node, event name and A/B variant. Each method builds a new
 * ParamEvent<string> that holds a literal name and hands it to the StateMachine of one field. None
 * of them branches, keeps state or returns a value. Each numbered slot has a main node that
 * receives names such as "jackpot" or "coins", and an XPDuration companion node that receives
 * "hours" and "minutes". Within each pair, the A and B methods send the same literal to the same
 * node, so calling either one puts the same event into that machine.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {
        /// <summary>
        /// Sends "contest_booster_multiplier" to the slot-3 main node. C# evaluates the receiver
        /// before the arguments, so if _bonusWin_3_new is null, the StateMachine access throws
        /// NullReferenceException before any ParamEvent is created.
        /// </summary>
        private void SetBonusWin3NewContestBoosterMultiplierA() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		/// <summary>
		/// B twin of the method above, with the same field and literal. Calling A and then B
		/// delivers two events with identical payloads, not two different events.
		/// </summary>
		private void SetBonusWin3NewContestBoosterMultiplierB() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		/// <summary>
		/// Sends "mega_wheel" to slot 3's main machine. Each call allocates a new ParamEvent, so no
		/// event object is shared between this method and any other sender.
		/// </summary>
		private void SetBonusWin3NewMegaWheelA() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		private void SetBonusWin3NewMegaWheelB() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		/// <summary>
		/// Sends "coins" to _bonusWin_3_new. The expression body discards anything SendEvent might
		/// return, so the caller gets no sign of whether the machine acted on the event.
		/// </summary>
		private void SetBonusWin3NewCoinsA() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		private void SetBonusWin3NewCoinsB() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Hours and minutes go to _bonusWin_3_newXPDuration, which is a different field from
		/// _bonusWin_3_new. Pointing these calls at the main node would deliver "hours" to a
		/// different state machine.
		/// </summary>
		private void SetBonusWin3NewXPDurationHoursA() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		private void SetBonusWin3NewXPDurationHoursB() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		/// <summary>
		/// Sends "minutes" to the same XPDuration node as the hours pair. The two pairs differ only
		/// in the literal, so swapping the strings would swap which event that machine receives.
		/// </summary>
		private void SetBonusWin3NewXPDurationMinutesA() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		private void SetBonusWin3NewXPDurationMinutesB() => _bonusWin_3_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// Slot 2 starts the full sequence of ten main-node names, running from "jackpot" to
		/// "coins". Each name is sent to _bonusWin_2_new by its own A/B pair.
		/// </summary>
		private void SetBonusWin2NewJackpotA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		private void SetBonusWin2NewJackpotB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));

		/// <summary>
		/// Sends "xp_booster". This literal, "xp_booster_multiplier" and "xp_booster_timer" are
		/// three separate strings, and nothing in these methods relates them because they share a
		/// prefix.
		/// </summary>
		private void SetBonusWin2NewXpBoosterA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		private void SetBonusWin2NewXpBoosterB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));

		/// <summary>
		/// Sends "xp_booster_multiplier" to slot 2's main node. The slot-1, slot-0, slot-15,
		/// slot-14 and slot-13 senders of that name use the same literal.
		/// </summary>
		private void SetBonusWin2NewXpBoosterMultiplierA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		private void SetBonusWin2NewXpBoosterMultiplierB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));

		/// <summary>
		/// Sends "bonus_wheel". Every slot's main node receives this same literal, so the event
		/// text alone does not say which slot it is for; only the target field does.
		/// </summary>
		private void SetBonusWin2NewBonusWheelA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		private void SetBonusWin2NewBonusWheelB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));

		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_2_new, creating a new event on each call just like its
		/// neighbours.
		/// </summary>
		private void SetBonusWin2NewEpicWheelA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		private void SetBonusWin2NewEpicWheelB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));

		/// <summary>
		/// Sends "contest_booster". The literal is lower-case with underscores while the method
		/// name is PascalCase, so a search for the event text has to use the literal.
		/// </summary>
		private void SetBonusWin2NewContestBoosterA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		private void SetBonusWin2NewContestBoosterB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));

		/// <summary>
		/// Sends "xp_booster_timer" to the main node. The slot-2 "hours" and "minutes" events go
		/// instead to the separate _bonusWin_2_newXPDuration node below.
		/// </summary>
		private void SetBonusWin2NewXpBoosterTimerA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		private void SetBonusWin2NewXpBoosterTimerB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));

		/// <summary>
		/// Sends "contest_booster_multiplier" to slot 2, using the same literal as the first method
		/// in the slot-3 group.
		/// </summary>
		private void SetBonusWin2NewContestBoosterMultiplierA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		private void SetBonusWin2NewContestBoosterMultiplierB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));

		/// <summary>
		/// Sends "mega_wheel" to _bonusWin_2_new. For example, calling SetBonusWin2NewMegaWheelA
		/// and then SetBonusWin3NewMegaWheelB puts one "mega_wheel" event into each of two
		/// different machines.
		/// </summary>
		private void SetBonusWin2NewMegaWheelA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		private void SetBonusWin2NewMegaWheelB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));

		/// <summary>
		/// Sends "coins", the tenth and last of slot 2's main-node names.
		/// </summary>
		private void SetBonusWin2NewCoinsA() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		private void SetBonusWin2NewCoinsB() => _bonusWin_2_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));

		/// <summary>
		/// Sends "hours" to _bonusWin_2_newXPDuration, the duration companion of slot 2's main
		/// node.
		/// </summary>
		private void SetBonusWin2NewXPDurationHoursA() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		private void SetBonusWin2NewXPDurationHoursB() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));

		/// <summary>
		/// Sends "minutes" to the slot-2 XPDuration node, which ends the slot-2 group.
		/// </summary>
		private void SetBonusWin2NewXPDurationMinutesA() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		private void SetBonusWin2NewXPDurationMinutesB() => _bonusWin_2_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));

		/// <summary>
		/// Slot 1 repeats slot 2's ten main-node names in the same order, aimed at _bonusWin_1_new.
		/// The target field is the only difference from the slot-2 methods.
		/// </summary>
		private void SetBonusWin1NewJackpotA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin1NewJackpotB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin1NewXpBoosterA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin1NewXpBoosterB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin1NewXpBoosterMultiplierA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWin1NewXpBoosterMultiplierB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWin1NewBonusWheelA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWin1NewBonusWheelB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWin1NewEpicWheelA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWin1NewEpicWheelB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWin1NewContestBoosterA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SetBonusWin1NewContestBoosterB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// Sends "xp_booster_timer" to slot 1's main node; the duration events for this slot go to
		/// a separate node.
		/// </summary>
		private void SetBonusWin1NewXpBoosterTimerA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SetBonusWin1NewXpBoosterTimerB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SetBonusWin1NewContestBoosterMultiplierA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SetBonusWin1NewContestBoosterMultiplierB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SetBonusWin1NewMegaWheelA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SetBonusWin1NewMegaWheelB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SetBonusWin1NewCoinsA() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SetBonusWin1NewCoinsB() => _bonusWin_1_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Sends slot 1's hours and minutes to _bonusWin_1_newXPDuration, keeping the same
		/// main/XPDuration split as slots 3 and 2.
		/// </summary>
		private void SetBonusWin1NewXPDurationHoursA() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SetBonusWin1NewXPDurationHoursB() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SetBonusWin1NewXPDurationMinutesA() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SetBonusWin1NewXPDurationMinutesB() => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Slot 0 targets _bonusWin_0 and _bonusWin_0XPDuration, whose names have no _new suffix
		/// and, for the duration node, no separating underscore. Its event names and their order
		/// match slots 2 and 1.
		/// </summary>
		private void SetBonusWin0JackpotA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin0JackpotB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin0XpBoosterA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin0XpBoosterB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin0XpBoosterMultiplierA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWin0XpBoosterMultiplierB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWin0BonusWheelA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWin0BonusWheelB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWin0EpicWheelA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWin0EpicWheelB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWin0ContestBoosterA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SetBonusWin0ContestBoosterB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// Sends "xp_booster_timer" to _bonusWin_0, the same literal the other slots' timer senders
		/// use.
		/// </summary>
		private void SetBonusWin0XpBoosterTimerA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SetBonusWin0XpBoosterTimerB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SetBonusWin0ContestBoosterMultiplierA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SetBonusWin0ContestBoosterMultiplierB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SetBonusWin0MegaWheelA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SetBonusWin0MegaWheelB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SetBonusWin0CoinsA() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SetBonusWin0CoinsB() => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Sends "hours" to _bonusWin_0XPDuration. These senders check no field in advance, so a
		/// null duration node fails only when this method or its siblings run.
		/// </summary>
		private void SetBonusWin0XPDurationHoursA() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SetBonusWin0XPDurationHoursB() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SetBonusWin0XPDurationMinutesA() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SetBonusWin0XPDurationMinutesB() => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Slot 15 follows slot 0's field naming, _bonusWin_15 and _bonusWin_15XPDuration, and its
		/// ten-name sequence.
		/// </summary>
		private void SetBonusWin15JackpotA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin15JackpotB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin15XpBoosterA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin15XpBoosterB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin15XpBoosterMultiplierA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWin15XpBoosterMultiplierB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWin15BonusWheelA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWin15BonusWheelB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWin15EpicWheelA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWin15EpicWheelB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWin15ContestBoosterA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SetBonusWin15ContestBoosterB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// Sends "xp_booster_timer" to slot 15's main node.
		/// </summary>
		private void SetBonusWin15XpBoosterTimerA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SetBonusWin15XpBoosterTimerB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SetBonusWin15ContestBoosterMultiplierA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SetBonusWin15ContestBoosterMultiplierB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SetBonusWin15MegaWheelA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SetBonusWin15MegaWheelB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SetBonusWin15CoinsA() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SetBonusWin15CoinsB() => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Sends "hours" to _bonusWin_15XPDuration, and the next pair sends "minutes" to the same
		/// node.
		/// </summary>
		private void SetBonusWin15XPDurationHoursA() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SetBonusWin15XPDurationHoursB() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SetBonusWin15XPDurationMinutesA() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SetBonusWin15XPDurationMinutesB() => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Slot 14 mirrors slot 15, sending the ten main-node names to _bonusWin_14 and then hours
		/// and minutes to _bonusWin_14XPDuration.
		/// </summary>
		private void SetBonusWin14JackpotA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin14JackpotB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin14XpBoosterA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin14XpBoosterB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin14XpBoosterMultiplierA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWin14XpBoosterMultiplierB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWin14BonusWheelA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWin14BonusWheelB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWin14EpicWheelA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWin14EpicWheelB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SetBonusWin14ContestBoosterA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SetBonusWin14ContestBoosterB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// Sends "xp_booster_timer" to _bonusWin_14.
		/// </summary>
		private void SetBonusWin14XpBoosterTimerA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SetBonusWin14XpBoosterTimerB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SetBonusWin14ContestBoosterMultiplierA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SetBonusWin14ContestBoosterMultiplierB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SetBonusWin14MegaWheelA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SetBonusWin14MegaWheelB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SetBonusWin14CoinsA() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SetBonusWin14CoinsB() => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Sends "hours" to _bonusWin_14XPDuration, the duration companion of slot 14.
		/// </summary>
		private void SetBonusWin14XPDurationHoursA() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SetBonusWin14XPDurationHoursB() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SetBonusWin14XPDurationMinutesA() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SetBonusWin14XPDurationMinutesB() => _bonusWin_14XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Slot 13 sends to _bonusWin_13. The methods here cover "jackpot", "xp_booster",
		/// "xp_booster_multiplier" and "bonus_wheel" as A/B pairs.
		/// </summary>
		private void SetBonusWin13JackpotA() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin13JackpotB() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SetBonusWin13XpBoosterA() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin13XpBoosterB() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SetBonusWin13XpBoosterMultiplierA() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SetBonusWin13XpBoosterMultiplierB() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		/// <summary>
		/// Sends "bonus_wheel" to _bonusWin_13, the same literal every other slot's bonus-wheel
		/// sender uses.
		/// </summary>
		private void SetBonusWin13BonusWheelA() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SetBonusWin13BonusWheelB() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_13. Like the other senders, it builds a new event and
		/// discards anything SendEvent returns.
		/// </summary>
		private void SetBonusWin13EpicWheelA() => _bonusWin_13.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
	}
}
