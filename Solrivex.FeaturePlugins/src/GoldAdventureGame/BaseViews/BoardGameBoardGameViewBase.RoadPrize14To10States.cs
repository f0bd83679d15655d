/*
 * Forwards named string events to the state machines held by _roadPrize_14 down to _roadPrize_10,
 * with one method pair for each prize and event name. The plain method of each pair writes a log
 * line and then passes the send to Pulse.ContextMarshaller.MarshalAsync with Game as the context.
 * The _Sync method does the same through ContextMarshaller.Marshal, or, when marshal is false,
 * sends at once on the caller's context and writes no log. Each event is a new ParamEvent<string>
 * whose payload is the event name, so that string alone separates one event from another. Nothing
 * here keeps state; the methods only read the prize fields and Game.
 */
using Pulse.Scene;
using Pulse;
using reelengine;
using Solrivex.Shared;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
   public partial class BoardGameBoardGameViewBase : Node
   {
        /// <summary>
        /// Sends extra_turn to roadPrize_14 through MarshalAsync on Game. The log line is written
        /// on the calling context before the marshaller is invoked, so a log entry alone does not
        /// show that the state machine has received the event.
        /// </summary>
        public void roadPrize_14_extra_turn()
        {
            // For this method the logged text is Sending event roadPrize_14 extra_turn: the prize
            // name and the event name joined with single spaces. Every other method follows the
            // same format.
            Log.Info("Sending event " + "roadPrize_14" + " " + "extra_turn");
            // The lambda reads _roadPrize_14 when it runs, not when this method is called. If that
            // field is reassigned in between, the newer state machine receives the event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
        }
        /// <summary>
        /// Sends the same event as roadPrize_14_extra_turn, but marshal chooses the path. true, the
        /// default, goes through ContextMarshaller.Marshal; false calls the state machine directly.
        /// </summary>
        public void roadPrize_14_extra_turn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_14" + " " + "extra_turn");
                // On this branch the only difference from the plain method is that Marshal is used
                // in place of MarshalAsync. The log line and the payload are the same.
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
            }
            else
            {
                // This branch does no logging and no marshalling. The send runs on whatever
                // context called the method, and nothing here checks which context that is.
                _roadPrize_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn"));
            }
        }
        /// <summary>
        /// Sends coin to roadPrize_14 through MarshalAsync. The payload string coin is the only
        /// thing that tells this call apart from the other roadPrize_14 methods, so editing the
        /// literal changes which event is delivered.
        /// </summary>
        public void roadPrize_14_coin()
        {
            Log.Info("Sending event " + "roadPrize_14" + " " + "coin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_14_coin. With marshal false it skips Log.Info as well as
        /// the marshaller, so a direct send leaves no log entry.
        /// </summary>
        public void roadPrize_14_coin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_14" + " " + "coin");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
            }
            else
            {
                // This is the direct send of coin, with the same payload as the marshalled branch
                // above.
                _roadPrize_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin"));
            }
        }
        /// <summary>
        /// empty is the third and last roadPrize_14 event in this set. Unlike roadPrize_13 down to
        /// roadPrize_10, roadPrize_14 has no wilds, add_fs, wild_reel, wild or add_fs_1 method
        /// here.
        /// </summary>
        public void roadPrize_14_empty()
        {
            Log.Info("Sending event " + "roadPrize_14" + " " + "empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        /// <summary>
        /// Each branch builds its own ParamEvent&lt;string&gt;, so the marshalled path and the
        /// direct path never share an event instance.
        /// </summary>
        public void roadPrize_14_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_14" + " " + "empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                // The direct path, which runs when a caller passes false.
                _roadPrize_14.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Starts the roadPrize_13 group. This prize and each lower one get eight events: wilds,
        /// add_fs, wild_reel, wild, add_fs_1, extra_turn, coin and empty, each with a plain method
        /// and a _Sync method.
        /// </summary>
        public void roadPrize_13_wilds()
        {
            Log.Info("Sending event " + "roadPrize_13" + " " + "wilds");
            // Targets _roadPrize_13. When a pair is copied to add an event, the field, the logged
            // prize name and the payload must all be changed together, because nothing links them
            // to each other or to the method name.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
        }
        /// <summary>
        /// marshal defaults to true, so a call with no arguments logs and goes through Marshal.
        /// </summary>
        public void roadPrize_13_wilds_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_13" + " " + "wilds");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
            }
            else
            {
                // Direct send of wilds to roadPrize_13 with no log line.
                _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds"));
            }
        }
        /// <summary>
        /// Delivers add_fs to roadPrize_13. add_fs and add_fs_1 reach the state machine as
        /// different strings, so calling one never sends the other.
        /// </summary>
        public void roadPrize_13_add_fs()
        {
            Log.Info("Sending event " + "roadPrize_13" + " " + "add_fs");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_13_add_fs. Apart from using Marshal, a bare call behaves
        /// like the plain method.
        /// </summary>
        public void roadPrize_13_add_fs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_13" + " " + "add_fs");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
            }
            else
            {
                // Without marshalling, this line is the whole method.
                _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs"));
            }
        }
        /// <summary>
        /// Sends wild_reel to roadPrize_13. wild_reel, wild and wilds are three distinct payloads,
        /// so a method for one of them never delivers another.
        /// </summary>
        public void roadPrize_13_wild_reel()
        {
            Log.Info("Sending event " + "roadPrize_13" + " " + "wild_reel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
        }
        /// <summary>
        /// The marshal flag has the same meaning here as in every other _Sync method in this class.
        /// </summary>
        public void roadPrize_13_wild_reel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_13" + " " + "wild_reel");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
            }
            else
            {
                _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel"));
            }
        }
        /// <summary>
        /// Sends wild to roadPrize_13 and first logs Sending event roadPrize_13 wild.
        /// </summary>
        public void roadPrize_13_wild()
        {
            Log.Info("Sending event " + "roadPrize_13" + " " + "wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_13_wild. Only the true branch writes to the log.
        /// </summary>
        public void roadPrize_13_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_13" + " " + "wild");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
            }
            else
            {
                _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild"));
            }
        }
        /// <summary>
        /// The payload add_fs_1 keeps its underscore and digit exactly as they appear in the method
        /// name.
        /// </summary>
        public void roadPrize_13_add_fs_1()
        {
            Log.Info("Sending event " + "roadPrize_13" + " " + "add_fs_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_13_add_fs_1.
        /// </summary>
        public void roadPrize_13_add_fs_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_13" + " " + "add_fs_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
            }
            else
            {
                _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1"));
            }
        }
        /// <summary>
        /// There is an extra_turn method for every prize from roadPrize_14 to roadPrize_10. The
        /// same payload therefore reaches a different state machine depending on which of these
        /// five methods is called.
        /// </summary>
        public void roadPrize_13_extra_turn()
        {
            Log.Info("Sending event " + "roadPrize_13" + " " + "extra_turn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_13_extra_turn.
        /// </summary>
        public void roadPrize_13_extra_turn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_13" + " " + "extra_turn");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
            }
            else
            {
                _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn"));
            }
        }
        /// <summary>
        /// Sends coin to roadPrize_13. This is the same string as roadPrize_14_coin, but it goes to
        /// the _roadPrize_13 field.
        /// </summary>
        public void roadPrize_13_coin()
        {
            Log.Info("Sending event " + "roadPrize_13" + " " + "coin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_13_coin.
        /// </summary>
        public void roadPrize_13_coin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_13" + " " + "coin");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
            }
            else
            {
                _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin"));
            }
        }
        /// <summary>
        /// Sends empty to roadPrize_13 through MarshalAsync. This is the last roadPrize_13 event.
        /// </summary>
        public void roadPrize_13_empty()
        {
            Log.Info("Sending event " + "roadPrize_13" + " " + "empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_13_empty. false skips both the log and the marshaller.
        /// </summary>
        public void roadPrize_13_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_13" + " " + "empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                _roadPrize_13.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Starts the roadPrize_12 group. Its methods match the roadPrize_13 ones line for line,
        /// apart from the field, the log text and the method names.
        /// </summary>
        public void roadPrize_12_wilds()
        {
            Log.Info("Sending event " + "roadPrize_12" + " " + "wilds");
            // The lambda captures this and reads _roadPrize_12 only when the marshaller runs it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_12_wilds.
        /// </summary>
        public void roadPrize_12_wilds_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_12" + " " + "wilds");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
            }
            else
            {
                _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds"));
            }
        }
        /// <summary>
        /// Sends add_fs to roadPrize_12.
        /// </summary>
        public void roadPrize_12_add_fs()
        {
            Log.Info("Sending event " + "roadPrize_12" + " " + "add_fs");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_12_add_fs.
        /// </summary>
        public void roadPrize_12_add_fs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_12" + " " + "add_fs");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
            }
            else
            {
                _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs"));
            }
        }
        /// <summary>
        /// Sends wild_reel to roadPrize_12.
        /// </summary>
        public void roadPrize_12_wild_reel()
        {
            Log.Info("Sending event " + "roadPrize_12" + " " + "wild_reel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_12_wild_reel.
        /// </summary>
        public void roadPrize_12_wild_reel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_12" + " " + "wild_reel");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
            }
            else
            {
                _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel"));
            }
        }
        /// <summary>
        /// Sends wild to roadPrize_12. The logged text is Sending event roadPrize_12 wild.
        /// </summary>
        public void roadPrize_12_wild()
        {
            Log.Info("Sending event " + "roadPrize_12" + " " + "wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_12_wild.
        /// </summary>
        public void roadPrize_12_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_12" + " " + "wild");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
            }
            else
            {
                _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild"));
            }
        }
        /// <summary>
        /// Sends add_fs_1 to roadPrize_12.
        /// </summary>
        public void roadPrize_12_add_fs_1()
        {
            Log.Info("Sending event " + "roadPrize_12" + " " + "add_fs_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_12_add_fs_1.
        /// </summary>
        public void roadPrize_12_add_fs_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_12" + " " + "add_fs_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
            }
            else
            {
                _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1"));
            }
        }
        /// <summary>
        /// Sends extra_turn to roadPrize_12.
        /// </summary>
        public void roadPrize_12_extra_turn()
        {
            Log.Info("Sending event " + "roadPrize_12" + " " + "extra_turn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_12_extra_turn.
        /// </summary>
        public void roadPrize_12_extra_turn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_12" + " " + "extra_turn");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
            }
            else
            {
                _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn"));
            }
        }
        /// <summary>
        /// Sends coin to roadPrize_12.
        /// </summary>
        public void roadPrize_12_coin()
        {
            Log.Info("Sending event " + "roadPrize_12" + " " + "coin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_12_coin.
        /// </summary>
        public void roadPrize_12_coin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_12" + " " + "coin");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
            }
            else
            {
                _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin"));
            }
        }
        /// <summary>
        /// Sends empty to roadPrize_12. This closes its group of eight events.
        /// </summary>
        public void roadPrize_12_empty()
        {
            Log.Info("Sending event " + "roadPrize_12" + " " + "empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_12_empty.
        /// </summary>
        public void roadPrize_12_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_12" + " " + "empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                _roadPrize_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Starts the roadPrize_11 group, which has the same eight events in the same order as
        /// roadPrize_12.
        /// </summary>
        public void roadPrize_11_wilds()
        {
            Log.Info("Sending event " + "roadPrize_11" + " " + "wilds");
            // MarshalAsync is given Game as the context and a lambda that performs the send.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_11_wilds.
        /// </summary>
        public void roadPrize_11_wilds_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_11" + " " + "wilds");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
            }
            else
            {
                _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds"));
            }
        }
        /// <summary>
        /// Sends add_fs to roadPrize_11.
        /// </summary>
        public void roadPrize_11_add_fs()
        {
            Log.Info("Sending event " + "roadPrize_11" + " " + "add_fs");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_11_add_fs.
        /// </summary>
        public void roadPrize_11_add_fs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_11" + " " + "add_fs");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
            }
            else
            {
                _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs"));
            }
        }
        /// <summary>
        /// Sends wild_reel to roadPrize_11.
        /// </summary>
        public void roadPrize_11_wild_reel()
        {
            Log.Info("Sending event " + "roadPrize_11" + " " + "wild_reel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_11_wild_reel.
        /// </summary>
        public void roadPrize_11_wild_reel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_11" + " " + "wild_reel");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
            }
            else
            {
                _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel"));
            }
        }
        /// <summary>
        /// Sends wild to roadPrize_11.
        /// </summary>
        public void roadPrize_11_wild()
        {
            Log.Info("Sending event " + "roadPrize_11" + " " + "wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_11_wild.
        /// </summary>
        public void roadPrize_11_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_11" + " " + "wild");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
            }
            else
            {
                _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild"));
            }
        }
        /// <summary>
        /// Sends add_fs_1 to roadPrize_11.
        /// </summary>
        public void roadPrize_11_add_fs_1()
        {
            Log.Info("Sending event " + "roadPrize_11" + " " + "add_fs_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_11_add_fs_1.
        /// </summary>
        public void roadPrize_11_add_fs_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_11" + " " + "add_fs_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
            }
            else
            {
                _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1"));
            }
        }
        /// <summary>
        /// Sends extra_turn to roadPrize_11.
        /// </summary>
        public void roadPrize_11_extra_turn()
        {
            Log.Info("Sending event " + "roadPrize_11" + " " + "extra_turn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_11_extra_turn.
        /// </summary>
        public void roadPrize_11_extra_turn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_11" + " " + "extra_turn");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
            }
            else
            {
                _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn"));
            }
        }
        /// <summary>
        /// Sends coin to roadPrize_11.
        /// </summary>
        public void roadPrize_11_coin()
        {
            Log.Info("Sending event " + "roadPrize_11" + " " + "coin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_11_coin.
        /// </summary>
        public void roadPrize_11_coin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_11" + " " + "coin");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
            }
            else
            {
                _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin"));
            }
        }
        /// <summary>
        /// Sends empty to roadPrize_11.
        /// </summary>
        public void roadPrize_11_empty()
        {
            Log.Info("Sending event " + "roadPrize_11" + " " + "empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_11_empty.
        /// </summary>
        public void roadPrize_11_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_11" + " " + "empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                _roadPrize_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Starts the roadPrize_10 group, the last prize in this set. Its eight events match those
        /// of roadPrize_13 to roadPrize_11.
        /// </summary>
        public void roadPrize_10_wilds()
        {
            Log.Info("Sending event " + "roadPrize_10" + " " + "wilds");
            // Worked example: calling roadPrize_10_wilds logs Sending event roadPrize_10 wilds,
            // then hands Game and the send of a ParamEvent<string> carrying wilds to MarshalAsync.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_10_wilds.
        /// </summary>
        public void roadPrize_10_wilds_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_10" + " " + "wilds");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
            }
            else
            {
                // Direct send to _roadPrize_10. Here the field is read at call time, not later
                // inside a lambda.
                _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds"));
            }
        }
        /// <summary>
        /// Sends add_fs to roadPrize_10.
        /// </summary>
        public void roadPrize_10_add_fs()
        {
            Log.Info("Sending event " + "roadPrize_10" + " " + "add_fs");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_10_add_fs.
        /// </summary>
        public void roadPrize_10_add_fs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_10" + " " + "add_fs");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
            }
            else
            {
                _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs"));
            }
        }
        /// <summary>
        /// Sends wild_reel to roadPrize_10.
        /// </summary>
        public void roadPrize_10_wild_reel()
        {
            Log.Info("Sending event " + "roadPrize_10" + " " + "wild_reel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_10_wild_reel.
        /// </summary>
        public void roadPrize_10_wild_reel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_10" + " " + "wild_reel");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
            }
            else
            {
                _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel"));
            }
        }
        /// <summary>
        /// Sends wild to roadPrize_10.
        /// </summary>
        public void roadPrize_10_wild()
        {
            Log.Info("Sending event " + "roadPrize_10" + " " + "wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_10_wild.
        /// </summary>
        public void roadPrize_10_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_10" + " " + "wild");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
            }
            else
            {
                _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild"));
            }
        }
        /// <summary>
        /// Sends add_fs_1 to roadPrize_10.
        /// </summary>
        public void roadPrize_10_add_fs_1()
        {
            Log.Info("Sending event " + "roadPrize_10" + " " + "add_fs_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_10_add_fs_1.
        /// </summary>
        public void roadPrize_10_add_fs_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_10" + " " + "add_fs_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
            }
            else
            {
                _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1"));
            }
        }
        /// <summary>
        /// Sends extra_turn to roadPrize_10.
        /// </summary>
        public void roadPrize_10_extra_turn()
        {
            Log.Info("Sending event " + "roadPrize_10" + " " + "extra_turn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_10_extra_turn.
        /// </summary>
        public void roadPrize_10_extra_turn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_10" + " " + "extra_turn");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
            }
            else
            {
                _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn"));
            }
        }
        /// <summary>
        /// Sends coin to roadPrize_10.
        /// </summary>
        public void roadPrize_10_coin()
        {
            Log.Info("Sending event " + "roadPrize_10" + " " + "coin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_10_coin.
        /// </summary>
        public void roadPrize_10_coin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_10" + " " + "coin");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
            }
            else
            {
                _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin"));
            }
        }
        /// <summary>
        /// Sends empty to roadPrize_10. This is the last plain method in the file.
        /// </summary>
        public void roadPrize_10_empty()
        {
            Log.Info("Sending event " + "roadPrize_10" + " " + "empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        /// <summary>
        /// Synchronous form of roadPrize_10_empty. As everywhere above, true logs and uses Marshal,
        /// while false sends directly with no log.
        /// </summary>
        public void roadPrize_10_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "roadPrize_10" + " " + "empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                // Unmarshalled send of empty to roadPrize_10 on the caller's context.
                _roadPrize_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
   }
}
