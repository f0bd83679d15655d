/*
 * Lets callers drive per-icon state machines by name, so that code outside this class can change
 * one reel icon's state without touching the node fields. Each method sends one fixed string
 * event, wrapped in a ParamEvent<string>, to the StateMachine of one reel icon node. For a given
 * node and event, the method without a suffix hands the send to ContextMarshaller.MarshalAsync
 * with Game as the context. The _Sync variant either goes through ContextMarshaller.Marshal or,
 * with marshal set to false, sends on the caller's own thread. No method returns a value or
 * reports whether the state machine acted on the event.
 */
using Autofac;
using Solrivex.Common;
using Solrivex.Features;
using Solrivex.Machines;
using MetroLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Audio;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Text;



namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGameBoardGameViewBase: Node
	{
		/// <summary>
		/// The method name is the node name plus the event name. Here reel_2icon_0_4 plus
		/// icon_wild_3 selects _reel_2icon_0_4 and the literal "icon_wild_3", and the rest of the
		/// file follows the same rule. The method returns as soon as the work is handed to
		/// MarshalAsync, so the caller gets no task or handle to wait on.
		/// </summary>
		public void reel_2icon_0_4_icon_wild_3()
				{	
					// The log line is written before the send is queued, so it records the
					// request, not its delivery.
					Log.Info("Sending event reel_2icon_0_4 icon_wild_3");
					
					// The lambda captures this, not the node. _reel_2icon_0_4 is therefore read
					// when the marshalled delegate runs, so if the field is reassigned before
					// then, the newer node receives the event.
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));					
				}
			/// <summary>
			/// This variant exists for callers that need a choice of dispatch. With the default
			/// marshal = true, calling reel_2icon_0_4_icon_wild_3_Sync() with no argument takes the
			/// marshalled branch.
			/// </summary>
			public void reel_2icon_0_4_icon_wild_3_Sync(bool marshal = true)
				{	
					// The flag picks between two paths that use the same node and the same event
					// string, so both paths must be kept in step when either one is edited.
					if(marshal)
					{
					    // The log line appears only on the marshalled path, so a send made with
					    // marshal set to false leaves no "Sending event" entry.
					    Log.Info("Sending event reel_2icon_0_4 icon_wild_3");
					
						// This branch uses ContextMarshaller.Marshal instead of MarshalAsync, with
						// Game as the context, and that is the only difference from the method
						// above.
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));	
					}
					else
					{
						// With marshal false, SendEvent runs right away on the calling thread, so
						// the caller must already be in a context where touching the state machine
						// is allowed.
						_reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));	
					}
				}

			
		/// <summary>
		/// Sends the "icon_empty" event to the same _reel_2icon_0_4 node. This is the one event
		/// each icon node in this file gets besides the wild family, and it reaches the node
		/// through the same async marshalling.
		/// </summary>
		public void reel_2icon_0_4_icon_empty()
				{	
					Log.Info("Sending event reel_2icon_0_4 icon_empty");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));					
				}
			/// <summary>
			/// For example, reel_2icon_0_4_icon_empty_Sync(false) calls
			/// _reel_2icon_0_4.StateMachine.SendEvent directly with "icon_empty", and nothing is
			/// logged.
			/// </summary>
			public void reel_2icon_0_4_icon_empty_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_4 icon_empty");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));	
					}
					else
					{
						_reel_2icon_0_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));	
					}
				}

			
		/// <summary>
		/// Starts the group for _reel_2icon_0_3. This group sends the unsuffixed "icon_wild" event,
		/// which is a separate string from "icon_wild_2" through "icon_wild_5" and must match a
		/// state machine event name exactly.
		/// </summary>
		public void reel_2icon_0_3_icon_wild()
				{	
					Log.Info("Sending event reel_2icon_0_3 icon_wild");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));					
				}
			/// <summary>
			/// Follows the same rule: with marshal true, the delegate goes to
			/// ContextMarshaller.Marshal; otherwise SendEvent is called inline.
			/// </summary>
			public void reel_2icon_0_3_icon_wild_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_3 icon_wild");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));	
					}
					else
					{
						_reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));	
					}
				}

			
		/// <summary>
		/// The string "icon_wild_4" is sent as a literal. Renaming the event in the state machine
		/// needs a matching change here, in the _Sync twin and in both log texts.
		/// </summary>
		public void reel_2icon_0_3_icon_wild_4()
				{	
					Log.Info("Sending event reel_2icon_0_3 icon_wild_4");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));					
				}
			/// <summary>
			/// Calling reel_2icon_0_3_icon_wild_4_Sync(false) from code that is already on Game's
			/// context skips the marshalling step but sends the same event to the same node.
			/// </summary>
			public void reel_2icon_0_3_icon_wild_4_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_3 icon_wild_4");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));	
					}
					else
					{
						_reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_5" for _reel_2icon_0_3. As with every async variant here, nothing
		/// waits for the state machine to handle the event before the call returns.
		/// </summary>
		public void reel_2icon_0_3_icon_wild_5()
				{	
					Log.Info("Sending event reel_2icon_0_3 icon_wild_5");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));					
				}
			/// <summary>
			/// This twin differs from reel_2icon_0_3_icon_wild_5 only in the marshal call it uses
			/// and in the inline path.
			/// </summary>
			public void reel_2icon_0_3_icon_wild_5_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_3 icon_wild_5");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));	
					}
					else
					{
						_reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));	
					}
				}

			
		/// <summary>
		/// Sends "icon_wild_2" to _reel_2icon_0_3. The log text, the node and the literal all come
		/// from the method name, so a copy-edit that changes one of them must change all three.
		/// </summary>
		public void reel_2icon_0_3_icon_wild_2()
				{	
					Log.Info("Sending event reel_2icon_0_3 icon_wild_2");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));					
				}
			/// <summary>
			/// The marshal defaults to true, so a caller that omits the argument gets the logged,
			/// marshalled path.
			/// </summary>
			public void reel_2icon_0_3_icon_wild_2_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_3 icon_wild_2");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));	
					}
					else
					{
						_reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_3" for _reel_2icon_0_3. This event has the same name as the one sent
		/// to _reel_2icon_0_4 at the top of the file, but it goes to a different node's state
		/// machine.
		/// </summary>
		public void reel_2icon_0_3_icon_wild_3()
				{	
					Log.Info("Sending event reel_2icon_0_3 icon_wild_3");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));					
				}
			/// <summary>
			/// With marshal false, the event is delivered to _reel_2icon_0_3 before this method
			/// returns, because SendEvent is called directly.
			/// </summary>
			public void reel_2icon_0_3_icon_wild_3_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_3 icon_wild_3");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));	
					}
					else
					{
						_reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_empty" for _reel_2icon_0_3. This is the last event of that node's group,
		/// after which the same sequence repeats for _reel_2icon_0_2.
		/// </summary>
		public void reel_2icon_0_3_icon_empty()
				{	
					Log.Info("Sending event reel_2icon_0_3 icon_empty");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));					
				}
			/// <summary>
			/// Both branches build a new ParamEvent&lt;string&gt; for every call, so no event
			/// object is shared between sends.
			/// </summary>
			public void reel_2icon_0_3_icon_empty_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_3 icon_empty");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));	
					}
					else
					{
						_reel_2icon_0_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));	
					}
				}

			
		/// <summary>
		/// Begins the _reel_2icon_0_2 group with "icon_wild". This group sends the same set of
		/// event strings as the _reel_2icon_0_3 group, in the same order.
		/// </summary>
		public void reel_2icon_0_2_icon_wild()
				{	
					Log.Info("Sending event reel_2icon_0_2 icon_wild");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));					
				}
			/// <summary>
			/// The marshalled branch logs first, then hands the delegate to
			/// ContextMarshaller.Marshal, and the inline branch only sends.
			/// </summary>
			public void reel_2icon_0_2_icon_wild_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_2 icon_wild");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));	
					}
					else
					{
						_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_4" for _reel_2icon_0_2, and the node field is read when the queued
		/// delegate runs.
		/// </summary>
		public void reel_2icon_0_2_icon_wild_4()
				{	
					Log.Info("Sending event reel_2icon_0_2 icon_wild_4");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));					
				}
			/// <summary>
			/// Passing false here is only fitting when the caller is in the context that
			/// ContextMarshaller would otherwise switch to, for Game.
			/// </summary>
			public void reel_2icon_0_2_icon_wild_4_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_2 icon_wild_4");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));	
					}
					else
					{
						_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_5" for _reel_2icon_0_2.
		/// </summary>
		public void reel_2icon_0_2_icon_wild_5()
				{	
					Log.Info("Sending event reel_2icon_0_2 icon_wild_5");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_5" through Marshal or inline, depending on the flag.
			/// </summary>
			public void reel_2icon_0_2_icon_wild_5_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_2 icon_wild_5");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));	
					}
					else
					{
						_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_2" for _reel_2icon_0_2. The log message puts a space between the node
		/// name and the event where the method name has an underscore.
		/// </summary>
		public void reel_2icon_0_2_icon_wild_2()
				{	
					Log.Info("Sending event reel_2icon_0_2 icon_wild_2");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));					
				}
			/// <summary>
			/// Calling reel_2icon_0_2_icon_wild_2_Sync() logs "Sending event reel_2icon_0_2
			/// icon_wild_2" and then marshals the send.
			/// </summary>
			public void reel_2icon_0_2_icon_wild_2_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_2 icon_wild_2");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));	
					}
					else
					{
						_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_3" for _reel_2icon_0_2.
		/// </summary>
		public void reel_2icon_0_2_icon_wild_3()
				{	
					Log.Info("Sending event reel_2icon_0_2 icon_wild_3");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_3" to _reel_2icon_0_2 and logs only when it marshals.
			/// </summary>
			public void reel_2icon_0_2_icon_wild_3_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_2 icon_wild_3");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));	
					}
					else
					{
						_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_empty" for _reel_2icon_0_2, which ends that node's group.
		/// </summary>
		public void reel_2icon_0_2_icon_empty()
				{	
					Log.Info("Sending event reel_2icon_0_2 icon_empty");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));					
				}
			/// <summary>
			/// The inline branch has no logging and no context switch, so it is the cheapest way to
			/// send when the caller is already on the right context.
			/// </summary>
			public void reel_2icon_0_2_icon_empty_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_2 icon_empty");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));	
					}
					else
					{
						_reel_2icon_0_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));	
					}
				}

			
		/// <summary>
		/// Begins the _reel_2icon_0_1 group, which repeats the six event strings used for
		/// _reel_2icon_0_2.
		/// </summary>
		public void reel_2icon_0_1_icon_wild()
				{	
					Log.Info("Sending event reel_2icon_0_1 icon_wild");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));					
				}
			/// <summary>
			/// Sends "icon_wild" to _reel_2icon_0_1, either marshalled through Game or inline.
			/// </summary>
			public void reel_2icon_0_1_icon_wild_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_1 icon_wild");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));	
					}
					else
					{
						_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_4" for _reel_2icon_0_1.
		/// </summary>
		public void reel_2icon_0_1_icon_wild_4()
				{	
					Log.Info("Sending event reel_2icon_0_1 icon_wild_4");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));					
				}
			/// <summary>
			/// With the default argument, this logs and then calls ContextMarshaller.Marshal.
			/// </summary>
			public void reel_2icon_0_1_icon_wild_4_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_1 icon_wild_4");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));	
					}
					else
					{
						_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_5" for _reel_2icon_0_1.
		/// </summary>
		public void reel_2icon_0_1_icon_wild_5()
				{	
					Log.Info("Sending event reel_2icon_0_1 icon_wild_5");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));					
				}
			/// <summary>
			/// Passing false skips the log and the marshal and calls SendEvent directly.
			/// </summary>
			public void reel_2icon_0_1_icon_wild_5_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_1 icon_wild_5");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));	
					}
					else
					{
						_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_2" for _reel_2icon_0_1.
		/// </summary>
		public void reel_2icon_0_1_icon_wild_2()
				{	
					Log.Info("Sending event reel_2icon_0_1 icon_wild_2");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_2" to _reel_2icon_0_1.
			/// </summary>
			public void reel_2icon_0_1_icon_wild_2_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_1 icon_wild_2");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));	
					}
					else
					{
						_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_3" for _reel_2icon_0_1.
		/// </summary>
		public void reel_2icon_0_1_icon_wild_3()
				{	
					Log.Info("Sending event reel_2icon_0_1 icon_wild_3");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_3" to _reel_2icon_0_1.
			/// </summary>
			public void reel_2icon_0_1_icon_wild_3_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_1 icon_wild_3");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));	
					}
					else
					{
						_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_empty" for _reel_2icon_0_1, which ends that node's group.
		/// </summary>
		public void reel_2icon_0_1_icon_empty()
				{	
					Log.Info("Sending event reel_2icon_0_1 icon_empty");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));					
				}
			/// <summary>
			/// This twin sends "icon_empty" to _reel_2icon_0_1.
			/// </summary>
			public void reel_2icon_0_1_icon_empty_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_1 icon_empty");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));	
					}
					else
					{
						_reel_2icon_0_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));	
					}
				}

			
		/// <summary>
		/// Begins the _reel_2icon_0_0 group, which has the same six events as the groups for
		/// _reel_2icon_0_1 through _reel_2icon_0_3.
		/// </summary>
		public void reel_2icon_0_0_icon_wild()
				{	
					Log.Info("Sending event reel_2icon_0_0 icon_wild");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));					
				}
			/// <summary>
			/// This twin sends "icon_wild" to _reel_2icon_0_0.
			/// </summary>
			public void reel_2icon_0_0_icon_wild_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_0 icon_wild");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));	
					}
					else
					{
						_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_4" for _reel_2icon_0_0.
		/// </summary>
		public void reel_2icon_0_0_icon_wild_4()
				{	
					Log.Info("Sending event reel_2icon_0_0 icon_wild_4");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_4" to _reel_2icon_0_0.
			/// </summary>
			public void reel_2icon_0_0_icon_wild_4_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_0 icon_wild_4");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));	
					}
					else
					{
						_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_5" for _reel_2icon_0_0.
		/// </summary>
		public void reel_2icon_0_0_icon_wild_5()
				{	
					Log.Info("Sending event reel_2icon_0_0 icon_wild_5");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_5" to _reel_2icon_0_0.
			/// </summary>
			public void reel_2icon_0_0_icon_wild_5_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_0 icon_wild_5");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));	
					}
					else
					{
						_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_2" for _reel_2icon_0_0.
		/// </summary>
		public void reel_2icon_0_0_icon_wild_2()
				{	
					Log.Info("Sending event reel_2icon_0_0 icon_wild_2");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_2" to _reel_2icon_0_0.
			/// </summary>
			public void reel_2icon_0_0_icon_wild_2_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_0 icon_wild_2");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));	
					}
					else
					{
						_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_3" for _reel_2icon_0_0.
		/// </summary>
		public void reel_2icon_0_0_icon_wild_3()
				{	
					Log.Info("Sending event reel_2icon_0_0 icon_wild_3");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_3" to _reel_2icon_0_0.
			/// </summary>
			public void reel_2icon_0_0_icon_wild_3_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_0 icon_wild_3");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));	
					}
					else
					{
						_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_empty" for _reel_2icon_0_0. This ends the reel_2 icon nodes shown here.
		/// </summary>
		public void reel_2icon_0_0_icon_empty()
				{	
					Log.Info("Sending event reel_2icon_0_0 icon_empty");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));					
				}
			/// <summary>
			/// This twin sends "icon_empty" to _reel_2icon_0_0.
			/// </summary>
			public void reel_2icon_0_0_icon_empty_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_2icon_0_0 icon_empty");
					
						ContextMarshaller.Marshal(Game, () => _reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));	
					}
					else
					{
						_reel_2icon_0_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));	
					}
				}

			
		/// <summary>
		/// Switches to the _reel_1icon_2_4 node, whose name begins with reel_1 rather than reel_2,
		/// but the event strings and the dispatch pattern stay the same.
		/// </summary>
		public void reel_1icon_2_4_icon_wild()
				{	
					Log.Info("Sending event reel_1icon_2_4 icon_wild");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));					
				}
			/// <summary>
			/// This twin sends "icon_wild" to _reel_1icon_2_4.
			/// </summary>
			public void reel_1icon_2_4_icon_wild_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_1icon_2_4 icon_wild");
					
						ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));	
					}
					else
					{
						_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_4" for _reel_1icon_2_4.
		/// </summary>
		public void reel_1icon_2_4_icon_wild_4()
				{	
					Log.Info("Sending event reel_1icon_2_4 icon_wild_4");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_4" to _reel_1icon_2_4.
			/// </summary>
			public void reel_1icon_2_4_icon_wild_4_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_1icon_2_4 icon_wild_4");
					
						ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));	
					}
					else
					{
						_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_5" for _reel_1icon_2_4.
		/// </summary>
		public void reel_1icon_2_4_icon_wild_5()
				{	
					Log.Info("Sending event reel_1icon_2_4 icon_wild_5");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_5" to _reel_1icon_2_4.
			/// </summary>
			public void reel_1icon_2_4_icon_wild_5_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_1icon_2_4 icon_wild_5");
					
						ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));	
					}
					else
					{
						_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_2" for _reel_1icon_2_4.
		/// </summary>
		public void reel_1icon_2_4_icon_wild_2()
				{	
					Log.Info("Sending event reel_1icon_2_4 icon_wild_2");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_2" to _reel_1icon_2_4.
			/// </summary>
			public void reel_1icon_2_4_icon_wild_2_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_1icon_2_4 icon_wild_2");
					
						ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));	
					}
					else
					{
						_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_wild_3" for _reel_1icon_2_4.
		/// </summary>
		public void reel_1icon_2_4_icon_wild_3()
				{	
					Log.Info("Sending event reel_1icon_2_4 icon_wild_3");
					
					ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));					
				}
			/// <summary>
			/// This twin sends "icon_wild_3" to _reel_1icon_2_4.
			/// </summary>
			public void reel_1icon_2_4_icon_wild_3_Sync(bool marshal = true)
				{	
					if(marshal)
					{
					    Log.Info("Sending event reel_1icon_2_4 icon_wild_3");
					
						ContextMarshaller.Marshal(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));	
					}
					else
					{
						_reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));	
					}
				}

			
		/// <summary>
		/// Queues "icon_empty" for _reel_1icon_2_4 through MarshalAsync. It is the final method of
		/// this part of the class and has no marshal flag, so its only path is the asynchronous
		/// one.
		/// </summary>
		public void reel_1icon_2_4_icon_empty()
				{	
					Log.Info("Sending event reel_1icon_2_4 icon_empty");
					
					// As in every async variant, _reel_1icon_2_4 is read only when Game's context
					// runs the delegate.
					ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));					
				}
			}
}
