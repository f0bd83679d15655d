/*
 * Wraps string-named events for four scene state machines (_packTop, _packsTxt, _packBase and
 * _cardsStates) in public methods, so callers can trigger a transition without building the event
 * themselves. Each method builds a Pulse ParamEvent<string> holding one fixed literal and passes
 * it to the target field's StateMachine.SendEvent. Methods without the _Sync suffix log and then
 * hand the send to ContextMarshaller.MarshalAsync with this.Game. _Sync methods take a marshal
 * flag that chooses between ContextMarshaller.Marshal and a direct call on the caller's thread.
 * Nothing is stored here: any state these events change lives in the target machines.
 */
using Solrivex.Machines;
using MetroLog;
using Point = Pulse.Point;
using Pulse;
using Pulse.Scene;
using Solrivex.Features;
using Autofac;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public partial class AlbumHlViewBase : Node
	{
		#region Actions

			#region packTop_topPack_3 Events
			/// <summary>
			/// The marshal parameter defaults to true, which routes the send through
			/// ContextMarshaller.Marshal against this.Game. Passing false skips both the marshaller
			/// and the log line, and SendEvent is invoked on whatever thread is calling.
			/// </summary>
			public void packTop_topPack_3_Sync(bool marshal = true)
			{
				if (marshal)
				{
					// The log line is written before the marshaller is invoked. It therefore
					// records that a send was requested, not that the machine has handled it, and
					// it is already written if Marshal throws.
					Log.Info("Sending event packTop topPack_3");
					
					// The lambda reads _packTop and creates the ParamEvent only when it runs. If
					// the field is reassigned between this call and the lambda's execution, the
					// newer object's StateMachine receives the event.
					ContextMarshaller.Marshal(this.Game, () => _packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_3")));
				}
				else
				{
					// This is a direct call with no marshaller and no logging. SendEvent is
					// invoked before this method returns, so nothing in the log shows that the
					// event went out.
					_packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_3"));
				}
			}
			#endregion
			#region packTop_topPack_0 Events
			/// <summary>
			/// This is the counterpart of the _Sync method below it. It always logs and always uses
			/// ContextMarshaller.MarshalAsync, and it has no flag for sending directly.
			/// </summary>
			public void packTop_topPack_0()
			{
				Log.Info("Sending event packTop topPack_0");
				
				// The literal "topPack_0" is the event's only payload. Renaming that event means
				// editing the string here, in the log message and in the _Sync method that
				// follows.
				ContextMarshaller.MarshalAsync(this.Game, () => _packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_0")));
			}
			/// <summary>
			/// The topPack_0 literal appears four times across this pair: twice in log text and
			/// twice as event names. Changing only some of them leaves the log or one path out of
			/// step with the rest.
			/// </summary>
			public void packTop_topPack_0_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packTop topPack_0");
					
					// Only this branch passes through ContextMarshaller.Marshal. The else branch
					// below bypasses it completely, so the flag decides which context runs
					// SendEvent.
					ContextMarshaller.Marshal(this.Game, () => _packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_0")));
				}
				else
				{
					_packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_0"));
				}
			}
			#endregion
			#region packTop_topPack_1 Events
			/// <summary>
			/// Like every packTop method, this one targets _packTop.StateMachine. The topPack_1
			/// literal is its sole difference from the topPack_0 method above.
			/// </summary>
			public void packTop_topPack_1()
			{
				Log.Info("Sending event packTop topPack_1");
				
				// The method returns void and discards whatever MarshalAsync returns, so callers
				// cannot await the send or observe when it completes.
				ContextMarshaller.MarshalAsync(this.Game, () => _packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_1")));
			}
			/// <summary>
			/// Apart from the literal, this matches the other packTop _Sync methods. With marshal
			/// true it logs and calls Marshal; with false it calls SendEvent directly.
			/// </summary>
			public void packTop_topPack_1_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packTop topPack_1");
					
					ContextMarshaller.Marshal(this.Game, () => _packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_1")));
				}
				else
				{
					// When a caller is already running inside a marshalled action, passing marshal
					// false avoids going through ContextMarshaller a second time for this event.
					_packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_1"));
				}
			}
			#endregion
			#region packTop_topPack_4 Events
			/// <summary>
			/// The topPack_4 method works the same way: log, then queue a SendEvent with the
			/// literal "topPack_4" through MarshalAsync on this.Game.
			/// </summary>
			public void packTop_topPack_4()
			{
				Log.Info("Sending event packTop topPack_4");
				
				// Each call allocates a fresh ParamEvent inside the lambda. Two calls in a row
				// send two separate event objects carrying the same name.
				ContextMarshaller.MarshalAsync(this.Game, () => _packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_4")));
			}
			/// <summary>
			/// The default argument means a bare call packTop_topPack_4_Sync() behaves like the
			/// marshalled path, not the direct one.
			/// </summary>
			public void packTop_topPack_4_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packTop topPack_4");
					
					ContextMarshaller.Marshal(this.Game, () => _packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_4")));
				}
				else
				{
					// No check on _packTop or its StateMachine happens here or in the marshalled
					// lambdas. Whatever those members do when unset surfaces at this call.
					_packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPack_4"));
				}
			}
			#endregion
			#region packTop_topPackEmpty Events
			/// <summary>
			/// This sends topPackEmpty, not an indexed topPack name. It goes to the same _packTop
			/// machine as the numbered events.
			/// </summary>
			public void packTop_topPackEmpty()
			{
				Log.Info("Sending event packTop topPackEmpty");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPackEmpty")));
			}
			/// <summary>
			/// This follows the same shape as the other _Sync methods: log plus Marshal when
			/// marshal is true, and a bare SendEvent when it is false.
			/// </summary>
			public void packTop_topPackEmpty_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packTop topPackEmpty");
					
					// Marshal receives this.Game as its first argument, as every marshalled send
					// in this class does. The context chosen therefore depends on the Game this
					// view holds when the call is made.
					ContextMarshaller.Marshal(this.Game, () => _packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPackEmpty")));
				}
				else
				{
					_packTop.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("topPackEmpty"));
				}
			}
			#endregion
			#region packsTxt_packs_hide Events
			/// <summary>
			/// The packsTxt methods target a different field, _packsTxt. Their events never reach
			/// _packTop or _packBase, even though the dispatch code is identical.
			/// </summary>
			public void packsTxt_packs_hide()
			{
				Log.Info("Sending event packsTxt packs_hide");
				
				// packs_hide and packs_show are separate methods sending separate literals.
				// Nothing here records which was sent last, so calling hide twice sends two hide
				// events.
				ContextMarshaller.MarshalAsync(this.Game, () => _packsTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs_hide")));
			}
			/// <summary>
			/// Use marshal false only when the caller is already in the context the other branch
			/// would marshal to, because this method does no thread check of its own.
			/// </summary>
			public void packsTxt_packs_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packsTxt packs_hide");
					
					ContextMarshaller.Marshal(this.Game, () => _packsTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs_hide")));
				}
				else
				{
					_packsTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs_hide"));
				}
			}
			#endregion
			#region packsTxt_packs_show Events
			/// <summary>
			/// This is the show counterpart of packsTxt_packs_hide. It uses the same _packsTxt
			/// machine and the same MarshalAsync route with the literal "packs_show".
			/// </summary>
			public void packsTxt_packs_show()
			{
				Log.Info("Sending event packsTxt packs_show");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _packsTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs_show")));
			}
			/// <summary>
			/// With marshal true, the log is written on the calling thread and the send runs
			/// wherever ContextMarshaller.Marshal places it for this.Game.
			/// </summary>
			public void packsTxt_packs_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packsTxt packs_show");
					
					ContextMarshaller.Marshal(this.Game, () => _packsTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs_show")));
				}
				else
				{
					_packsTxt.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs_show"));
				}
			}
			#endregion
			#region packBase_pack_4 Events
			/// <summary>
			/// The packBase methods send pack_ names without the top prefix to _packBase. The two
			/// pack machines therefore differ in both the field addressed and the literal sent.
			/// </summary>
			public void packBase_pack_4()
			{
				Log.Info("Sending event packBase pack_4");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4")));
			}
			/// <summary>
			/// In the else branch, the "pack_4" literal goes straight to
			/// _packBase.StateMachine.SendEvent without the log line that the marshalled branch
			/// writes.
			/// </summary>
			public void packBase_pack_4_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packBase pack_4");
					
					ContextMarshaller.Marshal(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4")));
				}
				else
				{
					_packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4"));
				}
			}
			#endregion
			#region packBase_pack_0 Events
			/// <summary>
			/// Calling packBase_pack_0 queues "pack_0" for _packBase. For example, calling it and
			/// then packBase_pack_1 queues two MarshalAsync actions, one per event.
			/// </summary>
			public void packBase_pack_0()
			{
				Log.Info("Sending event packBase pack_0");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_0")));
			}
			/// <summary>
			/// Apart from the literal, this is the same as the other packBase _Sync methods. A
			/// mix-up between the similar names pack_0 and topPack_0 sends to the wrong machine.
			/// </summary>
			public void packBase_pack_0_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packBase pack_0");
					
					ContextMarshaller.Marshal(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_0")));
				}
				else
				{
					_packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_0"));
				}
			}
			#endregion
			#region packBase_pack_1 Events
			/// <summary>
			/// The literal "pack_1" is both the event name sent to _packBase and part of the log
			/// message, so the log shows exactly which name was requested.
			/// </summary>
			public void packBase_pack_1()
			{
				Log.Info("Sending event packBase pack_1");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1")));
			}
			/// <summary>
			/// The marshal flag is evaluated once, at entry. The chosen path then runs to
			/// completion, with no fallback to the other branch.
			/// </summary>
			public void packBase_pack_1_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packBase pack_1");
					
					ContextMarshaller.Marshal(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1")));
				}
				else
				{
					_packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1"));
				}
			}
			#endregion
			#region packBase_pack_2 Events
			/// <summary>
			/// This is the asynchronous sender for "pack_2" on _packBase. It has the same logging
			/// and MarshalAsync route as its neighbours.
			/// </summary>
			public void packBase_pack_2()
			{
				Log.Info("Sending event packBase pack_2");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2")));
			}
			/// <summary>
			/// The direct branch here, as elsewhere, skips the log call. Tracing pack_2 traffic
			/// through logs shows only marshalled sends.
			/// </summary>
			public void packBase_pack_2_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packBase pack_2");
					
					ContextMarshaller.Marshal(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2")));
				}
				else
				{
					_packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2"));
				}
			}
			#endregion
			#region packBase_pack_3 Events
			/// <summary>
			/// This sends "pack_3" to _packBase through MarshalAsync after logging. The call
			/// returns without waiting for the lambda to run.
			/// </summary>
			public void packBase_pack_3()
			{
				Log.Info("Sending event packBase pack_3");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3")));
			}
			/// <summary>
			/// With marshal true the send for pack_3 goes through Marshal. With marshal false it
			/// runs immediately on the calling thread.
			/// </summary>
			public void packBase_pack_3_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packBase pack_3");
					
					ContextMarshaller.Marshal(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3")));
				}
				else
				{
					_packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3"));
				}
			}
			#endregion
			#region packBase_packEmpty Events
			/// <summary>
			/// packEmpty is the _packBase counterpart of topPackEmpty. The two are distinct
			/// literals sent to distinct machines.
			/// </summary>
			public void packBase_packEmpty()
			{
				Log.Info("Sending event packBase packEmpty");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packEmpty")));
			}
			/// <summary>
			/// This matches the other _Sync methods. The literal "packEmpty" appears once in the
			/// log text and twice as an event name.
			/// </summary>
			public void packBase_packEmpty_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event packBase packEmpty");
					
					ContextMarshaller.Marshal(this.Game, () => _packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packEmpty")));
				}
				else
				{
					_packBase.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packEmpty"));
				}
			}
			#endregion
			#region cardsStates_five_1_scratch_card_back Events
			/// <summary>
			/// Every cardsStates method targets _cardsStates.StateMachine. Most of its literals
			/// join three, four or five, a digit, scratch_card and an optional _back suffix, and
			/// each such name has its own methods.
			/// </summary>
			public void cardsStates_five_1_scratch_card_back()
			{
				Log.Info("Sending event cardsStates five_1_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_1_scratch_card_back")));
			}
			/// <summary>
			/// For example, this method sends "five_1_scratch_card_back", while
			/// cardsStates_five_1_scratch_card_Sync sends the same name without _back. To the
			/// machine these are two different event strings.
			/// </summary>
			public void cardsStates_five_1_scratch_card_back_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates five_1_scratch_card_back");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_1_scratch_card_back")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_1_scratch_card_back"));
				}
			}
			#endregion
			#region cardsStates_four_1_scratch_card Events
			/// <summary>
			/// This sends "four_1_scratch_card" to _cardsStates through MarshalAsync. Only the
			/// literal distinguishes it from the other cardsStates senders.
			/// </summary>
			public void cardsStates_four_1_scratch_card()
			{
				Log.Info("Sending event cardsStates four_1_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_1_scratch_card")));
			}
			/// <summary>
			/// The marshal flag works as in every _Sync method: true logs and uses Marshal, false
			/// calls SendEvent directly with no log.
			/// </summary>
			public void cardsStates_four_1_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates four_1_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_1_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_1_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_three_1_scratch_card Events
			/// <summary>
			/// The literal "three_1_scratch_card" is fixed at compile time. To send an event for
			/// another card, call the matching method rather than passing a name.
			/// </summary>
			public void cardsStates_three_1_scratch_card()
			{
				Log.Info("Sending event cardsStates three_1_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_1_scratch_card")));
			}
			public void cardsStates_three_1_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates three_1_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_1_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_1_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_four_0_scratch_card_back Events
			/// <summary>
			/// Here the digit is 0, as in "four_0_scratch_card_back". The digit sits inside the
			/// fixed literal and is not a parameter this method accepts.
			/// </summary>
			public void cardsStates_four_0_scratch_card_back()
			{
				Log.Info("Sending event cardsStates four_0_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_0_scratch_card_back")));
			}
			public void cardsStates_four_0_scratch_card_back_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates four_0_scratch_card_back");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_0_scratch_card_back")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_0_scratch_card_back"));
				}
			}
			#endregion
			#region cardsStates_four_1_scratch_card_back Events
			/// <summary>
			/// This queues "four_1_scratch_card_back" for _cardsStates. Because the lambda runs
			/// later, _cardsStates is read at execution time, not at this call.
			/// </summary>
			public void cardsStates_four_1_scratch_card_back()
			{
				Log.Info("Sending event cardsStates four_1_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_1_scratch_card_back")));
			}
			public void cardsStates_four_1_scratch_card_back_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates four_1_scratch_card_back");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_1_scratch_card_back")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_1_scratch_card_back"));
				}
			}
			#endregion
			#region cardsStates_five_2_scratch_card_back Events
			/// <summary>
			/// This sends "five_2_scratch_card_back" through the same MarshalAsync route with
			/// this.Game as the context argument.
			/// </summary>
			public void cardsStates_five_2_scratch_card_back()
			{
				Log.Info("Sending event cardsStates five_2_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_2_scratch_card_back")));
			}
			public void cardsStates_five_2_scratch_card_back_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates five_2_scratch_card_back");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_2_scratch_card_back")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_2_scratch_card_back"));
				}
			}
			#endregion
			#region cardsStates_three_0_scratch_card Events
			/// <summary>
			/// This sends "three_0_scratch_card" to _cardsStates. Its _back variant further down is
			/// a separate event with its own method.
			/// </summary>
			public void cardsStates_three_0_scratch_card()
			{
				Log.Info("Sending event cardsStates three_0_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_0_scratch_card")));
			}
			public void cardsStates_three_0_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates three_0_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_0_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_0_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_five_3_scratch_card_back Events
			/// <summary>
			/// This queues "five_3_scratch_card_back". Repeated calls queue repeated events, and
			/// nothing here suppresses duplicates.
			/// </summary>
			public void cardsStates_five_3_scratch_card_back()
			{
				Log.Info("Sending event cardsStates five_3_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_3_scratch_card_back")));
			}
			public void cardsStates_five_3_scratch_card_back_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates five_3_scratch_card_back");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_3_scratch_card_back")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_3_scratch_card_back"));
				}
			}
			#endregion
			#region cardsStates_four_0_scratch_card Events
			/// <summary>
			/// "four_0_scratch_card" goes to _cardsStates after the log line. The call returns
			/// before the lambda necessarily runs.
			/// </summary>
			public void cardsStates_four_0_scratch_card()
			{
				Log.Info("Sending event cardsStates four_0_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_0_scratch_card")));
			}
			public void cardsStates_four_0_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates four_0_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_0_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_0_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_five_2_scratch_card Events
			public void cardsStates_five_2_scratch_card()
			{
				Log.Info("Sending event cardsStates five_2_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_2_scratch_card")));
			}
			public void cardsStates_five_2_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates five_2_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_2_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_2_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_three_2_scratch_card_back Events
			/// <summary>
			/// "three_2_scratch_card_back" follows the same shape as the other _back senders in
			/// this group: log, then MarshalAsync.
			/// </summary>
			public void cardsStates_three_2_scratch_card_back()
			{
				Log.Info("Sending event cardsStates three_2_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_2_scratch_card_back")));
			}
			public void cardsStates_three_2_scratch_card_back_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates three_2_scratch_card_back");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_2_scratch_card_back")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_2_scratch_card_back"));
				}
			}
			#endregion
			#region cardsStates_three_1_scratch_card_back Events
			/// <summary>
			/// This queues "three_1_scratch_card_back". A typo in any of these literals still
			/// compiles, because the names are plain strings.
			/// </summary>
			public void cardsStates_three_1_scratch_card_back()
			{
				Log.Info("Sending event cardsStates three_1_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_1_scratch_card_back")));
			}
			public void cardsStates_three_1_scratch_card_back_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates three_1_scratch_card_back");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_1_scratch_card_back")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_1_scratch_card_back"));
				}
			}
			#endregion
			#region cardsStates_three_2_scratch_card Events
			/// <summary>
			/// This is the asynchronous sender for "three_2_scratch_card" on _cardsStates.
			/// </summary>
			public void cardsStates_three_2_scratch_card()
			{
				Log.Info("Sending event cardsStates three_2_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_2_scratch_card")));
			}
			public void cardsStates_three_2_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates three_2_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_2_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_2_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_five_3_scratch_card Events
			/// <summary>
			/// This is the asynchronous sender for "five_3_scratch_card", without the _back suffix
			/// used by the method earlier in the group.
			/// </summary>
			public void cardsStates_five_3_scratch_card()
			{
				Log.Info("Sending event cardsStates five_3_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_3_scratch_card")));
			}
			public void cardsStates_five_3_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates five_3_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_3_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_3_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_five_1_scratch_card Events
			/// <summary>
			/// This sends "five_1_scratch_card"; compare the _back variant at the start of the
			/// cardsStates group.
			/// </summary>
			public void cardsStates_five_1_scratch_card()
			{
				Log.Info("Sending event cardsStates five_1_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_1_scratch_card")));
			}
			public void cardsStates_five_1_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates five_1_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_1_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_1_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_four_cards Events
			/// <summary>
			/// four_cards and five_cards have no digit or scratch_card part, unlike the other
			/// cardsStates events, but they reach the same machine.
			/// </summary>
			public void cardsStates_four_cards()
			{
				Log.Info("Sending event cardsStates four_cards");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_cards")));
			}
			public void cardsStates_four_cards_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates four_cards");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_cards")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_cards"));
				}
			}
			#endregion
			#region cardsStates_five_cards Events
			/// <summary>
			/// This sends "five_cards" to _cardsStates through MarshalAsync after logging the
			/// request.
			/// </summary>
			public void cardsStates_five_cards()
			{
				Log.Info("Sending event cardsStates five_cards");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_cards")));
			}
			public void cardsStates_five_cards_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates five_cards");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_cards")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_cards"));
				}
			}
			#endregion
			#region cardsStates_four_3_scratch_card Events
			/// <summary>
			/// This sends "four_3_scratch_card" through the same logging and MarshalAsync route as
			/// its neighbours.
			/// </summary>
			public void cardsStates_four_3_scratch_card()
			{
				Log.Info("Sending event cardsStates four_3_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_3_scratch_card")));
			}
			public void cardsStates_four_3_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates four_3_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_3_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_3_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_five_0_scratch_card_back Events
			/// <summary>
			/// This queues "five_0_scratch_card_back" for _cardsStates on the context
			/// ContextMarshaller chooses for this.Game.
			/// </summary>
			public void cardsStates_five_0_scratch_card_back()
			{
				Log.Info("Sending event cardsStates five_0_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_0_scratch_card_back")));
			}
			public void cardsStates_five_0_scratch_card_back_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates five_0_scratch_card_back");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_0_scratch_card_back")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("five_0_scratch_card_back"));
				}
			}
			#endregion
			#region cardsStates_four_3_scratch_card_back Events
			/// <summary>
			/// This queues "four_3_scratch_card_back". The log message repeats the literal, so keep
			/// both in step when renaming.
			/// </summary>
			public void cardsStates_four_3_scratch_card_back()
			{
				Log.Info("Sending event cardsStates four_3_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_3_scratch_card_back")));
			}
			public void cardsStates_four_3_scratch_card_back_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates four_3_scratch_card_back");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_3_scratch_card_back")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_3_scratch_card_back"));
				}
			}
			#endregion
			#region cardsStates_four_2_scratch_card Events
			/// <summary>
			/// This sends "four_2_scratch_card" to _cardsStates through MarshalAsync.
			/// </summary>
			public void cardsStates_four_2_scratch_card()
			{
				Log.Info("Sending event cardsStates four_2_scratch_card");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_2_scratch_card")));
			}
			/// <summary>
			/// With marshal false, SendEvent for "four_2_scratch_card" runs on the calling thread
			/// with no log entry.
			/// </summary>
			public void cardsStates_four_2_scratch_card_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event cardsStates four_2_scratch_card");
					
					ContextMarshaller.Marshal(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_2_scratch_card")));
				}
				else
				{
					_cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("four_2_scratch_card"));
				}
			}
			#endregion
			#region cardsStates_three_0_scratch_card_back Events
			/// <summary>
			/// This is the last method in the Actions region. Like the other methods without the
			/// _Sync suffix, it logs and queues the send through MarshalAsync with this.Game.
			/// </summary>
			public void cardsStates_three_0_scratch_card_back()
			{
				Log.Info("Sending event cardsStates three_0_scratch_card_back");
				
				ContextMarshaller.MarshalAsync(this.Game, () => _cardsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("three_0_scratch_card_back")));
			}
			#endregion
		#endregion Actions
	}
}
