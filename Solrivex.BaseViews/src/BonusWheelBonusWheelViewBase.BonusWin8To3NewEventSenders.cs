/*
 * Sends fixed string events to the state machines of several bonus-win child nodes, with one small
 * method per target and tag. Each method reads the StateMachine of one field, wraps a literal tag
 * in a new ParamEvent<string> and passes it to SendEvent, returning nothing. Fields named
 * _bonusWin_N_new receive ten reward tags such as jackpot, coins or mega_wheel, while fields named
 * _bonusWin_N_newXPDuration receive only hours or minutes. The methods keep no state of their own
 * and none calls another, so the only order that matters is the order in which callers fire them,
 * one event per call.
 */
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using MetroLog.Targets;
using MetroLog.Layouts;
using Solrivex.Common;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelBonusWheelViewBase : Node
	{
		/// <summary>
		/// Sends "hours" to the win 9 duration node. Nothing here checks the field or its
		/// StateMachine before use, so both must be set before any sender in this class runs. This
		/// hours sender has no numbered twin, unlike the two minutes senders after it.
		/// </summary>
		private void SendBonusWin9NewXPDurationHours() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		/// <summary>
		/// Minutes1 and Minutes2 send the same literal to the same StateMachine. A fresh event
		/// object is built on every call, so no event instance is shared between calls or between
		/// the two methods.
		/// </summary>
		private void SendBonusWin9NewXPDurationMinutes1() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Identical in effect to Minutes1 just above. Before merging or renaming either method,
		/// check every caller of both, because the numeric suffix is all that tells them apart.
		/// </summary>
		private void SendBonusWin9NewXPDurationMinutes2() => _bonusWin_9_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Start of the ten reward tags for _bonusWin_8_new. Every tag here comes as a numbered
		/// pair. In each pair both methods send the same string to the same StateMachine, so the
		/// suffix has no effect on what is sent.
		/// </summary>
		private void SendBonusWin8NewJackpot1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin8NewJackpot2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// "xp_booster" is a separate tag from "xp_booster_multiplier" and "xp_booster_timer"
		/// below. The event carries nothing but the string, so these three literals must stay
		/// spelled exactly as they are for the receiver to tell them apart.
		/// </summary>
		private void SendBonusWin8NewXpBooster1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin8NewXpBooster2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		/// <summary>
		/// The event holds only the tag string. No multiplier amount or other number is passed by
		/// this code, whatever the method name suggests.
		/// </summary>
		private void SendBonusWin8NewXpBoosterMultiplier1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin8NewXpBoosterMultiplier2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		/// <summary>
		/// Sends "bonus_wheel". This tag, "epic_wheel" and "mega_wheel" are three distinct strings
		/// sent to the same node, not one shared event.
		/// </summary>
		private void SendBonusWin8NewBonusWheel1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin8NewBonusWheel2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		/// <summary>
		/// Sends "epic_wheel" to _bonusWin_8_new. Like every sender here, it only hands over the
		/// event and returns nothing, so a caller cannot learn from the call whether the state
		/// machine acted on it.
		/// </summary>
		private void SendBonusWin8NewEpicWheel1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin8NewEpicWheel2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		/// <summary>
		/// "contest_booster" differs from "contest_booster_multiplier" further down by the suffix
		/// alone. Keep the two literals distinct when editing either one.
		/// </summary>
		private void SendBonusWin8NewContestBooster1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin8NewContestBooster2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// The timer tag goes to _bonusWin_8_new. The hours and minutes of a duration go to the
		/// separate _bonusWin_8_newXPDuration field, and this call sends nothing to that field.
		/// </summary>
		private void SendBonusWin8NewXpBoosterTimer1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin8NewXpBoosterTimer2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		/// <summary>
		/// Sends "contest_booster_multiplier". As with the XP multiplier, only the tag travels with
		/// the event and no value goes with it.
		/// </summary>
		private void SendBonusWin8NewContestBoosterMultiplier1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin8NewContestBoosterMultiplier2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		/// <summary>
		/// Sends "mega_wheel" to the win 8 reward node; both numbered variants build the same
		/// event.
		/// </summary>
		private void SendBonusWin8NewMegaWheel1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin8NewMegaWheel2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		/// <summary>
		/// "coins" closes the reward tags for this node. The same ten tags recur in the same order
		/// for each lower win, so the blocks can be compared line by line when one is edited.
		/// </summary>
		private void SendBonusWin8NewCoins1() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin8NewCoins2() => _bonusWin_8_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Duration senders switch target to _bonusWin_8_newXPDuration, which is a different field
		/// from _bonusWin_8_new. Firing hours here sends no event to the reward node, and no reward
		/// sender above sends to this field.
		/// </summary>
		private void SendBonusWin8NewXPDurationHours1() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin8NewXPDurationHours2() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		/// <summary>
		/// Sends "minutes" to the same duration node as the hours senders just above. Setting hours
		/// and then minutes takes two separate calls, and each call delivers one event.
		/// </summary>
		private void SendBonusWin8NewXPDurationMinutes1() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin8NewXPDurationMinutes2() => _bonusWin_8_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Win 7 repeats the win 8 pattern against _bonusWin_7_new. Trace: SendBonusWin7NewJackpot2
		/// reads _bonusWin_7_new.StateMachine, builds a ParamEvent&lt;string&gt; holding "jackpot"
		/// and passes it to SendEvent. That is exactly what SendBonusWin7NewJackpot1 does.
		/// </summary>
		private void SendBonusWin7NewJackpot1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin7NewJackpot2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin7NewXpBooster1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin7NewXpBooster2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin7NewXpBoosterMultiplier1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin7NewXpBoosterMultiplier2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin7NewBonusWheel1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin7NewBonusWheel2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin7NewEpicWheel1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin7NewEpicWheel2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin7NewContestBooster1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin7NewContestBooster2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin7NewXpBoosterTimer1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin7NewXpBoosterTimer2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin7NewContestBoosterMultiplier1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin7NewContestBoosterMultiplier2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin7NewMegaWheel1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin7NewMegaWheel2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin7NewCoins1() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin7NewCoins2() => _bonusWin_7_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Win 7 duration senders target _bonusWin_7_newXPDuration with "hours" and "minutes", as
		/// for win 8. They are kept apart from the _bonusWin_7_new reward senders above.
		/// </summary>
		private void SendBonusWin7NewXPDurationHours1() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin7NewXPDurationHours2() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin7NewXPDurationMinutes1() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin7NewXPDurationMinutes2() => _bonusWin_7_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Win 6 block, targeting _bonusWin_6_new with the same ten tags in the same paired order.
		/// Changing a tag here does not change the win 7 or win 8 senders, because each line holds
		/// its own literal.
		/// </summary>
		private void SendBonusWin6NewJackpot1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin6NewJackpot2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin6NewXpBooster1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin6NewXpBooster2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin6NewXpBoosterMultiplier1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin6NewXpBoosterMultiplier2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin6NewBonusWheel1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin6NewBonusWheel2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin6NewEpicWheel1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin6NewEpicWheel2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin6NewContestBooster1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin6NewContestBooster2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin6NewXpBoosterTimer1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin6NewXpBoosterTimer2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin6NewContestBoosterMultiplier1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin6NewContestBoosterMultiplier2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin6NewMegaWheel1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin6NewMegaWheel2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin6NewCoins1() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin6NewCoins2() => _bonusWin_6_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Win 6 duration senders go to _bonusWin_6_newXPDuration. Calling a reward sender for win
		/// 6 never reaches this field.
		/// </summary>
		private void SendBonusWin6NewXPDurationHours1() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin6NewXPDurationHours2() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin6NewXPDurationMinutes1() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin6NewXPDurationMinutes2() => _bonusWin_6_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Win 5 block, sending the ten reward tags to _bonusWin_5_new. Each method is one
		/// expression, so an exception thrown inside SendEvent passes straight to the caller,
		/// because nothing here catches it.
		/// </summary>
		private void SendBonusWin5NewJackpot1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin5NewJackpot2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin5NewXpBooster1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin5NewXpBooster2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin5NewXpBoosterMultiplier1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin5NewXpBoosterMultiplier2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin5NewBonusWheel1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin5NewBonusWheel2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin5NewEpicWheel1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin5NewEpicWheel2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin5NewContestBooster1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin5NewContestBooster2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin5NewXpBoosterTimer1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin5NewXpBoosterTimer2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin5NewContestBoosterMultiplier1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin5NewContestBoosterMultiplier2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin5NewMegaWheel1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin5NewMegaWheel2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin5NewCoins1() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin5NewCoins2() => _bonusWin_5_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Win 5 duration senders use _bonusWin_5_newXPDuration, one pair for hours and one pair
		/// for minutes.
		/// </summary>
		private void SendBonusWin5NewXPDurationHours1() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin5NewXPDurationHours2() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin5NewXPDurationMinutes1() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin5NewXPDurationMinutes2() => _bonusWin_5_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Win 4 block, using the same pattern against _bonusWin_4_new. Renaming a tag on the
		/// receiving side means editing each line that carries that literal, across every win
		/// block.
		/// </summary>
		private void SendBonusWin4NewJackpot1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin4NewJackpot2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin4NewXpBooster1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin4NewXpBooster2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin4NewXpBoosterMultiplier1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin4NewXpBoosterMultiplier2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin4NewBonusWheel1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin4NewBonusWheel2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin4NewEpicWheel1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin4NewEpicWheel2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin4NewContestBooster1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin4NewContestBooster2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin4NewXpBoosterTimer1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin4NewXpBoosterTimer2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin4NewContestBoosterMultiplier1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin4NewContestBoosterMultiplier2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		private void SendBonusWin4NewMegaWheel1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin4NewMegaWheel2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		private void SendBonusWin4NewCoins1() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		private void SendBonusWin4NewCoins2() => _bonusWin_4_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Win 4 duration senders send "hours" or "minutes" to _bonusWin_4_newXPDuration and
		/// nothing to _bonusWin_4_new.
		/// </summary>
		private void SendBonusWin4NewXPDurationHours1() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin4NewXPDurationHours2() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		private void SendBonusWin4NewXPDurationMinutes1() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		private void SendBonusWin4NewXPDurationMinutes2() => _bonusWin_4_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Win 3 block, sending to _bonusWin_3_new with the same tags and numbered pairs as the
		/// higher wins.
		/// </summary>
		private void SendBonusWin3NewJackpot1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin3NewJackpot2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		private void SendBonusWin3NewXpBooster1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin3NewXpBooster2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		private void SendBonusWin3NewXpBoosterMultiplier1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin3NewXpBoosterMultiplier2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		private void SendBonusWin3NewBonusWheel1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin3NewBonusWheel2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		private void SendBonusWin3NewEpicWheel1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin3NewEpicWheel2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		private void SendBonusWin3NewContestBooster1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		private void SendBonusWin3NewContestBooster2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// Sends "xp_booster_timer" to the win 3 reward node, not to any duration field.
		/// </summary>
		private void SendBonusWin3NewXpBoosterTimer1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		private void SendBonusWin3NewXpBoosterTimer2() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		/// <summary>
		/// Sends "contest_booster_multiplier" to _bonusWin_3_new. It builds the same kind of event
		/// as the matching senders for wins 4 to 8, so it behaves like them apart from the target
		/// field.
		/// </summary>
		private void SendBonusWin3NewContestBoosterMultiplier1() => _bonusWin_3_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
	}
}
