/*
 * Forwards parameterless callbacks to scene state machines, turning each callback into one fixed
 * string event. Each handler reads one node field, takes its StateMachine and calls SendEvent with
 * a newly allocated ParamEvent<string>. No handler reads state, branches or returns a value, so
 * the chosen string is the whole effect. Handlers come in consecutive pairs that send an identical
 * string to the same target. The targets fall into sector selectors, win displays sharing a
 * ten-value reward vocabulary, and duration displays taking hours or minutes. Every targeted field
 * must be assigned before its handler runs, since none is checked for null.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelFreeWheelViewBase : Node
    {
		/// <summary>
		/// Drives _fakeSectorValue through a short descending ladder: handler 2 selects sector_2,
		/// handlers 3 and 4 select sector_1, handlers 5 and 6 select sector_0, and handlers 7 and 8
		/// fall back to default. The number in a method name is not the sector it selects, so
		/// remapping a sector means editing the string literal; the name carries no value into the
		/// event.
		/// </summary>
		void OnProgressiveJackpotProgressiveJpEvent2()
        {
			// The string payload is all the receiving state machine gets, so it has to match an
			// event name that machine knows for the send to reach the intended state.
			_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
        }
		/// <summary>
		/// Same target and same string as the next handler, so either entry point of the pair
		/// delivers sector_1.
		/// </summary>
		void OnProgressiveJackpotProgressiveJpEvent3()
        {
			_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
        }
		void OnProgressiveJackpotProgressiveJpEvent4()
        {
			_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
        }
		/// <summary>
		/// Handlers 5 and 6 both land on sector_0, the lowest sector name this block sends.
		/// </summary>
		void OnProgressiveJackpotProgressiveJpEvent5()
        {
			_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
        }
		void OnProgressiveJackpotProgressiveJpEvent6()
        {
			_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
        }
		/// <summary>
		/// With handler 8 this closes the ladder on default, so no handler in this block sends
		/// _fakeSectorValue a sector above sector_2.
		/// </summary>
		void OnProgressiveJackpotProgressiveJpEvent7()
        {
			_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
		void OnProgressiveJackpotProgressiveJpEvent8()
        {
			_fakeSectorValue.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
		/// <summary>
		/// Starts the _normalWin block, which walks ten reward kinds in a fixed order: jackpot,
		/// xp_booster, xp_booster_multiplier, bonus_wheel, epic_wheel, contest_booster,
		/// xp_booster_timer, contest_booster_multiplier, mega_wheel, coins. There are two handlers
		/// per kind, so handlers 9 through 28 give twenty entry points. _redWin, _bonusWin_0_new
		/// and _bonusWin_15_new repeat the same order and strings, so a renamed reward event has to
		/// change in every block to keep the nodes consistent.
		/// </summary>
		void OnFbxValueEvent9()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
		void OnFbxValueEvent10()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
		/// <summary>
		/// xp_booster, xp_booster_multiplier and xp_booster_timer are three distinct events; the
		/// shared prefix creates no grouping in this code, and each is sent verbatim.
		/// </summary>
		void OnFbxValueEvent11()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
		void OnFbxValueEvent12()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
		void OnFbxValueEvent13()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
		void OnFbxValueEvent14()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
		void OnFbxValueEvent15()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
		void OnFbxValueEvent16()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
		void OnFbxValueEvent17()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
		void OnFbxValueEvent18()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
		void OnFbxValueEvent19()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
		void OnFbxValueEvent20()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
		/// <summary>
		/// xp_booster_timer is the seventh kind in the order, so it sits between contest_booster
		/// and contest_booster_multiplier rather than next to the other xp_booster events.
		/// </summary>
		void OnFbxValueEvent21()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
		void OnFbxValueEvent22()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
		void OnFbxValueEvent23()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
		void OnFbxValueEvent24()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
		void OnFbxValueEvent25()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
		void OnFbxValueEvent26()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
		/// <summary>
		/// coins is the last of the ten kinds; handlers 27 and 28 end the _normalWin reward block.
		/// </summary>
		void OnFbxValueEvent27()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
		void OnFbxValueEvent28()
        {
			_normalWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
		/// <summary>
		/// _normalWinXPDuration is a separate node from _normalWin with its own two-value
		/// vocabulary: handlers 30 and 31 send hours, and 32 and 33 send minutes. No code here
		/// sends to both nodes at once, so each node only changes when one of its own handlers
		/// runs.
		/// </summary>
		void OnFbxValueEvent30()
        {
			_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
		void OnFbxValueEvent31()
        {
			_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
		void OnFbxValueEvent32()
        {
			_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
		void OnFbxValueEvent33()
        {
			_normalWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
		/// <summary>
		/// _redWin mirrors the _normalWin block exactly, handlers 36 to 55 in the same ten-kind
		/// order. For example, 36 and 37 send jackpot just as 9 and 10 do, and 54 and 55 send coins
		/// as 27 and 28 do.
		/// </summary>
		void OnFbxValueEvent36()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
		void OnFbxValueEvent37()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
		void OnFbxValueEvent38()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
		void OnFbxValueEvent39()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
		void OnFbxValueEvent40()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
		void OnFbxValueEvent41()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
		void OnFbxValueEvent42()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
		void OnFbxValueEvent43()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
		void OnFbxValueEvent44()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
		void OnFbxValueEvent45()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
		void OnFbxValueEvent46()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
		void OnFbxValueEvent47()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
		void OnFbxValueEvent48()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
		void OnFbxValueEvent49()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
		void OnFbxValueEvent50()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
		void OnFbxValueEvent51()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
		void OnFbxValueEvent52()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
		void OnFbxValueEvent53()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
		void OnFbxValueEvent54()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
		void OnFbxValueEvent55()
        {
			_redWin.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
		/// <summary>
		/// _redWinXPDuration repeats the hours-then-minutes split: 57 and 58 send hours, and 59 and
		/// 60 send minutes.
		/// </summary>
		void OnFbxValueEvent57()
        {
			_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
		void OnFbxValueEvent58()
        {
			_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
		void OnFbxValueEvent59()
        {
			_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
		void OnFbxValueEvent60()
        {
			_redWinXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
		/// <summary>
		/// _fakeSector accepts a wider range, sector_0 through sector_15 plus default, with each
		/// value again sent by two handlers. The order is not a simple count: 62 and 63 send
		/// sector_12, 64 and 65 send sector_10, and 66 and 67 send sector_11. Handlers 68 to 73
		/// then climb through 13, 14 and 15, and from 74 the values fall one at a time from
		/// sector_9 to sector_0. Derive nothing from the handler number; read the literal.
		/// </summary>
		void OnProgressiveJackpotProgressiveJpEvent62()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
        }
		void OnProgressiveJackpotProgressiveJpEvent63()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_12"));
        }
		void OnProgressiveJackpotProgressiveJpEvent64()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
        }
		void OnProgressiveJackpotProgressiveJpEvent65()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_10"));
        }
		void OnProgressiveJackpotProgressiveJpEvent66()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
        }
		void OnProgressiveJackpotProgressiveJpEvent67()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_11"));
        }
		void OnProgressiveJackpotProgressiveJpEvent68()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
        }
		void OnProgressiveJackpotProgressiveJpEvent69()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_13"));
        }
		void OnProgressiveJackpotProgressiveJpEvent70()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
        }
		void OnProgressiveJackpotProgressiveJpEvent71()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_14"));
        }
		void OnProgressiveJackpotProgressiveJpEvent72()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
        }
		void OnProgressiveJackpotProgressiveJpEvent73()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_15"));
        }
		/// <summary>
		/// The descending run follows one rule: handler 74 + 2k sends sector_(9 − k) for k from 0
		/// to 9. For example, k = 4 gives handler 82 and sector_5, and k = 9 gives handler 92 and
		/// sector_0. The odd-numbered handler after each one sends the same value.
		/// </summary>
		void OnProgressiveJackpotProgressiveJpEvent74()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
        }
		void OnProgressiveJackpotProgressiveJpEvent75()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_9"));
        }
		void OnProgressiveJackpotProgressiveJpEvent76()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
        }
		void OnProgressiveJackpotProgressiveJpEvent77()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_8"));
        }
		void OnProgressiveJackpotProgressiveJpEvent78()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
        }
		void OnProgressiveJackpotProgressiveJpEvent79()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_7"));
        }
		void OnProgressiveJackpotProgressiveJpEvent80()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
        }
		void OnProgressiveJackpotProgressiveJpEvent81()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_6"));
        }
		void OnProgressiveJackpotProgressiveJpEvent82()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
        }
		void OnProgressiveJackpotProgressiveJpEvent83()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_5"));
        }
		void OnProgressiveJackpotProgressiveJpEvent84()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
        }
		void OnProgressiveJackpotProgressiveJpEvent85()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_4"));
        }
		void OnProgressiveJackpotProgressiveJpEvent86()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
        }
		void OnProgressiveJackpotProgressiveJpEvent87()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_3"));
        }
		void OnProgressiveJackpotProgressiveJpEvent88()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
        }
		void OnProgressiveJackpotProgressiveJpEvent89()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_2"));
        }
		void OnProgressiveJackpotProgressiveJpEvent90()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
        }
		void OnProgressiveJackpotProgressiveJpEvent91()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_1"));
        }
		void OnProgressiveJackpotProgressiveJpEvent92()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
        }
		void OnProgressiveJackpotProgressiveJpEvent93()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("sector_0"));
        }
		/// <summary>
		/// default goes through the same path as a sector name and is just another string here. On
		/// _fakeSector, as on _fakeSectorValue, it closes the block after sector_0.
		/// </summary>
		void OnProgressiveJackpotProgressiveJpEvent94()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
		void OnProgressiveJackpotProgressiveJpEvent95()
        {
			_fakeSector.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
		/// <summary>
		/// _sectors takes a two-way choice: multiplier from 97 and 98, regular from 99 and 100.
		/// Nothing here ties it to which sector _fakeSector was last sent.
		/// </summary>
		void OnFbxValueEvent97()
        {
			_sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
        }
		void OnFbxValueEvent98()
        {
			_sectors.StateMachine.SendEvent(new ParamEvent<string>("multiplier"));
        }
		void OnFbxValueEvent99()
        {
			_sectors.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        }
		void OnFbxValueEvent100()
        {
			_sectors.StateMachine.SendEvent(new ParamEvent<string>("regular"));
        }
		/// <summary>
		/// _bonusWin_0_new starts a third copy of the reward-kind block, handlers 102 to 121, using
		/// the same ten strings in the same order as _normalWin and _redWin.
		/// </summary>
		void OnFbxValueEvent102()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
		void OnFbxValueEvent103()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
		void OnFbxValueEvent104()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
		void OnFbxValueEvent105()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
		void OnFbxValueEvent106()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
		void OnFbxValueEvent107()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
		void OnFbxValueEvent108()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
		void OnFbxValueEvent109()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
		void OnFbxValueEvent110()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
		void OnFbxValueEvent111()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
		void OnFbxValueEvent112()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
		void OnFbxValueEvent113()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
		void OnFbxValueEvent114()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
		void OnFbxValueEvent115()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
		void OnFbxValueEvent116()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
		void OnFbxValueEvent117()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
		void OnFbxValueEvent118()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
		void OnFbxValueEvent119()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
		void OnFbxValueEvent120()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
		void OnFbxValueEvent121()
        {
			_bonusWin_0_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
		/// <summary>
		/// _bonusWin_0_newXPDuration follows the same pattern as the other duration nodes: 123 and
		/// 124 send hours, and 125 and 126 send minutes.
		/// </summary>
		void OnFbxValueEvent123()
        {
			_bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
		void OnFbxValueEvent124()
        {
			_bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
		void OnFbxValueEvent125()
        {
			_bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
		void OnFbxValueEvent126()
        {
			_bonusWin_0_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
		/// <summary>
		/// _bonusWin_15_new repeats the reward-kind block once more, handlers 129 to 148, so
		/// jackpot arrives from 129 and 130 and coins from 147 and 148.
		/// </summary>
		void OnFbxValueEvent129()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
		void OnFbxValueEvent130()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
		void OnFbxValueEvent131()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
		void OnFbxValueEvent132()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
        }
		void OnFbxValueEvent133()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
		void OnFbxValueEvent134()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
        }
		void OnFbxValueEvent135()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
		void OnFbxValueEvent136()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
        }
		void OnFbxValueEvent137()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
		void OnFbxValueEvent138()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
        }
		void OnFbxValueEvent139()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
		void OnFbxValueEvent140()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
        }
		void OnFbxValueEvent141()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
		void OnFbxValueEvent142()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
        }
		void OnFbxValueEvent143()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
		void OnFbxValueEvent144()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
        }
		void OnFbxValueEvent145()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
		void OnFbxValueEvent146()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
        }
		void OnFbxValueEvent147()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
		void OnFbxValueEvent148()
        {
			_bonusWin_15_new.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
		/// <summary>
		/// The duration partner of _bonusWin_15_new takes hours from 150 and 151 and minutes from
		/// 152 and 153, matching every other duration node.
		/// </summary>
		void OnFbxValueEvent150()
        {
			_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
		void OnFbxValueEvent151()
        {
			_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
        }
		void OnFbxValueEvent152()
        {
			_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
		void OnFbxValueEvent153()
        {
			_bonusWin_15_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
        }
		/// <summary>
		/// _bonusWin_14_new receives jackpot from 156 and 157, the same event name the other win
		/// nodes use for that kind, so its state machine must accept that exact string.
		/// </summary>
		void OnFbxValueEvent156()
        {
			_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
		/// <summary>
		/// This is the second jackpot entry for _bonusWin_14_new. Like every handler here, it
		/// allocates a new ParamEvent&lt;string&gt; per call and stores no reference to it.
		/// </summary>
		void OnFbxValueEvent157()
        {
			_bonusWin_14_new.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
        }
	}
}
