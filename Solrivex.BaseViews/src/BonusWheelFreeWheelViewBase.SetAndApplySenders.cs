/*
 * Drives the state machines of six bonus-win nodes and their paired duration nodes by sending
 * string-keyed events. Each parameterless method builds a new ParamEvent<string> carrying one
 * fixed key and passes it to SendEvent on the StateMachine of one protected Node field. No method
 * reads state, returns a value or calls another method. The twelve Node fields are the only shared
 * state, and nothing here assigns them, so they must be set before any sender runs. Set and Apply
 * methods come in pairs with identical bodies, so choosing one over the other, or the order of
 * calls, does not change the event sent.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	/// <summary>
	/// The class derives from Node, so a view built on it is itself a scene node that also holds
	/// references to the twelve nodes it signals. The sender methods have no access modifier, which
	/// makes them private in C#. Only code inside this class can call them; derived classes can
	/// reach the protected fields but not these methods.
	/// </summary>
	public class BonusWheelFreeWheelViewBase : Node
	{
		/// <summary>
		/// Target for the win-node events of slot 7. Unlike slots 6 to 2, it receives no jackpot or
		/// xp_booster event from this class, only the other eight keys.
		/// </summary>
		protected Node _bonusWin_7;
		/// <summary>
		/// Receives only the hours and minutes events for slot 7. Because it is a separate node, a
		/// duration event never reaches _bonusWin_7's own state machine, and an item event never
		/// reaches this one.
		/// </summary>
		protected Node _bonusWin_7XPDuration;
		/// <summary>
		/// _bonusWin_6 through _bonusWin_2 each receive the same ten keys. There is no _bonusWin_1
		/// field, so the numbering runs from 7 down to 2, giving six win nodes and six duration
		/// nodes in all.
		/// </summary>
		protected Node _bonusWin_6;
		/// <summary>
		/// Each XPDuration field is paired with the win field of the same number and gets only the
		/// hours and minutes senders of that number's block.
		/// </summary>
		protected Node _bonusWin_6XPDuration;
		protected Node _bonusWin_5;
		protected Node _bonusWin_5XPDuration;
		protected Node _bonusWin_4;
		protected Node _bonusWin_4XPDuration;
		protected Node _bonusWin_3;
		protected Node _bonusWin_3XPDuration;
		protected Node _bonusWin_2;
		protected Node _bonusWin_2XPDuration;

		/// <summary>
		/// Every sender dereferences its field on each call, so a field that is still null throws
		/// NullReferenceException at the call site instead of doing nothing. A new event object is
		/// allocated on every call, so calling the same sender twice sends two separate events with
		/// the same key.
		/// </summary>
		void SetBonusWin7XpBoosterMultiplier() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		/// <summary>
		/// The body is identical to SetBonusWin7XpBoosterMultiplier. The same pairing holds for
		/// every Set/Apply pair below, so editing the key in only one method of a pair makes the
		/// two send different events.
		/// </summary>
		void ApplyBonusWin7XpBoosterMultiplier() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		/// <summary>
		/// Each key is a plain string literal with no shared constant. A typo compiles without
		/// error, and changing a key here changes it only for this one method, not for the same key
		/// in the other blocks.
		/// </summary>
		void SetBonusWin7BonusWheel() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void ApplyBonusWin7BonusWheel() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		/// <summary>
		/// epic_wheel, bonus_wheel and mega_wheel are three distinct keys sent to the same
		/// _bonusWin_7 state machine. Each call sends exactly one of them, never a combination.
		/// </summary>
		void SetBonusWin7EpicWheel() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void ApplyBonusWin7EpicWheel() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		/// <summary>
		/// SetBonusWin7ContestBooster sends "contest_booster", and
		/// SetBonusWin7ContestBoosterMultiplier sends "contest_booster_multiplier". These are
		/// different strings to the receiver even though one begins with the other.
		/// </summary>
		void SetBonusWin7ContestBooster() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void ApplyBonusWin7ContestBooster() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		/// <summary>
		/// Despite "timer" in its key, this event goes to _bonusWin_7 itself, not to
		/// _bonusWin_7XPDuration. Only hours and minutes are routed to the duration node.
		/// </summary>
		void SetBonusWin7XpBoosterTimer() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void ApplyBonusWin7XpBoosterTimer() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		/// <summary>
		/// Within each block the keys keep the same relative order: xp_booster_multiplier,
		/// bonus_wheel, epic_wheel, contest_booster, xp_booster_timer, contest_booster_multiplier,
		/// mega_wheel, coins. Keeping that order makes a missing pair easy to spot when comparing
		/// blocks.
		/// </summary>
		void SetBonusWin7ContestBoosterMultiplier() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void ApplyBonusWin7ContestBoosterMultiplier() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SetBonusWin7MegaWheel() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void ApplyBonusWin7MegaWheel() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		/// <summary>
		/// coins is the last win-node key for slot 7. After it, the slot 7 block switches targets
		/// to the duration node.
		/// </summary>
		void SetBonusWin7Coins() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void ApplyBonusWin7Coins() => _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// hours and minutes are the only two keys any XPDuration node receives from this class.
		/// Each call sends one of them, and no method here sends both, so showing both requires two
		/// calls.
		/// </summary>
		void SetBonusWin7DurationHours() => _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void ApplyBonusWin7DurationHours() => _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SetBonusWin7DurationMinutes() => _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void ApplyBonusWin7DurationMinutes() => _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// Slot 6 starts the ten-key pattern with jackpot and xp_booster, which _bonusWin_7 never
		/// receives here. The same eight keys as slot 7 follow in the same order, so slot 6 has
		/// twelve Set/Apply pairs to slot 7's ten.
		/// </summary>
		void SetBonusWin6Jackpot() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void ApplyBonusWin6Jackpot() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		/// <summary>
		/// xp_booster, xp_booster_multiplier and xp_booster_timer are three separate keys on
		/// _bonusWin_6's state machine. This one carries neither suffix.
		/// </summary>
		void SetBonusWin6XpBooster() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void ApplyBonusWin6XpBooster() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SetBonusWin6XpBoosterMultiplier() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void ApplyBonusWin6XpBoosterMultiplier() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SetBonusWin6BonusWheel() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void ApplyBonusWin6BonusWheel() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SetBonusWin6EpicWheel() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void ApplyBonusWin6EpicWheel() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SetBonusWin6ContestBooster() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void ApplyBonusWin6ContestBooster() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SetBonusWin6XpBoosterTimer() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void ApplyBonusWin6XpBoosterTimer() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SetBonusWin6ContestBoosterMultiplier() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void ApplyBonusWin6ContestBoosterMultiplier() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SetBonusWin6MegaWheel() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void ApplyBonusWin6MegaWheel() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SetBonusWin6Coins() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void ApplyBonusWin6Coins() => _bonusWin_6.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Routed to _bonusWin_6XPDuration rather than _bonusWin_6, matching the slot 7 layout. The
		/// duration node for a slot is always the field whose number matches.
		/// </summary>
		void SetBonusWin6DurationHours() => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void ApplyBonusWin6DurationHours() => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SetBonusWin6DurationMinutes() => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void ApplyBonusWin6DurationMinutes() => _bonusWin_6XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// The _bonusWin_5 block repeats _bonusWin_6's ten win keys and two duration keys exactly;
		/// only the target fields differ. Adding a new key for every slot means adding a Set/Apply
		/// pair to each block it applies to, up to six places.
		/// </summary>
		void SetBonusWin5Jackpot() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void ApplyBonusWin5Jackpot() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SetBonusWin5XpBooster() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void ApplyBonusWin5XpBooster() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SetBonusWin5XpBoosterMultiplier() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void ApplyBonusWin5XpBoosterMultiplier() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SetBonusWin5BonusWheel() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void ApplyBonusWin5BonusWheel() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SetBonusWin5EpicWheel() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void ApplyBonusWin5EpicWheel() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SetBonusWin5ContestBooster() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void ApplyBonusWin5ContestBooster() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SetBonusWin5XpBoosterTimer() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void ApplyBonusWin5XpBoosterTimer() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SetBonusWin5ContestBoosterMultiplier() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void ApplyBonusWin5ContestBoosterMultiplier() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SetBonusWin5MegaWheel() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void ApplyBonusWin5MegaWheel() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SetBonusWin5Coins() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void ApplyBonusWin5Coins() => _bonusWin_5.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Slot 5 duration events go to _bonusWin_5XPDuration. If that field is unset while
		/// _bonusWin_5 is set, only these two pairs throw.
		/// </summary>
		void SetBonusWin5DurationHours() => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void ApplyBonusWin5DurationHours() => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SetBonusWin5DurationMinutes() => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void ApplyBonusWin5DurationMinutes() => _bonusWin_5XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// The _bonusWin_4 block has the same twelve pairs in the same order as slots 6 and 5.
		/// </summary>
		void SetBonusWin4Jackpot() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void ApplyBonusWin4Jackpot() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SetBonusWin4XpBooster() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void ApplyBonusWin4XpBooster() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SetBonusWin4XpBoosterMultiplier() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void ApplyBonusWin4XpBoosterMultiplier() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SetBonusWin4BonusWheel() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void ApplyBonusWin4BonusWheel() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SetBonusWin4EpicWheel() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void ApplyBonusWin4EpicWheel() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SetBonusWin4ContestBooster() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void ApplyBonusWin4ContestBooster() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SetBonusWin4XpBoosterTimer() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void ApplyBonusWin4XpBoosterTimer() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SetBonusWin4ContestBoosterMultiplier() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void ApplyBonusWin4ContestBoosterMultiplier() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SetBonusWin4MegaWheel() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void ApplyBonusWin4MegaWheel() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SetBonusWin4Coins() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void ApplyBonusWin4Coins() => _bonusWin_4.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Duration senders for slot 4 target _bonusWin_4XPDuration with the same two keys as every
		/// other slot.
		/// </summary>
		void SetBonusWin4DurationHours() => _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void ApplyBonusWin4DurationHours() => _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SetBonusWin4DurationMinutes() => _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void ApplyBonusWin4DurationMinutes() => _bonusWin_4XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// The _bonusWin_3 block again sends the jackpot and xp_booster keys first, then the shared
		/// eight.
		/// </summary>
		void SetBonusWin3Jackpot() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void ApplyBonusWin3Jackpot() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SetBonusWin3XpBooster() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void ApplyBonusWin3XpBooster() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SetBonusWin3XpBoosterMultiplier() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void ApplyBonusWin3XpBoosterMultiplier() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SetBonusWin3BonusWheel() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void ApplyBonusWin3BonusWheel() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SetBonusWin3EpicWheel() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void ApplyBonusWin3EpicWheel() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SetBonusWin3ContestBooster() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void ApplyBonusWin3ContestBooster() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SetBonusWin3XpBoosterTimer() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void ApplyBonusWin3XpBoosterTimer() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SetBonusWin3ContestBoosterMultiplier() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void ApplyBonusWin3ContestBoosterMultiplier() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SetBonusWin3MegaWheel() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void ApplyBonusWin3MegaWheel() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SetBonusWin3Coins() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void ApplyBonusWin3Coins() => _bonusWin_3.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// Slot 3 hours and minutes go to _bonusWin_3XPDuration, each as a separately allocated
		/// event per call.
		/// </summary>
		void SetBonusWin3DurationHours() => _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void ApplyBonusWin3DurationHours() => _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void SetBonusWin3DurationMinutes() => _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void ApplyBonusWin3DurationMinutes() => _bonusWin_3XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		/// <summary>
		/// _bonusWin_2 is the lowest-numbered target. Its block matches slots 6 to 3 key for key,
		/// so slots 6 through 2 each end up with twenty-four sender methods.
		/// </summary>
		void SetBonusWin2Jackpot() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void ApplyBonusWin2Jackpot() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
		void SetBonusWin2XpBooster() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void ApplyBonusWin2XpBooster() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
		void SetBonusWin2XpBoosterMultiplier() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void ApplyBonusWin2XpBoosterMultiplier() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
		void SetBonusWin2BonusWheel() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void ApplyBonusWin2BonusWheel() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
		void SetBonusWin2EpicWheel() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void ApplyBonusWin2EpicWheel() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
		void SetBonusWin2ContestBooster() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void ApplyBonusWin2ContestBooster() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
		void SetBonusWin2XpBoosterTimer() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void ApplyBonusWin2XpBoosterTimer() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
		void SetBonusWin2ContestBoosterMultiplier() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void ApplyBonusWin2ContestBoosterMultiplier() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
		void SetBonusWin2MegaWheel() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void ApplyBonusWin2MegaWheel() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
		void SetBonusWin2Coins() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		void ApplyBonusWin2Coins() => _bonusWin_2.StateMachine.SendEvent(new ParamEvent<string>("coins"));
		/// <summary>
		/// These are the last duration senders. Across the class there are 140 methods: 20 for slot
		/// 7 (ten pairs) and 24 for each of slots 6 to 2 (twelve pairs).
		/// </summary>
		void SetBonusWin2DurationHours() => _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		void ApplyBonusWin2DurationHours() => _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
		/// <summary>
		/// As with every method above, ApplyBonusWin2DurationMinutes on the next line sends the
		/// same "minutes" event to the same node as this Set method.
		/// </summary>
		void SetBonusWin2DurationMinutes() => _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
		void ApplyBonusWin2DurationMinutes() => _bonusWin_2XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
	}
}
