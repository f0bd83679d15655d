/*
 * Sends named string events to the StateMachine of six fields of this partial class:
 * _hotDealController, _btnPlay, _collectPositionStates, _collectStates, _puzzleBtn_14 and
 * _puzzleBtn_14shineStates. Every event has two public entry points. The plain form logs a line
 * and hands the send to ContextMarshaller.MarshalAsync together with Game. The _Sync form takes a
 * marshal flag: true routes the send through ContextMarshaller.Marshal, and false calls SendEvent
 * directly on the caller's thread. No method returns anything or reads a reply from the state
 * machine, so callers learn nothing here about how an event was handled.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public partial class PuzzleHlViewBase : Node
    {
		/// <summary>
		/// Logs first, then passes a lambda to ContextMarshaller.MarshalAsync and discards whatever
		/// that call returns, so nothing is awaited or inspected here. The lambda reads the
		/// _hotDealController field when it runs, not when it is handed over. If the field is
		/// reassigned in between, the new object's StateMachine receives hotDealController_hide,
		/// and if it is null the exception surfaces where the lambda executes.
		/// </summary>
		public void hotDealController_hotDealController_hide() 
		{
		   Log.Info("Sending event hotDealController hotDealController_hide");
		   ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
		}
		/// <summary>
		/// The marshal parameter defaults to true, so a bare call goes through
		/// ContextMarshaller.Marshal with Game rather than through MarshalAsync. Passing false
		/// bypasses ContextMarshaller entirely and calls SendEvent on whatever thread the caller is
		/// on.
		/// </summary>
		public void hotDealController_hotDealController_hide_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event hotDealController hotDealController_hide");
			   ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
		   }
		   else
		   {
			   // This branch has no Log.Info call, so an event sent with marshal false leaves no
			   // "Sending event" line in the log, unlike both marshalled paths.
			   _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide"));
		   }
		}
		/// <summary>
		/// Same shape as the hide method, with a different event string and the same
		/// _hotDealController target. The string is passed unchanged to SendEvent, and the compiler
		/// cannot check it against the state machine, so a mistyped name still compiles.
		/// </summary>
		public void hotDealController_hotDealController_booster_0() 
		{
		   Log.Info("Sending event hotDealController hotDealController_booster_0");
		   ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
		}
		/// <summary>
		/// Both branches build their own new ParamEvent, so no event object is shared between calls
		/// or between the marshalled and direct paths.
		/// </summary>
		public void hotDealController_hotDealController_booster_0_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event hotDealController hotDealController_booster_0");
			   ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
		   }
		   else
		   {
			   _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
		   }
		}
		/// <summary>
		/// btnPlay and puzzleBtn_14 both receive events named dis and up. The strings are
		/// identical, but each method sends to its own field's StateMachine, so the method chosen
		/// decides the target, not the event text.
		/// </summary>
		public void btnPlay_dis() 
		{
		   Log.Info("Sending event btnPlay dis");
		   ContextMarshaller.MarshalAsync(Game, () => _btnPlay.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		/// <summary>
		/// With marshal true the log line is written before Marshal is called, so the log entry
		/// appears even if the send itself later throws.
		/// </summary>
		public void btnPlay_dis_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event btnPlay dis");
			   ContextMarshaller.Marshal(Game, () => _btnPlay.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		   }
		   else
		   {
			   _btnPlay.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		   }
		}
		/// <summary>
		/// Sends up to _btnPlay only. puzzleBtn_14_up is a separate call, so lifting both buttons
		/// takes two calls, and with MarshalAsync those become two independent lambdas.
		/// </summary>
		public void btnPlay_up() 
		{
		   Log.Info("Sending event btnPlay up");
		   ContextMarshaller.MarshalAsync(Game, () => _btnPlay.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		/// <summary>
		/// The direct path (marshal false) runs SendEvent before this method returns. The
		/// marshalled path leaves the timing to ContextMarshaller.Marshal.
		/// </summary>
		public void btnPlay_up_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event btnPlay up");
			   ContextMarshaller.Marshal(Game, () => _btnPlay.StateMachine.SendEvent(new ParamEvent<string>("up")));
		   }
		   else
		   {
			   _btnPlay.StateMachine.SendEvent(new ParamEvent<string>("up"));
		   }
		}
		/// <summary>
		/// The collectPositionStates methods cover position_0 through position_14 plus
		/// position_hide, one method per string. No method takes the position as a parameter, so a
		/// caller holding, for example, 14 at run time must itself select
		/// collectPositionStates_position_14.
		/// </summary>
		public void collectPositionStates_position_14() 
		{
		   Log.Info("Sending event collectPositionStates position_14");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_14")));
		}
		/// <summary>
		/// Identical to the other _Sync variants apart from the event string. Changing the string
		/// in one branch and not the others would make the marshalled and direct paths send
		/// different events.
		/// </summary>
		public void collectPositionStates_position_14_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_14");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_14")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_14"));
		   }
		}
		/// <summary>
		/// Declaration order here runs 14, then 10 to 13, then descending pairs. It has no effect,
		/// since each method is self-contained and shares only the _collectPositionStates field.
		/// </summary>
		public void collectPositionStates_position_10() 
		{
		   Log.Info("Sending event collectPositionStates position_10");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_10")));
		}
		/// <summary>
		/// The default true marshals the send. A caller already running inside a lambda given to
		/// ContextMarshaller can pass false to avoid handing the work over a second time.
		/// </summary>
		public void collectPositionStates_position_10_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_10");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_10")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_10"));
		   }
		}
		/// <summary>
		/// Each call creates a fresh ParamEvent carrying "position_11". Nothing is cached, so
		/// repeated calls send repeated, independent events.
		/// </summary>
		public void collectPositionStates_position_11() 
		{
		   Log.Info("Sending event collectPositionStates position_11");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_11")));
		}
		public void collectPositionStates_position_11_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_11");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_11")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_11"));
		   }
		}
		/// <summary>
		/// Sends "position_12" through MarshalAsync. Two async position calls in a row create two
		/// separate lambdas, and the order in which they run depends on ContextMarshaller, not on
		/// this class.
		/// </summary>
		public void collectPositionStates_position_12() 
		{
		   Log.Info("Sending event collectPositionStates position_12");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_12")));
		}
		public void collectPositionStates_position_12_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_12");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_12")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_12"));
		   }
		}
		/// <summary>
		/// The logged text, "collectPositionStates position_13", is the field name followed by the
		/// event string. Keep it in step with the string sent below, or the log will name the wrong
		/// event.
		/// </summary>
		public void collectPositionStates_position_13() 
		{
		   Log.Info("Sending event collectPositionStates position_13");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_13")));
		}
		public void collectPositionStates_position_13_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_13");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_13")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_13"));
		   }
		}
		/// <summary>
		/// Sends "position_8" asynchronously. Like every plain form here, the method returns before
		/// the state machine has necessarily processed the event.
		/// </summary>
		public void collectPositionStates_position_8() 
		{
		   Log.Info("Sending event collectPositionStates position_8");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_8")));
		}
		/// <summary>
		/// marshal false sends immediately on the calling thread. This is the only path whose
		/// effect is certain to have happened when the method returns.
		/// </summary>
		public void collectPositionStates_position_8_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_8");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_8")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_8"));
		   }
		}
		/// <summary>
		/// Sends "position_9" to the same _collectPositionStates machine that receives every other
		/// position string, so the most recent position event processed is the one that counts for
		/// that machine.
		/// </summary>
		public void collectPositionStates_position_9() 
		{
		   Log.Info("Sending event collectPositionStates position_9");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_9")));
		}
		public void collectPositionStates_position_9_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_9");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_9")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_9"));
		   }
		}
		/// <summary>
		/// Same pattern for "position_6": a log line, then a lambda handed to MarshalAsync with
		/// Game.
		/// </summary>
		public void collectPositionStates_position_6() 
		{
		   Log.Info("Sending event collectPositionStates position_6");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_6")));
		}
		public void collectPositionStates_position_6_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_6");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_6")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_6"));
		   }
		}
		/// <summary>
		/// Sends "position_7". The method name and the event string both carry the 7, and the
		/// compiler does not tie them together.
		/// </summary>
		public void collectPositionStates_position_7() 
		{
		   Log.Info("Sending event collectPositionStates position_7");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_7")));
		}
		public void collectPositionStates_position_7_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_7");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_7")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_7"));
		   }
		}
		/// <summary>
		/// Sends "position_4" through the asynchronous path, logging before hand-off.
		/// </summary>
		public void collectPositionStates_position_4() 
		{
		   Log.Info("Sending event collectPositionStates position_4");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_4")));
		}
		public void collectPositionStates_position_4_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_4");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_4")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_4"));
		   }
		}
		/// <summary>
		/// Sends "position_5". Nothing here validates that the receiving state machine recognises
		/// this string.
		/// </summary>
		public void collectPositionStates_position_5() 
		{
		   Log.Info("Sending event collectPositionStates position_5");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_5")));
		}
		public void collectPositionStates_position_5_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_5");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_5")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_5"));
		   }
		}
		/// <summary>
		/// Sends "position_2" asynchronously via ContextMarshaller.MarshalAsync and Game.
		/// </summary>
		public void collectPositionStates_position_2() 
		{
		   Log.Info("Sending event collectPositionStates position_2");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_2")));
		}
		public void collectPositionStates_position_2_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_2");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_2")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_2"));
		   }
		}
		/// <summary>
		/// Sends "position_3". Its _Sync partner below follows the same branch layout as every
		/// other _Sync method.
		/// </summary>
		public void collectPositionStates_position_3() 
		{
		   Log.Info("Sending event collectPositionStates position_3");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_3")));
		}
		public void collectPositionStates_position_3_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_3");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_3")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_3"));
		   }
		}
		/// <summary>
		/// Sends "position_0", the lowest index in this set, with the same log-then-marshal steps
		/// as the others.
		/// </summary>
		public void collectPositionStates_position_0() 
		{
		   Log.Info("Sending event collectPositionStates position_0");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_0")));
		}
		/// <summary>
		/// No range check or index logic exists here. position_0 is simply another fixed string
		/// sent to _collectPositionStates.
		/// </summary>
		public void collectPositionStates_position_0_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_0");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_0")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_0"));
		   }
		}
		/// <summary>
		/// Sends "position_1" asynchronously. The paired _Sync method follows.
		/// </summary>
		public void collectPositionStates_position_1() 
		{
		   Log.Info("Sending event collectPositionStates position_1");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_1")));
		}
		public void collectPositionStates_position_1_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_1");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_1")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_1"));
		   }
		}
		/// <summary>
		/// position_hide goes to the same _collectPositionStates machine as the numbered positions,
		/// not to a separate hide target.
		/// </summary>
		public void collectPositionStates_position_hide() 
		{
		   Log.Info("Sending event collectPositionStates position_hide");
		   ContextMarshaller.MarshalAsync(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_hide")));
		}
		/// <summary>
		/// Choose this form when the hide must be issued before the caller continues. Only marshal
		/// false guarantees that directly, since Marshal's timing belongs to ContextMarshaller.
		/// </summary>
		public void collectPositionStates_position_hide_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectPositionStates position_hide");
			   ContextMarshaller.Marshal(Game, () => _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_hide")));
		   }
		   else
		   {
			   _collectPositionStates.StateMachine.SendEvent(new ParamEvent<string>("position_hide"));
		   }
		}
		/// <summary>
		/// The collectStates methods send six different strings to _collectStates: collect_show,
		/// collect_static, collect_hide, collect_show_text, collect_show_textBtn and collect_empty.
		/// These are a different field and state machine from _collectPositionStates, so changing
		/// what is shown and where it sits takes separate calls.
		/// </summary>
		public void collectStates_collect_show() 
		{
		   Log.Info("Sending event collectStates collect_show");
		   ContextMarshaller.MarshalAsync(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_show")));
		}
		/// <summary>
		/// Same marshal-flag branching as the other _Sync methods. The default true goes through
		/// Marshal with Game.
		/// </summary>
		public void collectStates_collect_show_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectStates collect_show");
			   ContextMarshaller.Marshal(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_show")));
		   }
		   else
		   {
			   _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_show"));
		   }
		}
		/// <summary>
		/// Sends "collect_static" asynchronously. Any sequencing against a preceding collect_show
		/// call depends on ContextMarshaller running the lambdas in the order they were given.
		/// </summary>
		public void collectStates_collect_static() 
		{
		   Log.Info("Sending event collectStates collect_static");
		   ContextMarshaller.MarshalAsync(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_static")));
		}
		public void collectStates_collect_static_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectStates collect_static");
			   ContextMarshaller.Marshal(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_static")));
		   }
		   else
		   {
			   _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_static"));
		   }
		}
		/// <summary>
		/// Sends "collect_hide" to _collectStates. It does not touch _collectPositionStates, which
		/// has its own position_hide.
		/// </summary>
		public void collectStates_collect_hide() 
		{
		   Log.Info("Sending event collectStates collect_hide");
		   ContextMarshaller.MarshalAsync(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_hide")));
		}
		public void collectStates_collect_hide_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectStates collect_hide");
			   ContextMarshaller.Marshal(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_hide")));
		   }
		   else
		   {
			   _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_hide"));
		   }
		}
		/// <summary>
		/// collect_show_text and collect_show_textBtn are distinct strings sent by distinct
		/// methods. Neither is built from the other at run time.
		/// </summary>
		public void collectStates_collect_show_text() 
		{
		   Log.Info("Sending event collectStates collect_show_text");
		   ContextMarshaller.MarshalAsync(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_show_text")));
		}
		public void collectStates_collect_show_text_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectStates collect_show_text");
			   ContextMarshaller.Marshal(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_show_text")));
		   }
		   else
		   {
			   _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_show_text"));
		   }
		}
		/// <summary>
		/// Sends "collect_show_textBtn". The name is case-sensitive as written, so the capital B is
		/// part of the event string.
		/// </summary>
		public void collectStates_collect_show_textBtn() 
		{
		   Log.Info("Sending event collectStates collect_show_textBtn");
		   ContextMarshaller.MarshalAsync(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_show_textBtn")));
		}
		/// <summary>
		/// With marshal false this skips the log as well as ContextMarshaller, matching every other
		/// direct branch in this class.
		/// </summary>
		public void collectStates_collect_show_textBtn_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectStates collect_show_textBtn");
			   ContextMarshaller.Marshal(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_show_textBtn")));
		   }
		   else
		   {
			   _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_show_textBtn"));
		   }
		}
		/// <summary>
		/// Sends "collect_empty" asynchronously to _collectStates.
		/// </summary>
		public void collectStates_collect_empty() 
		{
		   Log.Info("Sending event collectStates collect_empty");
		   ContextMarshaller.MarshalAsync(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_empty")));
		}
		public void collectStates_collect_empty_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event collectStates collect_empty");
			   ContextMarshaller.Marshal(Game, () => _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_empty")));
		   }
		   else
		   {
			   _collectStates.StateMachine.SendEvent(new ParamEvent<string>("collect_empty"));
		   }
		}
		/// <summary>
		/// The puzzleBtn_14 methods send up, hide, hideAnim and dis to _puzzleBtn_14. Its shine
		/// effects live in a separate field, _puzzleBtn_14shineStates, with its own methods further
		/// down.
		/// </summary>
		public void puzzleBtn_14_up() 
		{
		   Log.Info("Sending event puzzleBtn_14 up");
		   ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void puzzleBtn_14_up_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event puzzleBtn_14 up");
			   ContextMarshaller.Marshal(Game, () => _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("up")));
		   }
		   else
		   {
			   _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("up"));
		   }
		}
		/// <summary>
		/// hide and hideAnim are separate strings and separate methods. This method sends only
		/// "hide", never "hideAnim".
		/// </summary>
		public void puzzleBtn_14_hide() 
		{
		   Log.Info("Sending event puzzleBtn_14 hide");
		   ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void puzzleBtn_14_hide_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event puzzleBtn_14 hide");
			   ContextMarshaller.Marshal(Game, () => _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		   }
		   else
		   {
			   _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		   }
		}
		/// <summary>
		/// Sends "hideAnim" to _puzzleBtn_14 through MarshalAsync. It does not also send any shine
		/// event, so hiding the shine needs its own call.
		/// </summary>
		public void puzzleBtn_14_hideAnim() 
		{
		   Log.Info("Sending event puzzleBtn_14 hideAnim");
		   ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
		}
		public void puzzleBtn_14_hideAnim_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event puzzleBtn_14 hideAnim");
			   ContextMarshaller.Marshal(Game, () => _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("hideAnim")));
		   }
		   else
		   {
			   _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("hideAnim"));
		   }
		}
		/// <summary>
		/// Sends "dis" to _puzzleBtn_14. btnPlay_dis sends the same string to a different state
		/// machine.
		/// </summary>
		public void puzzleBtn_14_dis() 
		{
		   Log.Info("Sending event puzzleBtn_14 dis");
		   ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void puzzleBtn_14_dis_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event puzzleBtn_14 dis");
			   ContextMarshaller.Marshal(Game, () => _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		   }
		   else
		   {
			   _puzzleBtn_14.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		   }
		}
		/// <summary>
		/// Targets _puzzleBtn_14shineStates, not _puzzleBtn_14. Changing the button and its shine
		/// together means two calls and, on the async path, two independently scheduled lambdas.
		/// </summary>
		public void puzzleBtn_14shineStates_shine_show() 
		{
		   Log.Info("Sending event puzzleBtn_14shineStates shine_show");
		   ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
		}
		public void puzzleBtn_14shineStates_shine_show_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event puzzleBtn_14shineStates shine_show");
			   ContextMarshaller.Marshal(Game, () => _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show")));
		   }
		   else
		   {
			   _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_show"));
		   }
		}
		/// <summary>
		/// Sends "shine_hide" asynchronously. It leaves the button's own state machine unchanged.
		/// </summary>
		public void puzzleBtn_14shineStates_shine_hide() 
		{
		   Log.Info("Sending event puzzleBtn_14shineStates shine_hide");
		   ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
		}
		public void puzzleBtn_14shineStates_shine_hide_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event puzzleBtn_14shineStates shine_hide");
			   ContextMarshaller.Marshal(Game, () => _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide")));
		   }
		   else
		   {
			   _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_hide"));
		   }
		}
		/// <summary>
		/// Sends "shine_static", with the same log-then-MarshalAsync sequence as every other plain
		/// form.
		/// </summary>
		public void puzzleBtn_14shineStates_shine_static() 
		{
		   Log.Info("Sending event puzzleBtn_14shineStates shine_static");
		   ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
		}
		public void puzzleBtn_14shineStates_shine_static_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event puzzleBtn_14shineStates shine_static");
			   ContextMarshaller.Marshal(Game, () => _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static")));
		   }
		   else
		   {
			   _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_static"));
		   }
		}
		/// <summary>
		/// Sends "shine_empty", the last of the four shine strings handled here: shine_show,
		/// shine_hide, shine_static and shine_empty.
		/// </summary>
		public void puzzleBtn_14shineStates_shine_empty() 
		{
		   Log.Info("Sending event puzzleBtn_14shineStates shine_empty");
		   ContextMarshaller.MarshalAsync(Game, () => _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
		}
		/// <summary>
		/// Like every _Sync method, it logs only when marshal is true and sends a freshly
		/// constructed ParamEvent in either branch.
		/// </summary>
		public void puzzleBtn_14shineStates_shine_empty_Sync(bool marshal = true)
		{
		   if (marshal)
		   {
			   Log.Info("Sending event puzzleBtn_14shineStates shine_empty");
			   ContextMarshaller.Marshal(Game, () => _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty")));
		   }
		   else
		   {
			   _puzzleBtn_14shineStates.StateMachine.SendEvent(new ParamEvent<string>("shine_empty"));
		   }
		}
    }
}
