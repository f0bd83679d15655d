/*
 * Holds a set of parameterless private handlers, each of which builds one ParamEvent<string>
 * around a fixed string and sends it through the StateMachine of one _bonusWin field, chosen by
 * the number group in the handler's name. The _bonusWin_1 through _bonusWin_7 targets receive
 * strings from a ten-entry list running from jackpot to coins, while the matching
 * _bonusWin_NXPDuration targets receive only hours or minutes. Handlers come in adjacent pairs
 * with identical bodies, so both names in a pair send the same event to the same target. No
 * handler reads or writes any state, and handlers called one after another send their events in
 * that same order.
 */
namespace Solrivex.BaseViews
{
	public partial class BonusWheelBonusWheelViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// The _x_7_ handlers address _bonusWin_7 and differ from the longer groups: they have
		/// twelve members, suffixes 1 to 45 in steps of 4, and start at epic_wheel. Suffix k picks
		/// entry (k - 1) / 8 + 4, counting from zero, of the ten-string list used by the _x_10_
		/// group; for example 41 gives 40 / 8 + 4 = 9, which is coins.
		/// </summary>
		void _x_7_1_on_enable()
		{
			// A new ParamEvent is built on every call, so repeated calls never share one event
			// instance.
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		/// <summary>
		/// Same body as _x_7_1_on_enable; whichever of the pair runs, _bonusWin_7 receives
		/// epic_wheel.
		/// </summary>
		void _x_7_5_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		/// <summary>
		/// Suffixes 9 and 13 form the next pair and switch the string to contest_booster.
		/// </summary>
		void _x_7_9_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_7_13_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_7_17_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_7_21_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		/// <summary>
		/// contest_booster_multiplier comes from suffixes 25 and 29, entry 24 / 8 + 4 = 7 of the
		/// full list.
		/// </summary>
		void _x_7_25_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_7_29_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		/// <summary>
		/// From here the strings match the tail of the longer groups: mega_wheel for 33 and 37,
		/// then coins for 41 and 45.
		/// </summary>
		void _x_7_33_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_7_37_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_7_41_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		/// <summary>
		/// Suffix 45 ends the _x_7_ group; none of its handlers sends jackpot, xp_booster,
		/// xp_booster_multiplier or bonus_wheel.
		/// </summary>
		void _x_7_45_on_enable()
		{
			_bonusWin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		/// <summary>
		/// The _x_8_ handlers target _bonusWin_7XPDuration rather than _bonusWin_7 and use only two
		/// strings: suffix k gives hours when (k - 1) / 8 is 0 and minutes when it is 1, so 1 and 5
		/// send hours while 9 and 13 send minutes. The same four-handler shape repeats for _x_11_,
		/// _x_14_, _x_17_, _x_20_ and _x_23_, aimed at _bonusWin_6XPDuration down to
		/// _bonusWin_2XPDuration.
		/// </summary>
		void _x_8_1_on_enable()
		{
			_bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_8_5_on_enable()
		{
			_bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		/// <summary>
		/// The switch to minutes starts at suffix 9; suffix 13 repeats it.
		/// </summary>
		void _x_8_9_on_enable()
		{
			_bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		void _x_8_13_on_enable()
		{
			_bonusWin_7XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		/// <summary>
		/// The _x_10_ handlers are the full twenty-member form, aimed at _bonusWin_6 with suffixes
		/// 1 to 77 in steps of 4 and ten strings in the order jackpot, xp_booster,
		/// xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster, xp_booster_timer,
		/// contest_booster_multiplier, mega_wheel, coins. Suffix k selects entry (k - 1) / 8 with
		/// integer division; for example 33 and 37 both give 4 (32 / 8 and 36 / 8), which is
		/// epic_wheel.
		/// </summary>
		void _x_10_1_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_10_5_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_10_9_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_10_13_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_10_17_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		void _x_10_21_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		/// <summary>
		/// bonus_wheel appears only in the twenty-member groups; it is entry 3, reached by suffixes
		/// 25 and 29.
		/// </summary>
		void _x_10_25_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		void _x_10_29_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		void _x_10_33_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		void _x_10_37_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		void _x_10_41_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_10_45_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		/// <summary>
		/// xp_booster_timer, from suffixes 49 and 53, goes to _bonusWin_6 itself and not to
		/// _bonusWin_6XPDuration; hours and minutes reach that target only through the separate
		/// _x_11_ handlers.
		/// </summary>
		void _x_10_49_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_10_53_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_10_57_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_10_61_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_10_65_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_10_69_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_10_73_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		/// <summary>
		/// Suffix 77 maps to the last entry, 76 / 8 = 9, coins, and closes the _x_10_ group.
		/// </summary>
		void _x_10_77_on_enable()
		{
			_bonusWin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		/// <summary>
		/// _x_11_ mirrors _x_8_, with _bonusWin_6XPDuration as the target.
		/// </summary>
		void _x_11_1_on_enable()
		{
			_bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_11_5_on_enable()
		{
			_bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_11_9_on_enable()
		{
			_bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		void _x_11_13_on_enable()
		{
			_bonusWin_6XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		/// <summary>
		/// _x_13_ repeats the _x_10_ list and suffix mapping exactly, aimed at _bonusWin_5. Each
		/// group carries its own copies of the string literals, so a string change meant for every
		/// target has to be made in every group.
		/// </summary>
		void _x_13_1_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_13_5_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_13_9_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_13_13_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_13_17_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		void _x_13_21_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		void _x_13_25_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		void _x_13_29_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		/// <summary>
		/// Suffixes 33 and 37 send epic_wheel here as well, the same string _x_7_1 and _x_7_5 send
		/// to _bonusWin_7.
		/// </summary>
		void _x_13_33_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		void _x_13_37_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		void _x_13_41_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_13_45_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_13_49_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_13_53_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_13_57_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_13_61_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_13_65_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_13_69_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_13_73_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		void _x_13_77_on_enable()
		{
			_bonusWin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		/// <summary>
		/// _bonusWin_5XPDuration receives hours for suffixes 1 and 5 and minutes for 9 and 13.
		/// </summary>
		void _x_14_1_on_enable()
		{
			_bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_14_5_on_enable()
		{
			_bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_14_9_on_enable()
		{
			_bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		void _x_14_13_on_enable()
		{
			_bonusWin_5XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		/// <summary>
		/// _x_16_ is the same twenty-handler pattern, aimed at _bonusWin_4.
		/// </summary>
		void _x_16_1_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_16_5_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_16_9_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_16_13_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_16_17_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		void _x_16_21_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		void _x_16_25_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		void _x_16_29_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		void _x_16_33_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		void _x_16_37_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		/// <summary>
		/// Suffix 41 gives 40 / 8 = 5, contest_booster.
		/// </summary>
		void _x_16_41_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_16_45_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_16_49_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_16_53_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_16_57_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_16_61_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_16_65_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_16_69_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_16_73_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		void _x_16_77_on_enable()
		{
			_bonusWin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		/// <summary>
		/// _x_17_ stands to _x_16_ as _x_11_ stands to _x_10_, here sending to
		/// _bonusWin_4XPDuration.
		/// </summary>
		void _x_17_1_on_enable()
		{
			_bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_17_5_on_enable()
		{
			_bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_17_9_on_enable()
		{
			_bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		void _x_17_13_on_enable()
		{
			_bonusWin_4XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		/// <summary>
		/// _x_19_ applies the same mapping to _bonusWin_3; for instance, suffix 61 gives 60 / 8 =
		/// 7, contest_booster_multiplier.
		/// </summary>
		void _x_19_1_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_19_5_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_19_9_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_19_13_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_19_17_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		void _x_19_21_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		void _x_19_25_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		void _x_19_29_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		void _x_19_33_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		void _x_19_37_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		void _x_19_41_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_19_45_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_19_49_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_19_53_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_19_57_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_19_61_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_19_65_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_19_69_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_19_73_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		void _x_19_77_on_enable()
		{
			_bonusWin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		/// <summary>
		/// _bonusWin_3XPDuration handlers follow the same hours-then-minutes shape.
		/// </summary>
		void _x_20_1_on_enable()
		{
			_bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_20_5_on_enable()
		{
			_bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_20_9_on_enable()
		{
			_bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		void _x_20_13_on_enable()
		{
			_bonusWin_3XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		/// <summary>
		/// _x_22_ is the last full group, aimed at _bonusWin_2; suffix 69 gives 68 / 8 = 8,
		/// mega_wheel.
		/// </summary>
		void _x_22_1_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_22_5_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_22_9_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_22_13_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_22_17_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		void _x_22_21_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
		void _x_22_25_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		void _x_22_29_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus_wheel"));
		}
		void _x_22_33_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		void _x_22_37_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic_wheel"));
		}
		void _x_22_41_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_22_45_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster"));
		}
		void _x_22_49_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_22_53_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_timer"));
		}
		void _x_22_57_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_22_61_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contest_booster_multiplier"));
		}
		void _x_22_65_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_22_69_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega_wheel"));
		}
		void _x_22_73_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		void _x_22_77_on_enable()
		{
			_bonusWin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
		}
		/// <summary>
		/// _bonusWin_2XPDuration handlers, with the same shape as the other duration groups.
		/// </summary>
		void _x_23_1_on_enable()
		{
			_bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_23_5_on_enable()
		{
			_bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
		}
		void _x_23_9_on_enable()
		{
			_bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		void _x_23_13_on_enable()
		{
			_bonusWin_2XPDuration.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
		}
		/// <summary>
		/// _x_25_ targets _bonusWin_1 and holds five handlers, suffixes 1 to 17, covering only the
		/// first three strings of the list with the same (k - 1) / 8 mapping.
		/// </summary>
		void _x_25_1_on_enable()
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_25_5_on_enable()
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("jackpot"));
		}
		void _x_25_9_on_enable()
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		void _x_25_13_on_enable()
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster"));
		}
		/// <summary>
		/// Suffix 17 gives 16 / 8 = 2, xp_booster_multiplier, the last string this class sends to
		/// _bonusWin_1.
		/// </summary>
		void _x_25_17_on_enable()
		{
			_bonusWin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xp_booster_multiplier"));
		}
	}
}
