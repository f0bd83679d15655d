/*
 * Forwards named string events such as "wild", "coin" or "empty" to the state machines held by the
 * view's _roadPrize_1 through _roadPrize_5 members, one method per member and event name. Methods
 * without the _Sync suffix log the request and pass a lambda that calls SendEvent to
 * Pulse.ContextMarshaller.MarshalAsync against Game. Methods with the _Sync suffix call
 * Pulse.ContextMarshaller.Marshal instead, or, when marshal is false, call SendEvent directly and
 * write no log. The methods keep no state of their own beyond those members and Game, and they
 * enforce no call order. The order in which events reach a state machine is set by the callers and
 * by the marshaller.
 */
namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Pulse.Scene.Node
    {
 		/// <summary>
 		/// The marshal flag defaults to true, so a call with no argument takes the Marshal path
 		/// through Game. Only an explicit false reaches the direct SendEvent call in the else
 		/// branch.
 		/// </summary>
 		public void roadPrize_5_wild_reel_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    // The log line is written before Marshal is entered, so it appears whatever
	       	    // SendEvent then does. The direct branch below writes no log line, so events sent
	       	    // with marshal false leave no trace here.
	       	    Log.Info("Sending event roadPrize_5 wild_reel");
		        // The lambda reads _roadPrize_5 when it runs, not when this method is called. If
		        // that member is reassigned before the marshaller invokes the lambda, the new
		        // object receives the event. A new ParamEvent carrying only the literal
		        // "wild_reel" is built on each call.
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
		    }
		    else
		    {
		        // With marshal false, SendEvent runs on the caller's own thread with no hand-off
		        // through Game. Nothing in this method places the call in Game's context, so the
		        // caller is left to do that.
		        _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel"));
		    }
		}
		/// <summary>
		/// Unlike the _Sync form, this method has no marshal flag and returns void after handing
		/// the lambda to MarshalAsync. Any value MarshalAsync returns is discarded here.
		/// </summary>
		public void roadPrize_5_wild()
		{
	       	Log.Info("Sending event roadPrize_5 wild");
			// The string "wild" is a different event name from "wilds", which the roadPrize_4
			// through roadPrize_1 methods send. Each method name mirrors the string it sends, so a
			// rename has to change both together.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		}
		/// <summary>
		/// This method branches the same way as roadPrize_5_wild_reel_Sync. For example,
		/// roadPrize_5_wild_Sync(false) sends "wild" to _roadPrize_5 at once and logs nothing.
		/// roadPrize_5_wild_Sync() first logs "Sending event roadPrize_5 wild" and then goes
		/// through Marshal.
		/// </summary>
		public void roadPrize_5_wild_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_5 wild");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		    }
		    else
		    {
		        // The member is read here at the moment of the call, unlike the marshalled branch,
		        // where the read is deferred until the lambda runs.
		        _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild"));
		    }
		}
		/// <summary>
		/// "add_fs_1" has the _1 suffix, so it is a separate string from the "add_fs" sent by
		/// roadPrize_4_add_fs and its siblings. The method name carries the same suffix, which
		/// keeps the two apart.
		/// </summary>
		public void roadPrize_5_add_fs_1()
		{
	       	Log.Info("Sending event roadPrize_5 add_fs_1");
			// The log text and the event string are written out separately in each method.
			// Changing one without the other makes the log misreport which event was sent.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		}
		/// <summary>
		/// This is the _Sync form of the "add_fs_1" event for the fifth member. For example,
		/// roadPrize_5_add_fs_1_Sync(true) logs and then calls Marshal with Game, while passing
		/// false skips both and calls SendEvent at once.
		/// </summary>
		public void roadPrize_5_add_fs_1_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_5 add_fs_1");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		    }
		    else
		    {
		        _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1"));
		    }
		}
		/// <summary>
		/// This method sends "extra_turn" to _roadPrize_5 using the same log-then-MarshalAsync
		/// pattern as roadPrize_5_wild. The log line is written even though the lambda is only
		/// queued with the marshaller here.
		/// </summary>
		public void roadPrize_5_extra_turn()
		{
	       	Log.Info("Sending event roadPrize_5 extra_turn");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
		}
		/// <summary>
		/// With marshal true, both the log and the Marshal call happen before this method returns.
		/// With false, the only work is the direct SendEvent of "extra_turn".
		/// </summary>
		public void roadPrize_5_extra_turn_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_5 extra_turn");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
		    }
		    else
		    {
		        _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn"));
		    }
		}
		/// <summary>
		/// This method sends "coin" to _roadPrize_5 through MarshalAsync. Game is passed as the
		/// marshalling target, as in every other method in this file.
		/// </summary>
		public void roadPrize_5_coin()
		{
	       	Log.Info("Sending event roadPrize_5 coin");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
		}
		/// <summary>
		/// The _Sync form of the "coin" event for the fifth member: calling roadPrize_5_coin_Sync()
		/// goes through Marshal, and roadPrize_5_coin_Sync(false) calls SendEvent directly.
		/// </summary>
		public void roadPrize_5_coin_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_5 coin");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
		    }
		    else
		    {
		        _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin"));
		    }
		}
		/// <summary>
		/// "empty" is an ordinary event name here. The parameterless method still sends a
		/// ParamEvent whose payload is the literal "empty", not an empty string.
		/// </summary>
		public void roadPrize_5_empty()
		{
	       	Log.Info("Sending event roadPrize_5 empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}
		/// <summary>
		/// This method keeps the same default as the other _Sync methods, so callers that omit the
		/// argument get the marshalled, logged path.
		/// </summary>
		public void roadPrize_5_empty_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_5 empty");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		    }
		    else
		    {
		        _roadPrize_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
		    }
		}
		/// <summary>
		/// From here the methods target _roadPrize_4 instead of _roadPrize_5. Everything else
		/// follows the same log-then-MarshalAsync pattern. "wilds", with the trailing s, is a
		/// separate event name from "wild".
		/// </summary>
		public void roadPrize_4_wilds()
		{
	       	Log.Info("Sending event roadPrize_4 wilds");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
		}
		/// <summary>
		/// This method sends "wilds" to _roadPrize_4, either via Marshal through Game or directly
		/// when marshal is false. In the direct case the log line is skipped.
		/// </summary>
		public void roadPrize_4_wilds_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_4 wilds");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
		    }
		    else
		    {
		        _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds"));
		    }
		}
		/// <summary>
		/// "add_fs" has no suffix. It is a separate event from "add_fs_1", which
		/// roadPrize_4_add_fs_1 sends to the same member.
		/// </summary>
		public void roadPrize_4_add_fs()
		{
	       	Log.Info("Sending event roadPrize_4 add_fs");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
		}
		/// <summary>
		/// For example, roadPrize_4_add_fs_Sync(false) sends "add_fs" to _roadPrize_4 on the
		/// caller's thread. roadPrize_4_add_fs_Sync() logs "Sending event roadPrize_4 add_fs" and
		/// calls Marshal.
		/// </summary>
		public void roadPrize_4_add_fs_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_4 add_fs");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
		    }
		    else
		    {
		        _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs"));
		    }
		}
		/// <summary>
		/// This method sends "wild_reel" to _roadPrize_4. The member is read when the queued lambda
		/// runs, not at the time of this call.
		/// </summary>
		public void roadPrize_4_wild_reel()
		{
	       	Log.Info("Sending event roadPrize_4 wild_reel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
		}
		/// <summary>
		/// This method has the same three steps as the other _Sync forms: test marshal, then either
		/// log and Marshal, or call SendEvent directly.
		/// </summary>
		public void roadPrize_4_wild_reel_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_4 wild_reel");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
		    }
		    else
		    {
		        _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel"));
		    }
		}
		/// <summary>
		/// This method sends "wild", without the s, to _roadPrize_4. It sits next to
		/// roadPrize_4_wilds but sends a different string.
		/// </summary>
		public void roadPrize_4_wild()
		{
	       	Log.Info("Sending event roadPrize_4 wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		}
		public void roadPrize_4_wild_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_4 wild");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		    }
		    else
		    {
		        _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild"));
		    }
		}
		/// <summary>
		/// This method sends "add_fs_1" to _roadPrize_4. A wrong member name inside the lambda
		/// would send the event to another prize's state machine while the log still named
		/// roadPrize_4.
		/// </summary>
		public void roadPrize_4_add_fs_1()
		{
	       	Log.Info("Sending event roadPrize_4 add_fs_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		}
		public void roadPrize_4_add_fs_1_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_4 add_fs_1");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		    }
		    else
		    {
		        _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1"));
		    }
		}
		/// <summary>
		/// This method sends "extra_turn" to _roadPrize_4 using the log-then-MarshalAsync pattern,
		/// and it discards whatever MarshalAsync returns.
		/// </summary>
		public void roadPrize_4_extra_turn()
		{
	       	Log.Info("Sending event roadPrize_4 extra_turn");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
		}
		public void roadPrize_4_extra_turn_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_4 extra_turn");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
		    }
		    else
		    {
		        _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn"));
		    }
		}
		/// <summary>
		/// This method sends "coin" to _roadPrize_4. Each call builds its own ParamEvent, so
		/// repeated calls send separate event objects.
		/// </summary>
		public void roadPrize_4_coin()
		{
	       	Log.Info("Sending event roadPrize_4 coin");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
		}
		public void roadPrize_4_coin_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_4 coin");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
		    }
		    else
		    {
		        _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin"));
		    }
		}
		/// <summary>
		/// This method sends "empty" to _roadPrize_4 through MarshalAsync against Game.
		/// </summary>
		public void roadPrize_4_empty()
		{
	       	Log.Info("Sending event roadPrize_4 empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}
		/// <summary>
		/// This is the last _roadPrize_4 method. With marshal false it skips the log, as every
		/// _Sync method does.
		/// </summary>
		public void roadPrize_4_empty_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_4 empty");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		    }
		    else
		    {
		        _roadPrize_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
		    }
		}
		/// <summary>
		/// From here the methods target _roadPrize_3. The event strings match those used for
		/// _roadPrize_4, and only the member named in the lambda and in the log text changes.
		/// </summary>
		public void roadPrize_3_wilds()
		{
	       	Log.Info("Sending event roadPrize_3 wilds");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
		}
		/// <summary>
		/// For example, roadPrize_3_wilds_Sync(false) sends "wilds" to _roadPrize_3 immediately.
		/// With true, the log line comes first and the send goes through Marshal with Game.
		/// </summary>
		public void roadPrize_3_wilds_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_3 wilds");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
		    }
		    else
		    {
		        _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds"));
		    }
		}
		/// <summary>
		/// This method sends "add_fs", the unsuffixed name, to _roadPrize_3.
		/// </summary>
		public void roadPrize_3_add_fs()
		{
	       	Log.Info("Sending event roadPrize_3 add_fs");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
		}
		public void roadPrize_3_add_fs_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_3 add_fs");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
		    }
		    else
		    {
		        _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs"));
		    }
		}
		public void roadPrize_3_wild_reel()
		{
	       	Log.Info("Sending event roadPrize_3 wild_reel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
		}
		/// <summary>
		/// This method sends "wild_reel" to _roadPrize_3. The direct branch reads the member at
		/// call time, and the marshalled branch reads it when the lambda runs.
		/// </summary>
		public void roadPrize_3_wild_reel_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_3 wild_reel");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
		    }
		    else
		    {
		        _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel"));
		    }
		}
		/// <summary>
		/// This method sends "wild" to _roadPrize_3, which is distinct from "wilds" sent by
		/// roadPrize_3_wilds.
		/// </summary>
		public void roadPrize_3_wild()
		{
	       	Log.Info("Sending event roadPrize_3 wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		}
		public void roadPrize_3_wild_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_3 wild");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		    }
		    else
		    {
		        _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild"));
		    }
		}
		/// <summary>
		/// This method sends "add_fs_1" to _roadPrize_3 through MarshalAsync after logging.
		/// </summary>
		public void roadPrize_3_add_fs_1()
		{
	       	Log.Info("Sending event roadPrize_3 add_fs_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		}
		public void roadPrize_3_add_fs_1_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_3 add_fs_1");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		    }
		    else
		    {
		        _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1"));
		    }
		}
		/// <summary>
		/// This method sends "extra_turn" to _roadPrize_3. The log string and the event literal
		/// must be kept in step by hand.
		/// </summary>
		public void roadPrize_3_extra_turn()
		{
	       	Log.Info("Sending event roadPrize_3 extra_turn");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
		}
		public void roadPrize_3_extra_turn_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_3 extra_turn");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
		    }
		    else
		    {
		        _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn"));
		    }
		}
		public void roadPrize_3_coin()
		{
	       	Log.Info("Sending event roadPrize_3 coin");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
		}
		/// <summary>
		/// For example, roadPrize_3_coin_Sync(false) sends "coin" to _roadPrize_3 with no log,
		/// while roadPrize_3_coin_Sync() logs "Sending event roadPrize_3 coin" and then calls
		/// Marshal.
		/// </summary>
		public void roadPrize_3_coin_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_3 coin");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
		    }
		    else
		    {
		        _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin"));
		    }
		}
		/// <summary>
		/// This method sends "empty" to _roadPrize_3 through MarshalAsync.
		/// </summary>
		public void roadPrize_3_empty()
		{
	       	Log.Info("Sending event roadPrize_3 empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}
		public void roadPrize_3_empty_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_3 empty");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		    }
		    else
		    {
		        _roadPrize_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
		    }
		}
		/// <summary>
		/// From here the methods target _roadPrize_2, with the same event names and the same
		/// log-then-marshal structure as the blocks above.
		/// </summary>
		public void roadPrize_2_wilds()
		{
	       	Log.Info("Sending event roadPrize_2 wilds");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
		}
		/// <summary>
		/// This method sends "wilds" to _roadPrize_2. With the default flag it goes through
		/// Marshal, and with false it calls SendEvent directly.
		/// </summary>
		public void roadPrize_2_wilds_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_2 wilds");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
		    }
		    else
		    {
		        _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds"));
		    }
		}
		/// <summary>
		/// This method sends "add_fs" to _roadPrize_2 through MarshalAsync against Game.
		/// </summary>
		public void roadPrize_2_add_fs()
		{
	       	Log.Info("Sending event roadPrize_2 add_fs");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
		}
		public void roadPrize_2_add_fs_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_2 add_fs");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
		    }
		    else
		    {
		        _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs"));
		    }
		}
		/// <summary>
		/// This method sends "wild_reel" to _roadPrize_2. It discards any value MarshalAsync
		/// returns.
		/// </summary>
		public void roadPrize_2_wild_reel()
		{
	       	Log.Info("Sending event roadPrize_2 wild_reel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
		}
		public void roadPrize_2_wild_reel_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_2 wild_reel");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
		    }
		    else
		    {
		        _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel"));
		    }
		}
		/// <summary>
		/// This method sends "wild" to _roadPrize_2, which is separate from "wilds".
		/// </summary>
		public void roadPrize_2_wild()
		{
	       	Log.Info("Sending event roadPrize_2 wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		}
		public void roadPrize_2_wild_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_2 wild");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		    }
		    else
		    {
		        _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild"));
		    }
		}
		public void roadPrize_2_add_fs_1()
		{
	       	Log.Info("Sending event roadPrize_2 add_fs_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		}
		/// <summary>
		/// For example, roadPrize_2_add_fs_1_Sync(true) logs "Sending event roadPrize_2 add_fs_1"
		/// and marshals through Game. Passing false sends the same event at once without logging.
		/// </summary>
		public void roadPrize_2_add_fs_1_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_2 add_fs_1");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		    }
		    else
		    {
		        _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1"));
		    }
		}
		/// <summary>
		/// This method sends "extra_turn" to _roadPrize_2. The lambda reads _roadPrize_2 only when
		/// the marshaller runs it.
		/// </summary>
		public void roadPrize_2_extra_turn()
		{
	       	Log.Info("Sending event roadPrize_2 extra_turn");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
		}
		public void roadPrize_2_extra_turn_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_2 extra_turn");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn")));
		    }
		    else
		    {
		        _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("extra_turn"));
		    }
		}
		/// <summary>
		/// This method sends "coin" to _roadPrize_2 through MarshalAsync.
		/// </summary>
		public void roadPrize_2_coin()
		{
	       	Log.Info("Sending event roadPrize_2 coin");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
		}
		public void roadPrize_2_coin_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_2 coin");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin")));
		    }
		    else
		    {
		        _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coin"));
		    }
		}
		/// <summary>
		/// This method sends "empty" to _roadPrize_2. The payload is the literal word "empty", not
		/// an empty string.
		/// </summary>
		public void roadPrize_2_empty()
		{
	       	Log.Info("Sending event roadPrize_2 empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}
		public void roadPrize_2_empty_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_2 empty");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		    }
		    else
		    {
		        _roadPrize_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
		    }
		}
		/// <summary>
		/// From here the methods target _roadPrize_1. The same log-then-marshal pattern applies,
		/// with _roadPrize_1 both in the lambda and in the log text.
		/// </summary>
		public void roadPrize_1_wilds()
		{
	       	Log.Info("Sending event roadPrize_1 wilds");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
		}
		/// <summary>
		/// For example, roadPrize_1_wilds_Sync(false) sends "wilds" to _roadPrize_1 directly, and
		/// roadPrize_1_wilds_Sync() logs and calls Marshal with Game.
		/// </summary>
		public void roadPrize_1_wilds_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_1 wilds");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds")));
		    }
		    else
		    {
		        _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wilds"));
		    }
		}
		/// <summary>
		/// This method sends "add_fs" to _roadPrize_1 through MarshalAsync after logging.
		/// </summary>
		public void roadPrize_1_add_fs()
		{
	       	Log.Info("Sending event roadPrize_1 add_fs");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
		}
		public void roadPrize_1_add_fs_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_1 add_fs");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs")));
		    }
		    else
		    {
		        _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs"));
		    }
		}
		/// <summary>
		/// This method sends "wild_reel" to _roadPrize_1. A new ParamEvent is built for each call.
		/// </summary>
		public void roadPrize_1_wild_reel()
		{
	       	Log.Info("Sending event roadPrize_1 wild_reel");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
		}
		public void roadPrize_1_wild_reel_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_1 wild_reel");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel")));
		    }
		    else
		    {
		        _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild_reel"));
		    }
		}
		/// <summary>
		/// This method sends "wild" to _roadPrize_1, which is distinct from the "wilds" sent by
		/// roadPrize_1_wilds.
		/// </summary>
		public void roadPrize_1_wild()
		{
	       	Log.Info("Sending event roadPrize_1 wild");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		}
		public void roadPrize_1_wild_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_1 wild");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild")));
		    }
		    else
		    {
		        _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wild"));
		    }
		}
		/// <summary>
		/// This method sends "add_fs_1" to _roadPrize_1 through MarshalAsync against Game.
		/// </summary>
		public void roadPrize_1_add_fs_1()
		{
	       	Log.Info("Sending event roadPrize_1 add_fs_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		}
		/// <summary>
		/// This is the final _Sync method. Like the others, it logs only on the marshalled branch,
		/// and passing false calls SendEvent on _roadPrize_1 directly from the caller's thread.
		/// </summary>
		public void roadPrize_1_add_fs_1_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
	       	    Log.Info("Sending event roadPrize_1 add_fs_1");
		        Pulse.ContextMarshaller.Marshal(Game, () => _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1")));
		    }
		    else
		    {
		        _roadPrize_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("add_fs_1"));
		    }
		}

    }
}
