/*
 * Gives the board view one public method per pairing of a road prize and an event name, and each
 * method pushes a string-parameter event into the state machine of one of the fields _roadPrize_22
 * down to _roadPrize_18. The plain-named methods log the event and then queue the send through
 * ContextMarshaller.MarshalAsync, with Game as the context. Their _Sync twins log by default and
 * go through ContextMarshaller.Marshal instead. Passing false to a _Sync method skips both the log
 * and the marshaller and calls SendEvent directly. None of these methods keeps any state: every
 * call builds a new ParamEvent<string>, and a marshalled delegate reads the prize field only when
 * it runs.
 */
using MetroLog;
using Pulse;
using Pulse.Audio;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {
	    /// <summary>
	    /// Sends "wilds" to prize 22 without waiting. The method returns void and keeps nothing
	    /// from MarshalAsync, so the caller gets no signal of when the state machine receives the
	    /// event, or whether it does.
	    /// </summary>
	    public void roadPrize_22_wilds() {
			// The log entry is written before the hand-off. It records that a send was requested,
			// not that the state machine has taken the event.
			Log.Info ("Sending event roadPrize_22 wilds", null);
	        // The lambda reads _roadPrize_22 when it runs, not when this method is called. If the
	        // field is reassigned in between, the newer object gets the event. If the field is
	        // null by then, the delegate throws a NullReferenceException.
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
		}
	    /// <summary>
	    /// Sends the same event as roadPrize_22_wilds, but uses ContextMarshaller.Marshal when
	    /// marshal is true. With the default argument, roadPrize_22_wilds_Sync() differs from
	    /// roadPrize_22_wilds() only in which marshaller method it calls.
	    /// </summary>
	    public void roadPrize_22_wilds_Sync(bool marshal = true) {
		    // The flag picks the route. True logs and hands the send to ContextMarshaller with
		    // Game; false does neither of these.
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_22 wilds", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
            } else {
                // This branch writes no log line, and SendEvent runs immediately on whichever
                // thread made the call. By the time this method returns, SendEvent has already
                // been called.
                _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("wilds"));
            }
		}
	    /// <summary>
	    /// "add_fs" and the "add_fs_1" further down are separate string literals. Pick the method
	    /// by the exact event name the state machine is meant to receive.
	    /// </summary>
	    public void roadPrize_22_add_fs() {
			Log.Info ("Sending event roadPrize_22 add_fs", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
		}
	    /// <summary>
	    /// A call such as roadPrize_22_add_fs_Sync(false) skips the log and the marshaller and
	    /// sends "add_fs" at once. Calling it with no argument logs and marshals.
	    /// </summary>
	    public void roadPrize_22_add_fs_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_22 add_fs", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
            } else {
                // Like every unmarshalled branch in this file, this line also reads the prize
                // field at call time, so a null field throws right here in the caller.
                _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
            }
		}
	    /// <summary>
	    /// Queues "wild_reel" for prize 22 through MarshalAsync after logging. Each call allocates
	    /// its own ParamEvent, so two quick calls queue two separate events.
	    /// </summary>
	    public void roadPrize_22_wild_reel() {
			Log.Info ("Sending event roadPrize_22 wild_reel", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
		}
	    /// <summary>
	    /// The log text here is identical to the one in roadPrize_22_wild_reel. The log alone
	    /// therefore does not show whether the async route or the Marshal route was taken.
	    /// </summary>
	    public void roadPrize_22_wild_reel_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_22 wild_reel", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
            } else {
                _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
            }
		}
	    /// <summary>
	    /// "wild" (singular) and "wilds" at the top of each prize block differ by one trailing
	    /// letter. They are distinct strings passed to SendEvent.
	    /// </summary>
	    public void roadPrize_22_wild() {
			Log.Info ("Sending event roadPrize_22 wild", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("wild")));
		}
	    /// <summary>
	    /// This is the Marshal-based counterpart of roadPrize_22_wild. Only a true marshal argument
	    /// produces a log line.
	    /// </summary>
	    public void roadPrize_22_wild_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_22 wild", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("wild")));
            } else {
                _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("wild"));
            }
		}
	    /// <summary>
	    /// Sends "add_fs_1", the second of the two add_fs-style names, to prize 22 through
	    /// MarshalAsync.
	    /// </summary>
	    public void roadPrize_22_add_fs_1() {
			Log.Info ("Sending event roadPrize_22 add_fs_1", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
		}
	    /// <summary>
	    /// With marshal false, "add_fs_1" reaches _roadPrize_22 before this method returns, and no
	    /// log is written.
	    /// </summary>
	    public void roadPrize_22_add_fs_1_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_22 add_fs_1", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
            } else {
                _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
            }
		}
	    /// <summary>
	    /// Sends "extra_turn" to prize 22. It follows the same log-then-queue pattern as the
	    /// methods above.
	    /// </summary>
	    public void roadPrize_22_extra_turn() {
			Log.Info ("Sending event roadPrize_22 extra_turn", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
		}
	    /// <summary>
	    /// Any exception thrown by SendEvent in the false branch propagates straight to this
	    /// method's caller. In the true branch it happens inside the delegate given to
	    /// ContextMarshaller.Marshal.
	    /// </summary>
	    public void roadPrize_22_extra_turn_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_22 extra_turn", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
            } else {
                _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));
            }
		}
	    /// <summary>
	    /// Sends "coin" to prize 22 through MarshalAsync. The event carries no amount; the string
	    /// is the only payload.
	    /// </summary>
	    public void roadPrize_22_coin() {
			Log.Info ("Sending event roadPrize_22 coin", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("coin")));
		}
	    /// <summary>
	    /// This is the Marshal-based "coin" sender for prize 22.
	    /// </summary>
	    public void roadPrize_22_coin_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_22 coin", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("coin")));
            } else {
                _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("coin"));
            }
		}
	    /// <summary>
	    /// "empty" is an ordinary, non-empty event name and travels the same path as the others.
	    /// </summary>
	    public void roadPrize_22_empty() {
			Log.Info ("Sending event roadPrize_22 empty", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
	    /// <summary>
	    /// This is the last sender for prize 22. Setting marshal to false sends "empty" directly
	    /// without logging.
	    /// </summary>
	    public void roadPrize_22_empty_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_22 empty", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                _roadPrize_22.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
		}
	    /// <summary>
	    /// The prize 21 block starts here. It has the same event names in the same order as prize
	    /// 22, but every lambda and direct call targets _roadPrize_21.
	    /// </summary>
	    public void roadPrize_21_wilds() {
			Log.Info ("Sending event roadPrize_21 wilds", null);
	        // The closure captures this and reads _roadPrize_21 only when the marshalled delegate
	        // runs.
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
		}
	    /// <summary>
	    /// For example, roadPrize_21_wilds_Sync() logs "Sending event roadPrize_21 wilds" and
	    /// marshals. roadPrize_21_wilds_Sync(false) sends with no log.
	    /// </summary>
	    public void roadPrize_21_wilds_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_21 wilds", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
            } else {
                _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("wilds"));
            }
		}
	    /// <summary>
	    /// Sends "add_fs" to prize 21 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_21_add_fs() {
			Log.Info ("Sending event roadPrize_21 add_fs", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "add_fs" for prize 21.
	    /// </summary>
	    public void roadPrize_21_add_fs_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_21 add_fs", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
            } else {
                _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
            }
		}
	    /// <summary>
	    /// Sends "wild_reel" to prize 21 after logging.
	    /// </summary>
	    public void roadPrize_21_wild_reel() {
			Log.Info ("Sending event roadPrize_21 wild_reel", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
		}
	    /// <summary>
	    /// As with prize 22, the log line cannot tell this route apart from the async one.
	    /// </summary>
	    public void roadPrize_21_wild_reel_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_21 wild_reel", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
            } else {
                _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
            }
		}
	    /// <summary>
	    /// Sends singular "wild" to prize 21, which is distinct from "wilds".
	    /// </summary>
	    public void roadPrize_21_wild() {
			Log.Info ("Sending event roadPrize_21 wild", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("wild")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "wild" for prize 21.
	    /// </summary>
	    public void roadPrize_21_wild_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_21 wild", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("wild")));
            } else {
                _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("wild"));
            }
		}
	    /// <summary>
	    /// Sends "add_fs_1" to prize 21 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_21_add_fs_1() {
			Log.Info ("Sending event roadPrize_21 add_fs_1", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
		}
	    /// <summary>
	    /// With marshal false, SendEvent on _roadPrize_21 runs on the calling thread.
	    /// </summary>
	    public void roadPrize_21_add_fs_1_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_21 add_fs_1", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
            } else {
                _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
            }
		}
	    /// <summary>
	    /// Sends "extra_turn" to prize 21 after logging.
	    /// </summary>
	    public void roadPrize_21_extra_turn() {
			Log.Info ("Sending event roadPrize_21 extra_turn", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "extra_turn" for prize 21.
	    /// </summary>
	    public void roadPrize_21_extra_turn_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_21 extra_turn", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
            } else {
                _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));
            }
		}
	    /// <summary>
	    /// Sends "coin" to prize 21 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_21_coin() {
			Log.Info ("Sending event roadPrize_21 coin", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("coin")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "coin" for prize 21.
	    /// </summary>
	    public void roadPrize_21_coin_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_21 coin", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("coin")));
            } else {
                _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("coin"));
            }
		}
	    /// <summary>
	    /// Sends "empty" to prize 21 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_21_empty() {
			Log.Info ("Sending event roadPrize_21 empty", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
	    /// <summary>
	    /// This is the last sender for prize 21.
	    /// </summary>
	    public void roadPrize_21_empty_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_21 empty", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                _roadPrize_21.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
		}
	    /// <summary>
	    /// The prize 20 block starts here. It mirrors the blocks above, and every call targets
	    /// _roadPrize_20.
	    /// </summary>
	    public void roadPrize_20_wilds() {
			Log.Info ("Sending event roadPrize_20 wilds", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
		}
	    /// <summary>
	    /// With the default argument this logs and marshals "wilds" to prize 20.
	    /// </summary>
	    public void roadPrize_20_wilds_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_20 wilds", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
            } else {
                _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("wilds"));
            }
		}
	    /// <summary>
	    /// Sends "add_fs" to prize 20 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_20_add_fs() {
			Log.Info ("Sending event roadPrize_20 add_fs", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "add_fs" for prize 20.
	    /// </summary>
	    public void roadPrize_20_add_fs_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_20 add_fs", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
            } else {
                _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
            }
		}
	    /// <summary>
	    /// Sends "wild_reel" to prize 20 after logging.
	    /// </summary>
	    public void roadPrize_20_wild_reel() {
			Log.Info ("Sending event roadPrize_20 wild_reel", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "wild_reel" for prize 20.
	    /// </summary>
	    public void roadPrize_20_wild_reel_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_20 wild_reel", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
            } else {
                _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
            }
		}
	    /// <summary>
	    /// Sends singular "wild" to prize 20.
	    /// </summary>
	    public void roadPrize_20_wild() {
			Log.Info ("Sending event roadPrize_20 wild", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("wild")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "wild" for prize 20.
	    /// </summary>
	    public void roadPrize_20_wild_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_20 wild", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("wild")));
            } else {
                _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("wild"));
            }
		}
	    /// <summary>
	    /// Sends "add_fs_1" to prize 20 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_20_add_fs_1() {
			Log.Info ("Sending event roadPrize_20 add_fs_1", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "add_fs_1" for prize 20.
	    /// </summary>
	    public void roadPrize_20_add_fs_1_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_20 add_fs_1", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
            } else {
                _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
            }
		}
	    /// <summary>
	    /// Sends "extra_turn" to prize 20 after logging.
	    /// </summary>
	    public void roadPrize_20_extra_turn() {
			Log.Info ("Sending event roadPrize_20 extra_turn", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "extra_turn" for prize 20.
	    /// </summary>
	    public void roadPrize_20_extra_turn_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_20 extra_turn", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
            } else {
                _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));
            }
		}
	    /// <summary>
	    /// Sends "coin" to prize 20 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_20_coin() {
			Log.Info ("Sending event roadPrize_20 coin", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("coin")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "coin" for prize 20.
	    /// </summary>
	    public void roadPrize_20_coin_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_20 coin", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("coin")));
            } else {
                _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("coin"));
            }
		}
	    /// <summary>
	    /// Sends "empty" to prize 20 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_20_empty() {
			Log.Info ("Sending event roadPrize_20 empty", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
	    /// <summary>
	    /// This is the last sender for prize 20.
	    /// </summary>
	    public void roadPrize_20_empty_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_20 empty", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                _roadPrize_20.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
		}
	    /// <summary>
	    /// The prize 19 block starts here. It has the same event sequence, and every call targets
	    /// _roadPrize_19.
	    /// </summary>
	    public void roadPrize_19_wilds() {
			Log.Info ("Sending event roadPrize_19 wilds", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "wilds" for prize 19.
	    /// </summary>
	    public void roadPrize_19_wilds_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_19 wilds", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
            } else {
                _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("wilds"));
            }
		}
	    /// <summary>
	    /// Sends "add_fs" to prize 19 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_19_add_fs() {
			Log.Info ("Sending event roadPrize_19 add_fs", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "add_fs" for prize 19.
	    /// </summary>
	    public void roadPrize_19_add_fs_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_19 add_fs", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
            } else {
                _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
            }
		}
	    /// <summary>
	    /// Sends "wild_reel" to prize 19 after logging.
	    /// </summary>
	    public void roadPrize_19_wild_reel() {
			Log.Info ("Sending event roadPrize_19 wild_reel", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "wild_reel" for prize 19.
	    /// </summary>
	    public void roadPrize_19_wild_reel_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_19 wild_reel", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
            } else {
                _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
            }
		}
	    /// <summary>
	    /// Sends singular "wild" to prize 19.
	    /// </summary>
	    public void roadPrize_19_wild() {
			Log.Info ("Sending event roadPrize_19 wild", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("wild")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "wild" for prize 19.
	    /// </summary>
	    public void roadPrize_19_wild_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_19 wild", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("wild")));
            } else {
                _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("wild"));
            }
		}
	    /// <summary>
	    /// Sends "add_fs_1" to prize 19 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_19_add_fs_1() {
			Log.Info ("Sending event roadPrize_19 add_fs_1", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "add_fs_1" for prize 19.
	    /// </summary>
	    public void roadPrize_19_add_fs_1_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_19 add_fs_1", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
            } else {
                _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
            }
		}
	    /// <summary>
	    /// Sends "extra_turn" to prize 19 after logging.
	    /// </summary>
	    public void roadPrize_19_extra_turn() {
			Log.Info ("Sending event roadPrize_19 extra_turn", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "extra_turn" for prize 19.
	    /// </summary>
	    public void roadPrize_19_extra_turn_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_19 extra_turn", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
            } else {
                _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));
            }
		}
	    /// <summary>
	    /// Sends "coin" to prize 19 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_19_coin() {
			Log.Info ("Sending event roadPrize_19 coin", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("coin")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "coin" for prize 19.
	    /// </summary>
	    public void roadPrize_19_coin_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_19 coin", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("coin")));
            } else {
                _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("coin"));
            }
		}
	    /// <summary>
	    /// Sends "empty" to prize 19 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_19_empty() {
			Log.Info ("Sending event roadPrize_19 empty", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
	    /// <summary>
	    /// This is the last sender for prize 19.
	    /// </summary>
	    public void roadPrize_19_empty_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_19 empty", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                _roadPrize_19.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
		}
	    /// <summary>
	    /// The prize 18 block starts here. Its calls target _roadPrize_18 and follow the same event
	    /// order as above.
	    /// </summary>
	    public void roadPrize_18_wilds() {
			Log.Info ("Sending event roadPrize_18 wilds", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_18.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "wilds" for prize 18.
	    /// </summary>
	    public void roadPrize_18_wilds_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_18 wilds", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_18.StateMachine.SendEvent(new ParamEvent<string>("wilds")));
            } else {
                _roadPrize_18.StateMachine.SendEvent(new ParamEvent<string>("wilds"));
            }
		}
	    /// <summary>
	    /// Sends "add_fs" to prize 18 through MarshalAsync.
	    /// </summary>
	    public void roadPrize_18_add_fs() {
			Log.Info ("Sending event roadPrize_18 add_fs", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_18.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
		}
	    /// <summary>
	    /// This is the Marshal-or-direct sender of "add_fs" for prize 18.
	    /// </summary>
	    public void roadPrize_18_add_fs_Sync(bool marshal = true) {
		    if (marshal) {
			    Log.Info ("Sending event roadPrize_18 add_fs", null);
		        ContextMarshaller.Marshal(Game, () => _roadPrize_18.StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
            } else {
                _roadPrize_18.StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
            }
		}
	    /// <summary>
	    /// Sends "wild_reel" to prize 18. It logs first, then queues the send on Game's context
	    /// through MarshalAsync.
	    /// </summary>
	    public void roadPrize_18_wild_reel() {
			Log.Info ("Sending event roadPrize_18 wild_reel", null);
	        ContextMarshaller.MarshalAsync(Game, () => _roadPrize_18.StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
		}
	}
}
