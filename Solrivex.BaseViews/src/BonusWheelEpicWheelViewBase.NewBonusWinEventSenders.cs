/*
 * Gives the numbered bonus win slots, from 9 down to 3, parameterless methods that each build a
 * new Pulse.Events.ParamEvent<string> around one fixed string key and pass it to SendEvent on the
 * StateMachine of one field. Reward keys such as "jackpot" or "coins" go to a slot's
 * _bonusWin_N_new field, while "hours" and "minutes" go to that slot's separate
 * _bonusWin_N_newXPDuration field. Apart from slot 9's "hours" method, every key comes as a pair
 * of methods ending in 1 and 2 with identical bodies. Nothing here writes state or checks order,
 * so these methods can be called in any order.
 */
using Pulse.SinglePlayer;
using Pulse.Contests;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Pulse.MultiPlayer;
using Pulse.Display;
using Pulse.SoundSystem.Scene;
using Pulse.SoundSystem.Control;
using Pulse.Async;
using Pulse.Common.Resources;
using Pulse.Utils;
using Pulse.SceneControllers;
using Pulse.Services;
using Settings = Solrivex.Common.Settings;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelEpicWheelViewBase: Pulse.Scene.Node
	{
		/// <summary>
		/// Slot 9 methods target only _bonusWin_9_newXPDuration, and its "hours" key has a single
		/// method with no numeric suffix. The method takes no arguments and returns void, so it
		/// fits an Action delegate as written.
		/// </summary>
		void SendBonusWin9XPDurationHours() => _bonusWin_9_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		/// <summary>
		/// Minutes1 and Minutes2 build equal events with the key "minutes". Calling both sends that
		/// key twice, once per call, rather than two different events.
		/// </summary>
		void SendBonusWin9XPDurationMinutes1() => _bonusWin_9_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		void SendBonusWin9XPDurationMinutes2() => _bonusWin_9_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		/// <summary>
		/// Slot 8 sets the block layout that slots 7 to 4 repeat. The ten reward keys, from jackpot
		/// through coins, go to _bonusWin_8_new, and then hours and minutes go to
		/// _bonusWin_8_newXPDuration. Each key has a 1 and a 2 method.
		/// </summary>
		void SendBonusWin8Jackpot1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		/// <summary>
		/// The key is a plain string literal, so the compiler never checks it against what the
		/// receiving state machine handles. A misspelt key still builds and is still sent.
		/// </summary>
		void SendBonusWin8Jackpot2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		/// <summary>
		/// "xp_booster" is a separate key from "xp_booster_multiplier" and "xp_booster_timer", even
		/// though all three go to the same target. Editing one method of a pair means editing its
		/// twin too, or the two names stop sending the same string.
		/// </summary>
		void SendBonusWin8XPBooster1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin8XPBooster2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		/// <summary>
		/// Multiplier1 and Multiplier2 differ only in name. Either call produces an event whose
		/// parameter is "xp_booster_multiplier".
		/// </summary>
		void SendBonusWin8XPBoosterMultiplier1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin8XPBoosterMultiplier2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		/// <summary>
		/// If _bonusWin_8_new, or its StateMachine, is null when one of these runs, the member
		/// access throws NullReferenceException and no event is delivered. Nothing here guards
		/// against that.
		/// </summary>
		void SendBonusWin8BonusWheel1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin8BonusWheel2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin8EpicWheel1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin8EpicWheel2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		/// <summary>
		/// "contest_booster" and "contest_booster_multiplier" are distinct keys. The longer one is
		/// sent only by the methods named ContestBoosterMultiplier.
		/// </summary>
		void SendBonusWin8ContestBooster1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		void SendBonusWin8ContestBooster2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		/// <summary>
		/// The timer key stays on the reward field _bonusWin_8_new, not on the duration field. Only
		/// "hours" and "minutes" are routed to _bonusWin_8_newXPDuration.
		/// </summary>
		void SendBonusWin8XPBoosterTimer1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin8XPBoosterTimer2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin8ContestBoosterMultiplier1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		void SendBonusWin8ContestBoosterMultiplier2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		/// <summary>
		/// Each method keeps no flag of its own, so repeated calls each send "mega_wheel" again.
		/// Any deduplication or state guard can only come from the receiving state machine.
		/// </summary>
		void SendBonusWin8MegaWheel1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		void SendBonusWin8MegaWheel2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		/// <summary>
		/// Each call runs new, so every call allocates a fresh event object. Calling Coins1 and
		/// then Coins2 hands SendEvent two distinct objects that carry the same "coins" string.
		/// </summary>
		void SendBonusWin8Coins1() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		void SendBonusWin8Coins2() => _bonusWin_8_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		/// <summary>
		/// From here the target changes to _bonusWin_8_newXPDuration. Sending "hours" through this
		/// method reaches a different state machine than the reward keys above, even though both
		/// fields belong to slot 8.
		/// </summary>
		void SendBonusWin8XPDurationHours1() => _bonusWin_8_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		void SendBonusWin8XPDurationHours2() => _bonusWin_8_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		/// <summary>
		/// The duration pair for slot 8 is the same shape as slot 9's "minutes" methods. Only the
		/// field differs: _bonusWin_8_newXPDuration here, _bonusWin_9_newXPDuration there.
		/// </summary>
		void SendBonusWin8XPDurationMinutes1() => _bonusWin_8_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		void SendBonusWin8XPDurationMinutes2() => _bonusWin_8_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		/// <summary>
		/// Slot 7 copies slot 8 line for line, with _bonusWin_7_new and _bonusWin_7_newXPDuration
		/// as the targets. As a traced case, SendBonusWin7Coins2 reads _bonusWin_7_new, takes its
		/// StateMachine, builds ParamEvent&lt;string&gt;("coins") and calls SendEvent with it,
		/// exactly as SendBonusWin7Coins1 does.
		/// </summary>
		void SendBonusWin7Jackpot1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin7Jackpot2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin7XPBooster1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin7XPBooster2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin7XPBoosterMultiplier1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin7XPBoosterMultiplier2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		/// <summary>
		/// The wheel keys "bonus_wheel", "epic_wheel" and "mega_wheel" are three separate strings.
		/// Which one a caller sends decides the event, since the methods carry no other data.
		/// </summary>
		void SendBonusWin7BonusWheel1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin7BonusWheel2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin7EpicWheel1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin7EpicWheel2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin7ContestBooster1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		void SendBonusWin7ContestBooster2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		/// <summary>
		/// The timer key follows the same routing rule as in slot 8: it goes to the reward field,
		/// not to the duration field.
		/// </summary>
		void SendBonusWin7XPBoosterTimer1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin7XPBoosterTimer2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin7ContestBoosterMultiplier1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		void SendBonusWin7ContestBoosterMultiplier2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		void SendBonusWin7MegaWheel1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		void SendBonusWin7MegaWheel2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		void SendBonusWin7Coins1() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		void SendBonusWin7Coins2() => _bonusWin_7_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		/// <summary>
		/// The slot 7 duration methods send "hours" and "minutes" to _bonusWin_7_newXPDuration. A
		/// call here leaves _bonusWin_7_new untouched.
		/// </summary>
		void SendBonusWin7XPDurationHours1() => _bonusWin_7_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		void SendBonusWin7XPDurationHours2() => _bonusWin_7_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		void SendBonusWin7XPDurationMinutes1() => _bonusWin_7_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		void SendBonusWin7XPDurationMinutes2() => _bonusWin_7_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		/// <summary>
		/// Slot 6 repeats the slot 8 layout against _bonusWin_6_new and _bonusWin_6_newXPDuration.
		/// Adding a key to one slot means adding it to each slot block separately, because nothing
		/// here is generated from a shared list.
		/// </summary>
		void SendBonusWin6Jackpot1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin6Jackpot2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin6XPBooster1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin6XPBooster2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin6XPBoosterMultiplier1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin6XPBoosterMultiplier2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin6BonusWheel1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin6BonusWheel2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin6EpicWheel1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin6EpicWheel2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		/// <summary>
		/// The 1 and 2 suffixes carry no meaning inside these methods. Both contest booster methods
		/// send the identical "contest_booster" key to the same target.
		/// </summary>
		void SendBonusWin6ContestBooster1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		void SendBonusWin6ContestBooster2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		void SendBonusWin6XPBoosterTimer1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin6XPBoosterTimer2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin6ContestBoosterMultiplier1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		void SendBonusWin6ContestBoosterMultiplier2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		void SendBonusWin6MegaWheel1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		void SendBonusWin6MegaWheel2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		void SendBonusWin6Coins1() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		void SendBonusWin6Coins2() => _bonusWin_6_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		/// <summary>
		/// "hours" and "minutes" for slot 6 go to _bonusWin_6_newXPDuration. Keeping these on the
		/// duration field matches every other slot shown.
		/// </summary>
		void SendBonusWin6XPDurationHours1() => _bonusWin_6_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		void SendBonusWin6XPDurationHours2() => _bonusWin_6_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		void SendBonusWin6XPDurationMinutes1() => _bonusWin_6_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		void SendBonusWin6XPDurationMinutes2() => _bonusWin_6_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		/// <summary>
		/// Slot 5 follows the same key order and pairing, with _bonusWin_5_new as the reward
		/// target. For example, SendBonusWin5Jackpot1 delivers a ParamEvent&lt;string&gt; holding
		/// "jackpot" to _bonusWin_5_new.StateMachine.
		/// </summary>
		void SendBonusWin5Jackpot1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin5Jackpot2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin5XPBooster1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin5XPBooster2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin5XPBoosterMultiplier1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin5XPBoosterMultiplier2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin5BonusWheel1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin5BonusWheel2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin5EpicWheel1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin5EpicWheel2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin5ContestBooster1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		void SendBonusWin5ContestBooster2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		/// <summary>
		/// "xp_booster_timer" is sent to _bonusWin_5_new here, like the other reward keys for slot
		/// 5.
		/// </summary>
		void SendBonusWin5XPBoosterTimer1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin5XPBoosterTimer2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin5ContestBoosterMultiplier1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		void SendBonusWin5ContestBoosterMultiplier2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		void SendBonusWin5MegaWheel1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		void SendBonusWin5MegaWheel2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		void SendBonusWin5Coins1() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		void SendBonusWin5Coins2() => _bonusWin_5_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		/// <summary>
		/// The slot 5 duration keys go to _bonusWin_5_newXPDuration, which is read fresh on each
		/// call. If the field is reassigned, the next call uses the new node's state machine.
		/// </summary>
		void SendBonusWin5XPDurationHours1() => _bonusWin_5_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		void SendBonusWin5XPDurationHours2() => _bonusWin_5_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		void SendBonusWin5XPDurationMinutes1() => _bonusWin_5_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		void SendBonusWin5XPDurationMinutes2() => _bonusWin_5_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		/// <summary>
		/// Slot 4 is the last block with the full layout: ten reward keys on _bonusWin_4_new,
		/// followed by the duration pair on _bonusWin_4_newXPDuration.
		/// </summary>
		void SendBonusWin4Jackpot1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin4Jackpot2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin4XPBooster1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin4XPBooster2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin4XPBoosterMultiplier1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin4XPBoosterMultiplier2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin4BonusWheel1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin4BonusWheel2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin4EpicWheel1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin4EpicWheel2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin4ContestBooster1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		void SendBonusWin4ContestBooster2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		void SendBonusWin4XPBoosterTimer1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin4XPBoosterTimer2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin4ContestBoosterMultiplier1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		void SendBonusWin4ContestBoosterMultiplier2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster_multiplier"));
		void SendBonusWin4MegaWheel1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		void SendBonusWin4MegaWheel2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("mega_wheel"));
		void SendBonusWin4Coins1() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		void SendBonusWin4Coins2() => _bonusWin_4_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("coins"));
		/// <summary>
		/// The slot 4 duration methods are the final "hours" and "minutes" senders in this part of
		/// the class.
		/// </summary>
		void SendBonusWin4XPDurationHours1() => _bonusWin_4_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		void SendBonusWin4XPDurationHours2() => _bonusWin_4_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("hours"));
		void SendBonusWin4XPDurationMinutes1() => _bonusWin_4_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		void SendBonusWin4XPDurationMinutes2() => _bonusWin_4_newXPDuration.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("minutes"));
		/// <summary>
		/// Slot 3 keeps the same order and pair naming, from jackpot through xp_booster_timer. All
		/// of these go to _bonusWin_3_new.
		/// </summary>
		void SendBonusWin3Jackpot1() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin3Jackpot2() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("jackpot"));
		void SendBonusWin3XPBooster1() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin3XPBooster2() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster"));
		void SendBonusWin3XPBoosterMultiplier1() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin3XPBoosterMultiplier2() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_multiplier"));
		void SendBonusWin3BonusWheel1() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin3BonusWheel2() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("bonus_wheel"));
		void SendBonusWin3EpicWheel1() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin3EpicWheel2() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("epic_wheel"));
		void SendBonusWin3ContestBooster1() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		void SendBonusWin3ContestBooster2() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("contest_booster"));
		/// <summary>
		/// The slot 3 timer pair uses the same key string as every other slot's timer methods. Only
		/// the field the event is sent to, _bonusWin_3_new, tells the slots apart.
		/// </summary>
		void SendBonusWin3XPBoosterTimer1() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
		void SendBonusWin3XPBoosterTimer2() => _bonusWin_3_new.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string> ("xp_booster_timer"));
	}
}
