/*
 * Forwards named string events to the state machines held in the node fields _miniPuzzleTooltip,
 * _puzzleTooltipTextStates, _blackoutChoiceStates, _btnPlayTooltip, _balancePanelTooltip,
 * _balancePanelTooltipBtn and _puzzlePr_0 of the partial PuzzleHlViewBase class. Most events come
 * as a pair of methods. The parameterless one logs and then hands the send to
 * ContextMarshaller.MarshalAsync with the Game context. The _Sync one, by default, logs and goes
 * through ContextMarshaller.Marshal, or with marshal set to false calls SendEvent directly on the
 * calling thread without logging. Every send builds a fresh ParamEvent<string> whose payload is
 * the event name, so each literal must match a name the target state machine reacts to.
 */
using Solrivex.Common;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using MetroLog;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public partial class PuzzleHlViewBase : Node
    {
		/// <summary>
		/// Sync form of tooltip_show_8. With the default marshal true it logs and routes the send
		/// through ContextMarshaller.Marshal on Game. With false it skips both the marshalling and
		/// the log line and calls SendEvent on whatever thread the caller is on.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event miniPuzzleTooltip tooltip_show_8");
				// The lambda captures this, not the node, so _miniPuzzleTooltip is read only when
				// the marshalled delegate runs; if the field is reassigned before that, the newer
				// node receives the event.
				ContextMarshaller.Marshal(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_8")));
			}
			else
				_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_8"));
		}

		/// <summary>
		/// Parameterless form: the log entry is written on the caller's side first, and only then
		/// is the send handed to MarshalAsync. A log line therefore shows that the request was
		/// made, not that the state machine has already processed it.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_9()
		{
			Log.Info("Sending event miniPuzzleTooltip tooltip_show_9");
			ContextMarshaller.MarshalAsync(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_9")));
		}

		/// <summary>
		/// The log text is identical to the parameterless method's, so the log alone cannot tell
		/// which of the two paths sent tooltip_show_9. The marshal=false branch leaves no log entry
		/// at all.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event miniPuzzleTooltip tooltip_show_9");
				ContextMarshaller.Marshal(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_9")));
			}
			else
				_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_9"));
		}

		/// <summary>
		/// Each method repeats its event name as string literals: twice here (log text and
		/// SendEvent). Copying this pair for a new index means editing both literals consistently
		/// with the method name.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_10()
		{
			Log.Info("Sending event miniPuzzleTooltip tooltip_show_10");
			ContextMarshaller.MarshalAsync(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_10")));
		}

		/// <summary>
		/// In this _Sync form the name appears three times: the log text, the marshalled SendEvent
		/// and the direct SendEvent. Changing only one of the two SendEvent literals makes the
		/// event depend on the marshal flag.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event miniPuzzleTooltip tooltip_show_10");
				// Passes the same delegate shape as the async method, only through Marshal instead
				// of MarshalAsync; the event object is created inside the lambda, so one instance
				// exists per actual send.
				ContextMarshaller.Marshal(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_10")));
			}
			else
				_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_10"));
		}

		/// <summary>
		/// Sends tooltip_show_12 to the same _miniPuzzleTooltip machine as the other tooltip_show_N
		/// methods. Which numbered shows are valid at a given moment is decided by that machine,
		/// not checked here.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_12()
		{
			Log.Info("Sending event miniPuzzleTooltip tooltip_show_12");
			ContextMarshaller.MarshalAsync(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_12")));
		}

		/// <summary>
		/// No guard on marshal=false: if the caller is outside the context the machine expects,
		/// SendEvent still runs immediately on that thread.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event miniPuzzleTooltip tooltip_show_12");
				ContextMarshaller.Marshal(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_12")));
			}
			else
				_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_12"));
		}

		/// <summary>
		/// Same pattern for tooltip_show_13; nothing here records the last index sent, so callers
		/// wanting to know the tooltip's current state must ask the state machine.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_13()
		{
			Log.Info("Sending event miniPuzzleTooltip tooltip_show_13");
			ContextMarshaller.MarshalAsync(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_13")));
		}

		/// <summary>
		/// Default argument true means a plain call like miniPuzzleTooltip_tooltip_show_13_Sync()
		/// still marshals through Game; only an explicit false bypasses it.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event miniPuzzleTooltip tooltip_show_13");
				ContextMarshaller.Marshal(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_13")));
			}
			else
				_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_13"));
		}

		/// <summary>
		/// Placed after the 12 and 13 methods in the file, but it behaves exactly like them apart
		/// from the literal tooltip_show_11.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_11()
		{
			Log.Info("Sending event miniPuzzleTooltip tooltip_show_11");
			ContextMarshaller.MarshalAsync(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_11")));
		}

		/// <summary>
		/// Sync counterpart for tooltip_show_11, with the same three-way literal repetition as the
		/// other _Sync methods.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event miniPuzzleTooltip tooltip_show_11");
				ContextMarshaller.Marshal(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_11")));
			}
			else
				_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_11"));
		}

		/// <summary>
		/// Highest tooltip_show index that has a method in this class.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_14()
		{
			Log.Info("Sending event miniPuzzleTooltip tooltip_show_14");
			ContextMarshaller.MarshalAsync(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_14")));
		}

		/// <summary>
		/// Sends tooltip_show_14 either via Marshal with a log line or directly without one,
		/// depending on marshal.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_show_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event miniPuzzleTooltip tooltip_show_14");
				ContextMarshaller.Marshal(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_14")));
			}
			else
				_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show_14"));
		}

		/// <summary>
		/// The literal tooltip_empty is also sent by the btnPlayTooltip and balancePanelTooltip
		/// methods, but each call reaches only the machine of its own field, so the shared name
		/// causes no cross-talk.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_empty()
		{
			Log.Info("Sending event miniPuzzleTooltip tooltip_empty");
			ContextMarshaller.MarshalAsync(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}

		/// <summary>
		/// Sync counterpart of tooltip_empty for the mini tooltip; the logged text names the node,
		/// which is the only way to tell these three same-named sends apart in the log.
		/// </summary>
		public void miniPuzzleTooltip_tooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event miniPuzzleTooltip tooltip_empty");
				ContextMarshaller.Marshal(Game, () => _miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			}
			else
				_miniPuzzleTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
		}

		/// <summary>
		/// puzzle_lock here goes to _puzzleTooltipTextStates; puzzlePr_0_puzzle_lock further down
		/// sends the same literal to a different machine. Calling one does not affect the other.
		/// </summary>
		public void puzzleTooltipTextStates_puzzle_lock()
		{
			Log.Info("Sending event puzzleTooltipTextStates puzzle_lock");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleTooltipTextStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
		}

		/// <summary>
		/// Sync variant of puzzle_lock for the tooltip text states; marshal=false sends without
		/// logging.
		/// </summary>
		public void puzzleTooltipTextStates_puzzle_lock_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzleTooltipTextStates puzzle_lock");
				ContextMarshaller.Marshal(Game, () => _puzzleTooltipTextStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
			}
			else
				_puzzleTooltipTextStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
		}

		/// <summary>
		/// Sends puzzle_green, which is a different string from the puzzle_green_anim event used on
		/// _puzzlePr_0, so the two are not interchangeable.
		/// </summary>
		public void puzzleTooltipTextStates_puzzle_green()
		{
			Log.Info("Sending event puzzleTooltipTextStates puzzle_green");
			ContextMarshaller.MarshalAsync(Game, () => _puzzleTooltipTextStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
		}

		/// <summary>
		/// Sync variant for puzzle_green with the usual Marshal-or-direct choice.
		/// </summary>
		public void puzzleTooltipTextStates_puzzle_green_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzleTooltipTextStates puzzle_green");
				ContextMarshaller.Marshal(Game, () => _puzzleTooltipTextStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
			}
			else
				_puzzleTooltipTextStates.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
		}

		/// <summary>
		/// First of eight events aimed at _blackoutChoiceStates. Each call sends exactly one event,
		/// so a sequence such as show followed by hide takes two separate calls.
		/// </summary>
		public void blackoutChoiceStates_blackout_change()
		{
			Log.Info("Sending event blackoutChoiceStates blackout_change");
			ContextMarshaller.MarshalAsync(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_change")));
		}

		/// <summary>
		/// Sync form of blackout_change; the direct branch sends without marshalling or logging.
		/// </summary>
		public void blackoutChoiceStates_blackout_change_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutChoiceStates blackout_change");
				ContextMarshaller.Marshal(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_change")));
			}
			else
				_blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_change"));
		}

		/// <summary>
		/// Sends blackout_progress_hide; its counterpart blackout_progress_show is a separate
		/// event, and nothing here pairs or orders the two.
		/// </summary>
		public void blackoutChoiceStates_blackout_progress_hide()
		{
			Log.Info("Sending event blackoutChoiceStates blackout_progress_hide");
			ContextMarshaller.MarshalAsync(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_progress_hide")));
		}

		/// <summary>
		/// Sync form of blackout_progress_hide; the log line names the node and event, the same
		/// text as the async method.
		/// </summary>
		public void blackoutChoiceStates_blackout_progress_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutChoiceStates blackout_progress_hide");
				ContextMarshaller.Marshal(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_progress_hide")));
			}
			else
				_blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_progress_hide"));
		}

		/// <summary>
		/// The mixed-case literal blackout_tutorialGrand_hide must match the state machine's event
		/// name exactly as written, including the capital G.
		/// </summary>
		public void blackoutChoiceStates_blackout_tutorialGrand_hide()
		{
			Log.Info("Sending event blackoutChoiceStates blackout_tutorialGrand_hide");
			ContextMarshaller.MarshalAsync(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_tutorialGrand_hide")));
		}

		/// <summary>
		/// Sync form for blackout_tutorialGrand_hide, same Marshal-or-direct choice as the other
		/// _Sync methods.
		/// </summary>
		public void blackoutChoiceStates_blackout_tutorialGrand_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutChoiceStates blackout_tutorialGrand_hide");
				ContextMarshaller.Marshal(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_tutorialGrand_hide")));
			}
			else
				_blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_tutorialGrand_hide"));
		}

		/// <summary>
		/// Sends blackout_show asynchronously. Nothing here checks whether the blackout is already
		/// shown; repeated calls each send another event.
		/// </summary>
		public void blackoutChoiceStates_blackout_show()
		{
			Log.Info("Sending event blackoutChoiceStates blackout_show");
			ContextMarshaller.MarshalAsync(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
		}

		/// <summary>
		/// Sync form of blackout_show; with marshal=false the event is sent straight to
		/// _blackoutChoiceStates.
		/// </summary>
		public void blackoutChoiceStates_blackout_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutChoiceStates blackout_show");
				ContextMarshaller.Marshal(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
			}
			else
				_blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
		}

		/// <summary>
		/// Sends blackout_progress_show through MarshalAsync after logging on the caller's side.
		/// </summary>
		public void blackoutChoiceStates_blackout_progress_show()
		{
			Log.Info("Sending event blackoutChoiceStates blackout_progress_show");
			ContextMarshaller.MarshalAsync(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_progress_show")));
		}

		/// <summary>
		/// Sync form of blackout_progress_show.
		/// </summary>
		public void blackoutChoiceStates_blackout_progress_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutChoiceStates blackout_progress_show");
				ContextMarshaller.Marshal(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_progress_show")));
			}
			else
				_blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_progress_show"));
		}

		/// <summary>
		/// Sends blackout_hide; it is a separate event from blackout_empty, which the code below
		/// sends to the same machine.
		/// </summary>
		public void blackoutChoiceStates_blackout_hide()
		{
			Log.Info("Sending event blackoutChoiceStates blackout_hide");
			ContextMarshaller.MarshalAsync(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide")));
		}

		/// <summary>
		/// Sync form of blackout_hide.
		/// </summary>
		public void blackoutChoiceStates_blackout_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutChoiceStates blackout_hide");
				ContextMarshaller.Marshal(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide")));
			}
			else
				_blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
		}

		/// <summary>
		/// Sends blackout_tutorialGrand_show asynchronously; it is the counterpart name to the
		/// tutorialGrand hide event above.
		/// </summary>
		public void blackoutChoiceStates_blackout_tutorialGrand_show()
		{
			Log.Info("Sending event blackoutChoiceStates blackout_tutorialGrand_show");
			ContextMarshaller.MarshalAsync(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_tutorialGrand_show")));
		}

		/// <summary>
		/// Sync form of blackout_tutorialGrand_show.
		/// </summary>
		public void blackoutChoiceStates_blackout_tutorialGrand_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutChoiceStates blackout_tutorialGrand_show");
				ContextMarshaller.Marshal(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_tutorialGrand_show")));
			}
			else
				_blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_tutorialGrand_show"));
		}

		/// <summary>
		/// Sends blackout_empty to _blackoutChoiceStates asynchronously.
		/// </summary>
		public void blackoutChoiceStates_blackout_empty()
		{
			Log.Info("Sending event blackoutChoiceStates blackout_empty");
			ContextMarshaller.MarshalAsync(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_empty")));
		}

		/// <summary>
		/// Sync form of blackout_empty; the direct branch is the only send in this pair that leaves
		/// no log entry.
		/// </summary>
		public void blackoutChoiceStates_blackout_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackoutChoiceStates blackout_empty");
				ContextMarshaller.Marshal(Game, () => _blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_empty")));
			}
			else
				_blackoutChoiceStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_empty"));
		}

		/// <summary>
		/// _btnPlayTooltip receives exactly three event names from this class: tooltip_hide,
		/// tooltip_show and tooltip_empty, each with an async and a _Sync method.
		/// </summary>
		public void btnPlayTooltip_tooltip_hide()
		{
			Log.Info("Sending event btnPlayTooltip tooltip_hide");
			ContextMarshaller.MarshalAsync(Game, () => _btnPlayTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
		}

		/// <summary>
		/// Sync form of tooltip_hide for _btnPlayTooltip.
		/// </summary>
		public void btnPlayTooltip_tooltip_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPlayTooltip tooltip_hide");
				ContextMarshaller.Marshal(Game, () => _btnPlayTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
			}
			else
				_btnPlayTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
		}

		/// <summary>
		/// Sends tooltip_show, without an index, to _btnPlayTooltip; the numbered tooltip_show_N
		/// names are used only with _miniPuzzleTooltip.
		/// </summary>
		public void btnPlayTooltip_tooltip_show()
		{
			Log.Info("Sending event btnPlayTooltip tooltip_show");
			ContextMarshaller.MarshalAsync(Game, () => _btnPlayTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
		}

		/// <summary>
		/// Sync form of tooltip_show for _btnPlayTooltip.
		/// </summary>
		public void btnPlayTooltip_tooltip_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPlayTooltip tooltip_show");
				ContextMarshaller.Marshal(Game, () => _btnPlayTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
			}
			else
				_btnPlayTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
		}

		/// <summary>
		/// Sends tooltip_empty to _btnPlayTooltip's machine only.
		/// </summary>
		public void btnPlayTooltip_tooltip_empty()
		{
			Log.Info("Sending event btnPlayTooltip tooltip_empty");
			ContextMarshaller.MarshalAsync(Game, () => _btnPlayTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}

		/// <summary>
		/// Sync form of tooltip_empty for _btnPlayTooltip.
		/// </summary>
		public void btnPlayTooltip_tooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event btnPlayTooltip tooltip_empty");
				ContextMarshaller.Marshal(Game, () => _btnPlayTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			}
			else
				_btnPlayTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
		}

		/// <summary>
		/// Same three event names as the btnPlayTooltip group, but sent to _balancePanelTooltip's
		/// machine.
		/// </summary>
		public void balancePanelTooltip_tooltip_hide()
		{
			Log.Info("Sending event balancePanelTooltip tooltip_hide");
			ContextMarshaller.MarshalAsync(Game, () => _balancePanelTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
		}

		/// <summary>
		/// Sync form of tooltip_hide for the balance panel tooltip.
		/// </summary>
		public void balancePanelTooltip_tooltip_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event balancePanelTooltip tooltip_hide");
				ContextMarshaller.Marshal(Game, () => _balancePanelTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
			}
			else
				_balancePanelTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
		}

		/// <summary>
		/// Sends tooltip_show to _balancePanelTooltip through MarshalAsync.
		/// </summary>
		public void balancePanelTooltip_tooltip_show()
		{
			Log.Info("Sending event balancePanelTooltip tooltip_show");
			ContextMarshaller.MarshalAsync(Game, () => _balancePanelTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
		}

		/// <summary>
		/// Sync form of tooltip_show for _balancePanelTooltip.
		/// </summary>
		public void balancePanelTooltip_tooltip_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event balancePanelTooltip tooltip_show");
				ContextMarshaller.Marshal(Game, () => _balancePanelTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
			}
			else
				_balancePanelTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
		}

		/// <summary>
		/// Sends tooltip_empty to _balancePanelTooltip through MarshalAsync.
		/// </summary>
		public void balancePanelTooltip_tooltip_empty()
		{
			Log.Info("Sending event balancePanelTooltip tooltip_empty");
			ContextMarshaller.MarshalAsync(Game, () => _balancePanelTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}

		/// <summary>
		/// Sync form of tooltip_empty for _balancePanelTooltip.
		/// </summary>
		public void balancePanelTooltip_tooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event balancePanelTooltip tooltip_empty");
				ContextMarshaller.Marshal(Game, () => _balancePanelTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			}
			else
				_balancePanelTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
		}

		/// <summary>
		/// _balancePanelTooltipBtn gets the short literals dis and up. They are passed to SendEvent
		/// exactly as written.
		/// </summary>
		public void balancePanelTooltipBtn_dis()
		{
			Log.Info("Sending event balancePanelTooltipBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _balancePanelTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Sync form of the dis event.
		/// </summary>
		public void balancePanelTooltipBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event balancePanelTooltipBtn dis");
				ContextMarshaller.Marshal(Game, () => _balancePanelTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
				_balancePanelTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}

		/// <summary>
		/// Sends up to _balancePanelTooltipBtn asynchronously after logging.
		/// </summary>
		public void balancePanelTooltipBtn_up()
		{
			Log.Info("Sending event balancePanelTooltipBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _balancePanelTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// Sync form of the up event.
		/// </summary>
		public void balancePanelTooltipBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event balancePanelTooltipBtn up");
				ContextMarshaller.Marshal(Game, () => _balancePanelTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
				_balancePanelTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		/// <summary>
		/// First of five events for _puzzlePr_0. The _anim and _static suffixes are parts of
		/// distinct event names, so puzzle_lock, puzzle_lock_anim, puzzle_lock_open_anim and
		/// puzzle_lock_open_static each reach the machine as a separate event.
		/// </summary>
		public void puzzlePr_0_puzzle_lock()
		{
			Log.Info("Sending event puzzlePr_0 puzzle_lock");
			ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
		}

		/// <summary>
		/// Sync form of puzzle_lock for _puzzlePr_0.
		/// </summary>
		public void puzzlePr_0_puzzle_lock_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_0 puzzle_lock");
				ContextMarshaller.Marshal(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
			}
			else
				_puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
		}

		/// <summary>
		/// Sends puzzle_lock_open_anim asynchronously through MarshalAsync.
		/// </summary>
		public void puzzlePr_0_puzzle_lock_open_anim()
		{
			Log.Info("Sending event puzzlePr_0 puzzle_lock_open_anim");
			ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
		}

		/// <summary>
		/// Sync form of puzzle_lock_open_anim.
		/// </summary>
		public void puzzlePr_0_puzzle_lock_open_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_0 puzzle_lock_open_anim");
				ContextMarshaller.Marshal(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
			}
			else
				_puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
		}

		/// <summary>
		/// Sends puzzle_green_anim to _puzzlePr_0; the plain puzzle_green event goes only to
		/// _puzzleTooltipTextStates.
		/// </summary>
		public void puzzlePr_0_puzzle_green_anim()
		{
			Log.Info("Sending event puzzlePr_0 puzzle_green_anim");
			ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
		}

		/// <summary>
		/// Sync form of puzzle_green_anim.
		/// </summary>
		public void puzzlePr_0_puzzle_green_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_0 puzzle_green_anim");
				ContextMarshaller.Marshal(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
			}
			else
				_puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
		}

		/// <summary>
		/// Sends puzzle_lock_anim, a separate name from puzzle_lock, asynchronously.
		/// </summary>
		public void puzzlePr_0_puzzle_lock_anim()
		{
			Log.Info("Sending event puzzlePr_0 puzzle_lock_anim");
			ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
		}

		/// <summary>
		/// Sync form of puzzle_lock_anim.
		/// </summary>
		public void puzzlePr_0_puzzle_lock_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_0 puzzle_lock_anim");
				ContextMarshaller.Marshal(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
			}
			else
				_puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
		}

		/// <summary>
		/// Sends puzzle_lock_open_static. Together with puzzle_lock_open_anim this gives two
		/// separately named open events for the same node.
		/// </summary>
		public void puzzlePr_0_puzzle_lock_open_static()
		{
			Log.Info("Sending event puzzlePr_0 puzzle_lock_open_static");
			ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
		}

		/// <summary>
		/// Sync form of puzzle_lock_open_static; as with every _Sync method, marshal=false sends
		/// directly without a log entry.
		/// </summary>
		public void puzzlePr_0_puzzle_lock_open_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event puzzlePr_0 puzzle_lock_open_static");
				ContextMarshaller.Marshal(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
			}
			else
				_puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
		}
    }
}
