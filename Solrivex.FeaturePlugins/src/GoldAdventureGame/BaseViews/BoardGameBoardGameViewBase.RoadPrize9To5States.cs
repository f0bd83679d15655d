/*
 * Passes named string events to the state machines of the road prize nodes held in _roadPrize_9
 * down to _roadPrize_5. Each event is exposed as a pair of public methods. The plain method logs
 * and hands a lambda to ContextMarshaller.MarshalAsync, keyed on this.Game. The _Sync method goes
 * through ContextMarshaller.Marshal, or calls the state machine directly when marshal is false.
 * Nothing here keeps state of its own: the prize fields and this.Game are only read, and each call
 * builds a fresh ParamEvent<string> carrying the literal event name.
 */
using Solrivex.Common;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The log line is written on the calling thread before anything is scheduled, so it can
        /// appear before the event is delivered. The lambda captures this rather than the prize
        /// object, which means _roadPrize_9 and its StateMachine are read when the lambda runs, not
        /// when this method is called. If the field is reassigned in between, the new node gets the
        /// event. The method returns void and awaits nothing, so the caller gets no completion
        /// signal and never sees exceptions thrown inside the lambda.
        /// </summary>
        public void roadPrize_9_wilds() { Log.Info("Sending event roadPrize_9 wilds"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}
        /// <summary>
        /// With marshal left at its default of true, this logs and uses ContextMarshaller.Marshal
        /// instead of MarshalAsync; apart from that call it matches the plain method. With marshal
        /// false, both the log line and ContextMarshaller are skipped, and SendEvent runs on
        /// whatever thread calls this method. Any exception from it, including one from a null
        /// _roadPrize_9, then reaches the caller directly. Example: roadPrize_9_wilds_Sync(false)
        /// runs _roadPrize_9.StateMachine.SendEvent with "wilds" at once and writes nothing to the
        /// log.
        /// </summary>
        public void roadPrize_9_wilds_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_9 wilds"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}else{_roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("wilds"));}}
        /// <summary>
        /// The only thing that tells events apart is the literal string inside the ParamEvent.
        /// Nothing here checks it against the names the state machine accepts, so a typo compiles
        /// and is sent as is.
        /// </summary>
        public void roadPrize_9_add_fs() { Log.Info("Sending event roadPrize_9 add_fs"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}
        /// <summary>
        /// The log text repeats the prize name and event name by hand rather than deriving them. If
        /// the string sent and the logged text drift apart, the log will name a different event
        /// from the one delivered.
        /// </summary>
        public void roadPrize_9_add_fs_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_9 add_fs"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}else{_roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));}}
        /// <summary>
        /// "wild_reel" is sent as one string, underscore included. It is a separate event from
        /// "wild" and "wilds" below, though all three share a prefix.
        /// </summary>
        public void roadPrize_9_wild_reel() { Log.Info("Sending event roadPrize_9 wild_reel"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));}
        /// <summary>
        /// As with the other _Sync methods, the false branch repeats the SendEvent call instead of
        /// sharing it with the marshalled branch. Changing the event name means editing three
        /// literals on this line and the one in the log.
        /// </summary>
        public void roadPrize_9_wild_reel_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_9 wild_reel"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));}else{_roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));}}
        /// <summary>
        /// "wild" differs from "wilds" on the first line of this group by one character. Because
        /// matching is on the exact string, swapping the two sends a different event without any
        /// error here.
        /// </summary>
        public void roadPrize_9_wild() { Log.Info("Sending event roadPrize_9 wild"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("wild")));}
        /// <summary>
        /// Passing marshal as false is the only way to deliver this event without going through
        /// this.Game's marshaller. In that case the caller takes on whatever thread requirements
        /// the state machine has.
        /// </summary>
        public void roadPrize_9_wild_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_9 wild"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("wild")));}else{_roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("wild"));}}
        /// <summary>
        /// "add_fs_1" is its own literal, distinct from "add_fs" above. The suffix is part of the
        /// event name, not a count or parameter, because the method passes the whole string
        /// unchanged.
        /// </summary>
        public void roadPrize_9_add_fs_1() { Log.Info("Sending event roadPrize_9 add_fs_1"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));}
        /// <summary>
        /// On the marshalled branch, the lambda reads _roadPrize_9 at the time Marshal runs it,
        /// just like the async form. On the direct branch the field is read immediately.
        /// </summary>
        public void roadPrize_9_add_fs_1_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_9 add_fs_1"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));}else{_roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));}}
        /// <summary>
        /// Each call allocates a new ParamEvent&lt;string&gt;, so sending "extra_turn" twice
        /// delivers two separate event objects. Nothing here suppresses or merges repeats.
        /// </summary>
        public void roadPrize_9_extra_turn() { Log.Info("Sending event roadPrize_9 extra_turn"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));}
        /// <summary>
        /// Calls from different threads with marshal false are not serialised by anything in this
        /// method. Only the marshalled branch hands ordering over to ContextMarshaller.
        /// </summary>
        public void roadPrize_9_extra_turn_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_9 extra_turn"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));}else{_roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));}}
        /// <summary>
        /// Same shape as the other pairs, sending "coin". No value or amount travels with the
        /// event; the string is the only payload.
        /// </summary>
        public void roadPrize_9_coin() { Log.Info("Sending event roadPrize_9 coin"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("coin")));}
        /// <summary>
        /// Example: roadPrize_9_coin_Sync() takes the default marshal of true. It logs "Sending
        /// event roadPrize_9 coin", then calls ContextMarshaller.Marshal with this.Game and a
        /// lambda that sends "coin".
        /// </summary>
        public void roadPrize_9_coin_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_9 coin"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("coin")));}else{_roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("coin"));}}
        /// <summary>
        /// "empty" is an ordinary event name sent like the others, not an empty string. The
        /// ParamEvent always carries the five-character literal.
        /// </summary>
        public void roadPrize_9_empty() { Log.Info("Sending event roadPrize_9 empty"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("empty")));}
        /// <summary>
        /// This closes the group for _roadPrize_9; the next group has the same eight event names in
        /// the same order.
        /// </summary>
        public void roadPrize_9_empty_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_9 empty"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("empty")));}else{_roadPrize_9.StateMachine.SendEvent(new ParamEvent<string>("empty"));}}

        /// <summary>
        /// This group is the roadPrize_9 group with both the field and the logged prize name
        /// changed to 8. Any edit to one group has to be copied by hand into the others, since no
        /// shared helper builds these methods.
        /// </summary>
        public void roadPrize_8_wilds() { Log.Info("Sending event roadPrize_8 wilds"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}
        /// <summary>
        /// Marshalled and direct branches here target _roadPrize_8. A mismatch between the field
        /// and the "roadPrize_8" text in the log would send to one node while logging another.
        /// </summary>
        public void roadPrize_8_wilds_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_8 wilds"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}else{_roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("wilds"));}}
        public void roadPrize_8_add_fs() { Log.Info("Sending event roadPrize_8 add_fs"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}
        public void roadPrize_8_add_fs_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_8 add_fs"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}else{_roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));}}
        public void roadPrize_8_wild_reel() { Log.Info("Sending event roadPrize_8 wild_reel"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));}
        public void roadPrize_8_wild_reel_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_8 wild_reel"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));}else{_roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));}}
        public void roadPrize_8_wild() { Log.Info("Sending event roadPrize_8 wild"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("wild")));}
        public void roadPrize_8_wild_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_8 wild"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("wild")));}else{_roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("wild"));}}
        /// <summary>
        /// As in the group above, "add_fs_1" and "add_fs" stay separate strings for _roadPrize_8.
        /// </summary>
        public void roadPrize_8_add_fs_1() { Log.Info("Sending event roadPrize_8 add_fs_1"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));}
        public void roadPrize_8_add_fs_1_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_8 add_fs_1"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));}else{_roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));}}
        public void roadPrize_8_extra_turn() { Log.Info("Sending event roadPrize_8 extra_turn"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));}
        public void roadPrize_8_extra_turn_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_8 extra_turn"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));}else{_roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));}}
        public void roadPrize_8_coin() { Log.Info("Sending event roadPrize_8 coin"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("coin")));}
        public void roadPrize_8_coin_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_8 coin"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("coin")));}else{_roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("coin"));}}
        /// <summary>
        /// Sends the literal "empty" to _roadPrize_8's state machine, with the same async
        /// scheduling and no completion signal to the caller.
        /// </summary>
        public void roadPrize_8_empty() { Log.Info("Sending event roadPrize_8 empty"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("empty")));}
        /// <summary>
        /// Ends the _roadPrize_8 group; the direct branch again skips logging.
        /// </summary>
        public void roadPrize_8_empty_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_8 empty"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("empty")));}else{_roadPrize_8.StateMachine.SendEvent(new ParamEvent<string>("empty"));}}

        /// <summary>
        /// The _roadPrize_7 group repeats the same event names and the same log, marshal and send
        /// pattern, only against the _roadPrize_7 field.
        /// </summary>
        public void roadPrize_7_wilds() { Log.Info("Sending event roadPrize_7 wilds"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}
        public void roadPrize_7_wilds_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_7 wilds"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}else{_roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("wilds"));}}
        public void roadPrize_7_add_fs() { Log.Info("Sending event roadPrize_7 add_fs"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}
        public void roadPrize_7_add_fs_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_7 add_fs"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}else{_roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));}}
        public void roadPrize_7_wild_reel() { Log.Info("Sending event roadPrize_7 wild_reel"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));}
        public void roadPrize_7_wild_reel_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_7 wild_reel"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));}else{_roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));}}
        /// <summary>
        /// "wild" and "wilds" are again distinct single-string events for _roadPrize_7.
        /// </summary>
        public void roadPrize_7_wild() { Log.Info("Sending event roadPrize_7 wild"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("wild")));}
        public void roadPrize_7_wild_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_7 wild"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("wild")));}else{_roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("wild"));}}
        public void roadPrize_7_add_fs_1() { Log.Info("Sending event roadPrize_7 add_fs_1"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));}
        public void roadPrize_7_add_fs_1_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_7 add_fs_1"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));}else{_roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));}}
        public void roadPrize_7_extra_turn() { Log.Info("Sending event roadPrize_7 extra_turn"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));}
        public void roadPrize_7_extra_turn_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_7 extra_turn"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));}else{_roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));}}
        /// <summary>
        /// Sends "coin" to _roadPrize_7 through MarshalAsync. The log line is written before
        /// scheduling, whatever later happens in the lambda.
        /// </summary>
        public void roadPrize_7_coin() { Log.Info("Sending event roadPrize_7 coin"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("coin")));}
        public void roadPrize_7_coin_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_7 coin"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("coin")));}else{_roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("coin"));}}
        public void roadPrize_7_empty() { Log.Info("Sending event roadPrize_7 empty"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("empty")));}
        /// <summary>
        /// Closes the _roadPrize_7 group. With marshal false, a null _roadPrize_7 fails right here
        /// in the caller rather than inside the marshaller.
        /// </summary>
        public void roadPrize_7_empty_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_7 empty"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("empty")));}else{_roadPrize_7.StateMachine.SendEvent(new ParamEvent<string>("empty"));}}

        /// <summary>
        /// The _roadPrize_6 group uses the same eight event names and the same pattern, against the
        /// _roadPrize_6 field.
        /// </summary>
        public void roadPrize_6_wilds() { Log.Info("Sending event roadPrize_6 wilds"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}
        public void roadPrize_6_wilds_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_6 wilds"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}else{_roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("wilds"));}}
        public void roadPrize_6_add_fs() { Log.Info("Sending event roadPrize_6 add_fs"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}
        public void roadPrize_6_add_fs_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_6 add_fs"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}else{_roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));}}
        public void roadPrize_6_wild_reel() { Log.Info("Sending event roadPrize_6 wild_reel"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));}
        public void roadPrize_6_wild_reel_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_6 wild_reel"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));}else{_roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));}}
        /// <summary>
        /// Sends "wild", not "wilds" or "wild_reel", to _roadPrize_6.
        /// </summary>
        public void roadPrize_6_wild() { Log.Info("Sending event roadPrize_6 wild"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("wild")));}
        public void roadPrize_6_wild_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_6 wild"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("wild")));}else{_roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("wild"));}}
        public void roadPrize_6_add_fs_1() { Log.Info("Sending event roadPrize_6 add_fs_1"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));}
        public void roadPrize_6_add_fs_1_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_6 add_fs_1"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));}else{_roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));}}
        public void roadPrize_6_extra_turn() { Log.Info("Sending event roadPrize_6 extra_turn"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));}
        public void roadPrize_6_extra_turn_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_6 extra_turn"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));}else{_roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));}}
        /// <summary>
        /// "coin" for _roadPrize_6 is a separate method from the other prizes' "coin" senders.
        /// Nothing here fans one event out to several prizes; each prize is addressed only through
        /// its own field.
        /// </summary>
        public void roadPrize_6_coin() { Log.Info("Sending event roadPrize_6 coin"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("coin")));}
        public void roadPrize_6_coin_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_6 coin"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("coin")));}else{_roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("coin"));}}
        public void roadPrize_6_empty() { Log.Info("Sending event roadPrize_6 empty"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("empty")));}
        /// <summary>
        /// Closes the _roadPrize_6 group.
        /// </summary>
        public void roadPrize_6_empty_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_6 empty"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("empty")));}else{_roadPrize_6.StateMachine.SendEvent(new ParamEvent<string>("empty"));}}

        /// <summary>
        /// The _roadPrize_5 methods follow the same pattern, sending to _roadPrize_5's state
        /// machine with its name in the log text.
        /// </summary>
        public void roadPrize_5_wilds() { Log.Info("Sending event roadPrize_5 wilds"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_5.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}
        /// <summary>
        /// With marshal false this sends "wilds" to _roadPrize_5 immediately and writes nothing to
        /// the log.
        /// </summary>
        public void roadPrize_5_wilds_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_5 wilds"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_5.StateMachine.SendEvent(new ParamEvent<string>("wilds")));}else{_roadPrize_5.StateMachine.SendEvent(new ParamEvent<string>("wilds"));}}
        /// <summary>
        /// "add_fs" for _roadPrize_5, scheduled through MarshalAsync with this.Game after the log
        /// line.
        /// </summary>
        public void roadPrize_5_add_fs() { Log.Info("Sending event roadPrize_5 add_fs"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_5.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}
        public void roadPrize_5_add_fs_Sync(bool marshal=true) { if(marshal){Log.Info("Sending event roadPrize_5 add_fs"); ContextMarshaller.Marshal(this.Game, () => _roadPrize_5.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));}else{_roadPrize_5.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));}}
        /// <summary>
        /// Sends "wild_reel" to _roadPrize_5 through MarshalAsync. The field is read when the
        /// lambda runs, as in every other async method here.
        /// </summary>
        public void roadPrize_5_wild_reel() { Log.Info("Sending event roadPrize_5 wild_reel"); ContextMarshaller.MarshalAsync(this.Game, () => _roadPrize_5.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));}
    }
}
