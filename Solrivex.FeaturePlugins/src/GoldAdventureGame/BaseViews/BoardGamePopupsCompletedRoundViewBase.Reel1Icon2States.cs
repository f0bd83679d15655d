/*
 * Sends named string events to the state machines of several reel icon child nodes of this popup
 * view. Each node and event pair has two entry points. The plain one logs the send and queues it
 * through Pulse.ContextMarshaller.MarshalAsync with Game as the target. The _Sync one, by default,
 * logs and goes through Marshal instead; with marshal set to false it calls SendEvent directly on
 * the calling thread. These methods keep no state of their own beyond reading the node fields, and
 * what each event does is decided by the receiving state machine.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGamePopupsCompletedRoundViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Queues the "icon_wild" event for the _reel_1icon_2_2 node through Game's marshaller and
        /// returns at once. Because the method is void, whatever MarshalAsync hands back is
        /// dropped, so a caller cannot wait for the state change or observe a failure from it here.
        /// </summary>
        public void reel_1icon_2_2_icon_wild()
        {
            // The log entry is written on the calling thread before the event is queued, so its
            // timestamp marks the request, not the moment the state machine handles it.
            Log.Info("Sending event reel_1icon_2_2 icon_wild", null);
            // The lambda reads the _reel_1icon_2_2 field when it runs, not when it is queued. If
            // the field is reassigned in between, the node held at run time gets the event, and if
            // the field is null then, the failure happens inside the marshalled call rather than
            // here. A fresh ParamEvent is built for each call.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Sends the same "icon_wild" event as reel_1icon_2_2_icon_wild but through Marshal rather
        /// than MarshalAsync. The marshal flag also lets the caller bypass the marshaller
        /// altogether.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_Sync(bool marshal = true)
        {
			// With the default true, the send is logged and handed to Game's marshaller. Passing
			// false sends on whatever thread the caller is on, so the caller takes on the context
			// the marshaller would otherwise provide.
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_2 icon_wild", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// This unmarshalled branch writes no log entry, so a log search for "Sending event
				// reel_1icon_2_2 icon_wild" finds only the marshalled sends. The event reaches the
				// state machine before this method returns.
				_reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
        }

        /// <summary>
        /// The string passed to ParamEvent is what the state machine matches on; the method name
        /// only mirrors it. Here that is "icon_wild_4", and nothing in this method checks that the
        /// state machine knows that name.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_wild_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        /// <summary>
        /// Same three-way behaviour as reel_1icon_2_2_icon_wild_Sync, with "icon_wild_4": logged
        /// and marshalled by default, or sent directly and unlogged when marshal is false.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_4_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_2 icon_wild_4", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
        }

        /// <summary>
        /// Queues "icon_wild_5" for _reel_1icon_2_2. Like the other plain methods, it keeps nothing
        /// from MarshalAsync, so completion is not observable through this call.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_wild_5", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        /// <summary>
        /// Mixing entry points affects ordering. For example, calling reel_1icon_2_2_icon_wild_5()
        /// and then reel_1icon_2_2_icon_empty_Sync(false): the direct send has reached the state
        /// machine by the time it returns, while the code shown gives no such guarantee for the
        /// earlier MarshalAsync send.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_5_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_2 icon_wild_5", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
        }

        /// <summary>
        /// Queues "icon_wild_2". The wild variants in this file are declared in the order
        /// icon_wild, 4, 5, 2, 3, and that declaration order says nothing about the order the state
        /// machine expects them in.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_wild_2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_1icon_2_2_icon_wild_2_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_2 icon_wild_2", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
        }

        /// <summary>
        /// Queues "icon_wild_3" for _reel_1icon_2_2 through Game's marshaller, with the same
        /// fire-and-forget shape as the other plain methods.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_wild_3", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        /// <summary>
        /// Synchronous or direct "icon_wild_3" send for _reel_1icon_2_2. Only the marshalled path
        /// logs.
        /// </summary>
        public void reel_1icon_2_2_icon_wild_3_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_2 icon_wild_3", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
        }

        /// <summary>
        /// Queues "icon_empty", the one event in each node's set that is not a wild variant. The
        /// log text and the event string are separate literals, so renaming the event means editing
        /// both.
        /// </summary>
        public void reel_1icon_2_2_icon_empty()
        {
            Log.Info("Sending event reel_1icon_2_2 icon_empty", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Sends "icon_empty" to _reel_1icon_2_2 either through Marshal after logging, or directly
        /// without logging when marshal is false.
        /// </summary>
        public void reel_1icon_2_2_icon_empty_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_2 icon_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_1icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
        }

        /// <summary>
        /// Starts the same six-event set for the _reel_1icon_2_1 node: icon_wild, icon_wild_4,
        /// icon_wild_5, icon_wild_2, icon_wild_3 and icon_empty, each in a plain and a _Sync form.
        /// Only the target field and the log text differ from the _reel_1icon_2_2 group.
        /// </summary>
        public void reel_1icon_2_1_icon_wild()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Default path logs and marshals the "icon_wild" send to _reel_1icon_2_1. The false path
        /// sends it straight away on the calling thread.
        /// </summary>
        public void reel_1icon_2_1_icon_wild_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_1 icon_wild", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// As in every _Sync method here, the direct path reads _reel_1icon_2_1 at the
				// moment of the call. A null field fails on this line, in the caller's own stack.
				_reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
        }

        public void reel_1icon_2_1_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild_4", null);
            // The event string must be spelled exactly as the _reel_1icon_2_1 state machine names
            // it; "icon_wild_4" here matches the log text but is a separate literal.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_1icon_2_1_icon_wild_4_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_1 icon_wild_4", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
        }

        public void reel_1icon_2_1_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild_5", null);
            // Queues "icon_wild_5" for _reel_1icon_2_1; the lambda captures this and reads the
            // field when the marshaller runs it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_1icon_2_1_icon_wild_5_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_1 icon_wild_5", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
        }

        public void reel_1icon_2_1_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild_2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_1icon_2_1_icon_wild_2_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_1 icon_wild_2", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				// Direct "icon_wild_2" send with no log entry; callers choosing marshal false get
				// no trace of the send in the log.
				_reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
        }

        public void reel_1icon_2_1_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_wild_3", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_1icon_2_1_icon_wild_3_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_1 icon_wild_3", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
        }

        /// <summary>
        /// Queues "icon_empty" for _reel_1icon_2_1. Each call allocates a new ParamEvent, so
        /// repeated calls send separate event objects.
        /// </summary>
        public void reel_1icon_2_1_icon_empty()
        {
            Log.Info("Sending event reel_1icon_2_1 icon_empty", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_1icon_2_1_icon_empty_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_1 icon_empty", null);
				// Marshalled path for "icon_empty": logs first, then hands the send to Marshal
				// with Game as the target.
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_1icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
        }

        /// <summary>
        /// Begins the six-event set for the _reel_1icon_2_0 node, built the same way as the two
        /// groups above.
        /// </summary>
        public void reel_1icon_2_0_icon_wild()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        /// <summary>
        /// Like the other _Sync methods, this is synchronous only in the sense of using Marshal, or
        /// the direct call, instead of MarshalAsync. With marshal false it skips both logging and
        /// marshalling.
        /// </summary>
        public void reel_1icon_2_0_icon_wild_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_0 icon_wild", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// Direct "icon_wild" send to _reel_1icon_2_0, completed before the method returns.
				_reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
        }

        public void reel_1icon_2_0_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_1icon_2_0_icon_wild_4_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_0 icon_wild_4", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
        }

        public void reel_1icon_2_0_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild_5", null);
            // Queues "icon_wild_5" for _reel_1icon_2_0; the returned value of MarshalAsync is not
            // kept.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_1icon_2_0_icon_wild_5_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_0 icon_wild_5", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
        }

        public void reel_1icon_2_0_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild_2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_1icon_2_0_icon_wild_2_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_0 icon_wild_2", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
        }

        public void reel_1icon_2_0_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_wild_3", null);
            // Queues "icon_wild_3" for _reel_1icon_2_0 after writing the log line on the calling
            // thread.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_1icon_2_0_icon_wild_3_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_0 icon_wild_3", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
        }

        /// <summary>
        /// Queues "icon_empty" for _reel_1icon_2_0. Together with the group's wild events, this
        /// completes the set for this node.
        /// </summary>
        public void reel_1icon_2_0_icon_empty()
        {
            Log.Info("Sending event reel_1icon_2_0 icon_empty", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_1icon_2_0_icon_empty_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_2_0 icon_empty", null);
				// Marshalled "icon_empty" send to _reel_1icon_2_0; the field is read inside the
				// lambda, not here.
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_1icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
        }

        /// <summary>
        /// Begins the same event set for _reel_1icon_1_4. Its index pattern differs from the
        /// _reel_1icon_2_* nodes, but the methods are built identically.
        /// </summary>
        public void reel_1icon_1_4_icon_wild()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_1icon_1_4_icon_wild_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_4 icon_wild", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// Direct, unlogged "icon_wild" send to _reel_1icon_1_4 on the calling thread.
				_reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
        }

        public void reel_1icon_1_4_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_1icon_1_4_icon_wild_4_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_4 icon_wild_4", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
        }

        public void reel_1icon_1_4_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild_5", null);
            // Queues "icon_wild_5" for _reel_1icon_1_4 through Game's marshaller without waiting.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_1icon_1_4_icon_wild_5_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_4 icon_wild_5", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
        }

        public void reel_1icon_1_4_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild_2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_1icon_1_4_icon_wild_2_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_4 icon_wild_2", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
        }

        public void reel_1icon_1_4_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_wild_3", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_1icon_1_4_icon_wild_3_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_4 icon_wild_3", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				// Direct "icon_wild_3" send to _reel_1icon_1_4; it leaves no log entry, unlike the
				// marshalled branch above it.
				_reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
        }

        public void reel_1icon_1_4_icon_empty()
        {
            Log.Info("Sending event reel_1icon_1_4 icon_empty", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        public void reel_1icon_1_4_icon_empty_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_4 icon_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_1icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
        }

        /// <summary>
        /// Begins the event set for _reel_1icon_1_3, with the same async and _Sync pair for every
        /// event name.
        /// </summary>
        public void reel_1icon_1_3_icon_wild()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_wild", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_1icon_1_3_icon_wild_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_3 icon_wild", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
        }

        public void reel_1icon_1_3_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_wild_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }

        public void reel_1icon_1_3_icon_wild_4_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_3 icon_wild_4", null);
				// Marshalled "icon_wild_4" send to _reel_1icon_1_3, logged before it is handed to
				// Marshal.
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
			}
			else
			{
				_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
			}
        }

        public void reel_1icon_1_3_icon_wild_5()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_wild_5", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }

        public void reel_1icon_1_3_icon_wild_5_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_3 icon_wild_5", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
			}
			else
			{
				_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
			}
        }

        public void reel_1icon_1_3_icon_wild_2()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_wild_2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }

        public void reel_1icon_1_3_icon_wild_2_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_3 icon_wild_2", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
			}
			else
			{
				_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
			}
        }

        public void reel_1icon_1_3_icon_wild_3()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_wild_3", null);
            // Queues "icon_wild_3" for _reel_1icon_1_3; the log line and the queued send happen in
            // that order on the calling thread.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }

        public void reel_1icon_1_3_icon_wild_3_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_3 icon_wild_3", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
			}
			else
			{
				_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
			}
        }

        public void reel_1icon_1_3_icon_empty()
        {
            Log.Info("Sending event reel_1icon_1_3 icon_empty", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }

        /// <summary>
        /// Sends "icon_empty" to _reel_1icon_1_3, marshalled and logged by default, or direct and
        /// unlogged when marshal is false.
        /// </summary>
        public void reel_1icon_1_3_icon_empty_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_3 icon_empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
			}
			else
			{
				_reel_1icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
			}
        }

        /// <summary>
        /// Begins the events for _reel_1icon_1_2, starting with a queued "icon_wild" send through
        /// Game's marshaller.
        /// </summary>
        public void reel_1icon_1_2_icon_wild()
        {
            Log.Info("Sending event reel_1icon_1_2 icon_wild", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }

        public void reel_1icon_1_2_icon_wild_Sync(bool marshal = true)
        {
			if(marshal)
			{
				Log.Info("Sending event reel_1icon_1_2 icon_wild", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
			}
			else
			{
				// Direct "icon_wild" send to _reel_1icon_1_2; it reads the field now and throws
				// here if the field is null.
				_reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
			}
        }

        /// <summary>
        /// Queues "icon_wild_4" for _reel_1icon_1_2 through MarshalAsync. This is the last method
        /// in this part of the class, and it takes the same fire-and-forget approach as the others.
        /// </summary>
        public void reel_1icon_1_2_icon_wild_4()
        {
            Log.Info("Sending event reel_1icon_1_2 icon_wild_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _reel_1icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
    }
}
