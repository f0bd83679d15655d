/*
 * Forwards named string events to the state machines behind several fields of this partial class,
 * with one public method per pair of target field and event. Each pair has two entry points. The
 * plain method logs and hands the send, together with Game, to ContextMarshaller.MarshalAsync. The
 * _Sync method by default logs and uses ContextMarshaller.Marshal, but with marshal set to false
 * it calls SendEvent directly and writes no log. Method names follow one pattern: the target field
 * name without its leading underscore, an underscore, the event string, and _Sync for the second
 * form. Every send builds a fresh ParamEvent<string> that carries only the event name, and no
 * method checks the machine's current state first.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Actions;
using MetroLog;
namespace Solrivex.FeaturePlugins.Dice.BaseViews {
  public partial class DiceMainPageViewBase : Node {


    /// <summary>
    /// As an example of the naming pattern, this method targets
    /// _sector_4sectorPrizeStatesprizeStates with the event "prize_flask_upgrade". The field is
    /// read inside the lambda, so it is dereferenced when the marshaller runs the delegate rather
    /// than when this method is called. If the field is reassigned between the two moments, the
    /// newer object receives the event.
    /// </summary>
    public void sector_4sectorPrizeStatesprizeStates_prize_flask_upgrade() {
      // The log is written before marshalling, so the entry appears even if the queued send has
      // not run yet. The log text repeats the literals and is not derived from the event object.
      Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_flask_upgrade");
      // Whatever MarshalAsync returns is discarded by this statement, so this method neither waits
      // for the send nor observes its outcome.
      ContextMarshaller.MarshalAsync( Game, () => _sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_flask_upgrade") ) );
    }

    /// <summary>
    /// marshal defaults to true, so a call with no argument takes the Marshal branch, and only an
    /// explicit false skips the marshaller.
    /// </summary>
    public void sector_4sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal=true) {
      if( marshal ) {
        // Only the marshalled branch logs, so direct sends leave no "Sending event" entry.
        Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_flask_upgrade");
        // This sends the same target and event string as the plain method, but through Marshal
        // instead of MarshalAsync.
        ContextMarshaller.Marshal(Game, () => _sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_flask_upgrade") ) );
      } else {
        // On the direct path there is no log line and no marshaller, so SendEvent runs on the
        // calling thread. Any exception it throws propagates straight to the caller of this
        // method.
        _sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_flask_upgrade") );
      }
    }


    /// <summary>
    /// This sends "prize_coins" to the same machine as the flask-upgrade pair above. These two
    /// pairs are the only methods here that reach _sector_4sectorPrizeStatesprizeStates.
    /// </summary>
    public void sector_4sectorPrizeStatesprizeStates_prize_coins() {
      Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_coins");
      ContextMarshaller.MarshalAsync( Game, () => _sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_coins") ) );
    }

    /// <summary>
    /// This has the same three-way shape as every _Sync method in the file. Renaming the event
    /// means editing it in both log strings and all three SendEvent calls across this pair.
    /// </summary>
    public void sector_4sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_4sectorPrizeStatesprizeStates prize_coins");
        ContextMarshaller.Marshal(Game, () => _sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_coins") ) );
      } else {
        // If _sector_4sectorPrizeStatesprizeStates is null, this branch throws
        // NullReferenceException in the caller. The marshalled branches only dereference the field
        // once their delegate executes.
        _sector_4sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_coins") );
      }
    }


    /// <summary>
    /// Colour events go to a separate machine, _sector_4sectorColorStates. The three colour methods
    /// differ only in the trailing index of the event string: sectorColor_2, sectorColor_1 and
    /// sectorColor_0.
    /// </summary>
    public void sector_4sectorColorStates_sectorColor_2() {
      Log.Info("Sending event sector_4sectorColorStates sectorColor_2");
      // The string "sectorColor_2" is passed through as written, case and underscore included. It
      // is the only thing that tells this event apart from the other two colour events.
      ContextMarshaller.MarshalAsync( Game, () => _sector_4sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_2") ) );
    }

    /// <summary>
    /// This is the synchronous form for index 2 of the colour events.
    /// </summary>
    public void sector_4sectorColorStates_sectorColor_2_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_4sectorColorStates sectorColor_2");
        ContextMarshaller.Marshal(Game, () => _sector_4sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_2") ) );
      } else {
        // No log is written here, unlike the other two branches.
        _sector_4sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_2") );
      }
    }


    /// <summary>
    /// This sends index 1 of the colour events. Because the log text is a separate literal, the
    /// message and the event string must be kept in step by hand.
    /// </summary>
    public void sector_4sectorColorStates_sectorColor_1() {
      Log.Info("Sending event sector_4sectorColorStates sectorColor_1");
      ContextMarshaller.MarshalAsync( Game, () => _sector_4sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_1") ) );
    }

    /// <summary>
    /// With marshal true this behaves like the plain method, except that Marshal is used in place
    /// of MarshalAsync.
    /// </summary>
    public void sector_4sectorColorStates_sectorColor_1_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_4sectorColorStates sectorColor_1");
        ContextMarshaller.Marshal(Game, () => _sector_4sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_1") ) );
      } else {
        // A new ParamEvent<string> is constructed on each send, and no event instance is cached or
        // shared between calls.
        _sector_4sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_1") );
      }
    }


    /// <summary>
    /// This sends index 0 of the colour events for _sector_4sectorColorStates. Each of the three
    /// indices has its own pair of methods rather than a shared method that takes the index.
    /// </summary>
    public void sector_4sectorColorStates_sectorColor_0() {
      Log.Info("Sending event sector_4sectorColorStates sectorColor_0");
      ContextMarshaller.MarshalAsync( Game, () => _sector_4sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_0") ) );
    }

    /// <summary>
    /// Callers that already run where SendEvent may be called directly can pass false. They then
    /// skip both the marshaller and the log.
    /// </summary>
    public void sector_4sectorColorStates_sectorColor_0_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_4sectorColorStates sectorColor_0");
        ContextMarshaller.Marshal(Game, () => _sector_4sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_0") ) );
      } else {
        _sector_4sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_0") );
      }
    }


    /// <summary>
    /// From here the target is _sector_19 itself, which receives four event names: sector_win_anim,
    /// sector_change_start, sector_change_end and sector_static. _sector_5 receives the same first
    /// three names further down, so the field, not the string, decides which machine reacts.
    /// </summary>
    public void sector_19_sector_win_anim() {
      // For this target the log reads "Sending event sector_19 sector_win_anim", which is the
      // field name without its underscore, a space, then the event string.
      Log.Info("Sending event sector_19 sector_win_anim");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_win_anim") ) );
    }

    /// <summary>
    /// This is the synchronous form of the win-animation event on _sector_19.
    /// </summary>
    public void sector_19_sector_win_anim_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19 sector_win_anim");
        ContextMarshaller.Marshal(Game, () => _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_win_anim") ) );
      } else {
        // The direct send bypasses the marshaller and the log, as in every other _Sync method
        // here.
        _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_win_anim") );
      }
    }


    /// <summary>
    /// This is the start half of a start/end pair. These methods send whichever event is called and
    /// do not pair start with end themselves.
    /// </summary>
    public void sector_19_sector_change_start() {
      Log.Info("Sending event sector_19 sector_change_start");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_start") ) );
    }

    /// <summary>
    /// Nothing here enforces that a start is followed by an end. A caller can send either one on
    /// any path.
    /// </summary>
    public void sector_19_sector_change_start_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19 sector_change_start");
        ContextMarshaller.Marshal(Game, () => _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_start") ) );
      } else {
        _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_start") );
      }
    }


    /// <summary>
    /// This is the end counterpart, and sending it does not depend on any earlier
    /// sector_change_start call.
    /// </summary>
    public void sector_19_sector_change_end() {
      Log.Info("Sending event sector_19 sector_change_end");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_end") ) );
    }

    /// <summary>
    /// Passing false means the calling thread performs the send immediately. Passing true or
    /// nothing routes it through Marshal with Game.
    /// </summary>
    public void sector_19_sector_change_end_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19 sector_change_end");
        ContextMarshaller.Marshal(Game, () => _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_end") ) );
      } else {
        _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_end") );
      }
    }


    /// <summary>
    /// sector_static is the fourth and last _sector_19 event in the file.
    /// </summary>
    public void sector_19_sector_static() {
      Log.Info("Sending event sector_19 sector_static");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_static") ) );
    }

    /// <summary>
    /// This is the synchronous form of sector_static on _sector_19.
    /// </summary>
    public void sector_19_sector_static_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19 sector_static");
        ContextMarshaller.Marshal(Game, () => _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_static") ) );
      } else {
        _sector_19.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_static") );
      }
    }


    /// <summary>
    /// _sector_19sectorPrizeStates carries six events, each prefixed with sectorPrize_: hide,
    /// empty, show, change_start, change_end and static. It is a distinct field from _sector_19, so
    /// these strings never reach the sector machine.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_hide() {
      Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_hide");
      // The event string keeps the sectorPrize_ prefix. Sending "hide" alone would be a different
      // event name.
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_hide") ) );
    }

    /// <summary>
    /// This is the synchronous form of sectorPrize_hide.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_hide_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_hide");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_hide") ) );
      } else {
        _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_hide") );
      }
    }


    /// <summary>
    /// sectorPrize_empty goes to the same machine as hide and show and uses the same send pattern.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_empty() {
      Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_empty");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_empty") ) );
    }

    /// <summary>
    /// A null _sector_19sectorPrizeStates surfaces here in the caller when marshal is false, and
    /// inside the delegate otherwise.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_empty_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_empty");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_empty") ) );
      } else {
        _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_empty") );
      }
    }


    /// <summary>
    /// This sends sectorPrize_show to the prize machine of sector 19.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_show() {
      Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_show");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_show") ) );
    }

    /// <summary>
    /// This is the synchronous form of sectorPrize_show.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_show_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_show");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_show") ) );
      } else {
        _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_show") );
      }
    }


    /// <summary>
    /// This start/end pair mirrors sector_change on _sector_19 but targets the prize machine and
    /// uses the sectorPrize_ prefix. Calling one pair does not trigger the other.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_change_start() {
      Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_change_start");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_change_start") ) );
    }

    /// <summary>
    /// This is the synchronous form of sectorPrize_change_start.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_change_start");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_change_start") ) );
      } else {
        _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_change_start") );
      }
    }


    /// <summary>
    /// This sends the end counterpart of sectorPrize_change_start, independently of it.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_change_end() {
      Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_change_end");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_change_end") ) );
    }

    /// <summary>
    /// This is the synchronous form of sectorPrize_change_end.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_change_end");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_change_end") ) );
      } else {
        _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_change_end") );
      }
    }


    /// <summary>
    /// sectorPrize_static is the sixth and last event for _sector_19sectorPrizeStates.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_static() {
      Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_static");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_static") ) );
    }

    /// <summary>
    /// This is the synchronous form of sectorPrize_static.
    /// </summary>
    public void sector_19sectorPrizeStates_sectorPrize_static_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStates sectorPrize_static");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_static") ) );
      } else {
        _sector_19sectorPrizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorPrize_static") );
      }
    }


    /// <summary>
    /// _sector_19sectorPrizeStatesprizeStates is the busiest target, with nine prize_ events: dice,
    /// cake, cake_upgrade, doubleCharge, dice_upgrade, flask, wheel, flask_upgrade and coins.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_dice() {
      Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_dice");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_dice") ) );
    }

    /// <summary>
    /// This is the synchronous form of prize_dice.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_dice");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_dice") ) );
      } else {
        _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_dice") );
      }
    }


    /// <summary>
    /// This sends prize_cake to the sector 19 prize-type machine.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_cake() {
      Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_cake");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_cake") ) );
    }

    /// <summary>
    /// This is the synchronous form of prize_cake.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_cake");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_cake") ) );
      } else {
        _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_cake") );
      }
    }


    /// <summary>
    /// An _upgrade event is its own string, not a flag added to prize_cake. The target receives
    /// "prize_cake_upgrade" as a single event name.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_cake_upgrade() {
      Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_cake_upgrade");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_cake_upgrade") ) );
    }

    /// <summary>
    /// This is the synchronous form of prize_cake_upgrade.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_cake_upgrade");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_cake_upgrade") ) );
      } else {
        _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_cake_upgrade") );
      }
    }


    /// <summary>
    /// The mixed-case literal prize_doubleCharge is passed through exactly as written.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_doubleCharge() {
      Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_doubleCharge");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_doubleCharge") ) );
    }

    /// <summary>
    /// This is the synchronous form of prize_doubleCharge.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_doubleCharge");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_doubleCharge") ) );
      } else {
        _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_doubleCharge") );
      }
    }


    /// <summary>
    /// This sends prize_dice_upgrade, which is separate from prize_dice in the same way that
    /// cake_upgrade is separate from cake.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_dice_upgrade() {
      Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_dice_upgrade");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_dice_upgrade") ) );
    }

    /// <summary>
    /// This is the synchronous form of prize_dice_upgrade.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_dice_upgrade");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_dice_upgrade") ) );
      } else {
        _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_dice_upgrade") );
      }
    }


    /// <summary>
    /// This sends prize_flask to the sector 19 prize-type machine.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_flask() {
      Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_flask");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_flask") ) );
    }

    /// <summary>
    /// This is the synchronous form of prize_flask.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_flask");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_flask") ) );
      } else {
        _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_flask") );
      }
    }


    /// <summary>
    /// This sends prize_wheel to the sector 19 prize-type machine.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_wheel() {
      Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_wheel");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_wheel") ) );
    }

    /// <summary>
    /// This is the synchronous form of prize_wheel.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_wheel");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_wheel") ) );
      } else {
        _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_wheel") );
      }
    }


    /// <summary>
    /// prize_flask_upgrade is also sent to _sector_4sectorPrizeStatesprizeStates at the top of the
    /// file. The two methods differ only in the field they read.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_flask_upgrade() {
      Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_flask_upgrade");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_flask_upgrade") ) );
    }

    /// <summary>
    /// This is the synchronous form of prize_flask_upgrade for sector 19.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_flask_upgrade");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_flask_upgrade") ) );
      } else {
        _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_flask_upgrade") );
      }
    }


    /// <summary>
    /// prize_coins is the ninth event for this target and is likewise shared by name with sector
    /// 4's prize-type machine.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_coins() {
      Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_coins");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_coins") ) );
    }

    /// <summary>
    /// This is the synchronous form of prize_coins for sector 19.
    /// </summary>
    public void sector_19sectorPrizeStatesprizeStates_prize_coins_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorPrizeStatesprizeStates prize_coins");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_coins") ) );
      } else {
        _sector_19sectorPrizeStatesprizeStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("prize_coins") );
      }
    }


    /// <summary>
    /// The sector 19 colour events use the same three strings as sector 4's colour machine, and
    /// only the target field differs.
    /// </summary>
    public void sector_19sectorColorStates_sectorColor_2() {
      Log.Info("Sending event sector_19sectorColorStates sectorColor_2");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_2") ) );
    }

    /// <summary>
    /// This is the synchronous form of sectorColor_2 for sector 19.
    /// </summary>
    public void sector_19sectorColorStates_sectorColor_2_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorColorStates sectorColor_2");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_2") ) );
      } else {
        _sector_19sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_2") );
      }
    }


    /// <summary>
    /// This sends index 1 of the sector 19 colour events.
    /// </summary>
    public void sector_19sectorColorStates_sectorColor_1() {
      Log.Info("Sending event sector_19sectorColorStates sectorColor_1");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_1") ) );
    }

    /// <summary>
    /// This is the synchronous form of sectorColor_1 for sector 19.
    /// </summary>
    public void sector_19sectorColorStates_sectorColor_1_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorColorStates sectorColor_1");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_1") ) );
      } else {
        _sector_19sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_1") );
      }
    }


    /// <summary>
    /// This sends index 0 of the sector 19 colour events.
    /// </summary>
    public void sector_19sectorColorStates_sectorColor_0() {
      Log.Info("Sending event sector_19sectorColorStates sectorColor_0");
      ContextMarshaller.MarshalAsync( Game, () => _sector_19sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_0") ) );
    }

    /// <summary>
    /// This is the synchronous form of sectorColor_0 for sector 19.
    /// </summary>
    public void sector_19sectorColorStates_sectorColor_0_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_19sectorColorStates sectorColor_0");
        ContextMarshaller.Marshal(Game, () => _sector_19sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_0") ) );
      } else {
        _sector_19sectorColorStates.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sectorColor_0") );
      }
    }


    /// <summary>
    /// The _sector_5 methods start here and reuse the sector_ event names sent to _sector_19.
    /// </summary>
    public void sector_5_sector_win_anim() {
      Log.Info("Sending event sector_5 sector_win_anim");
      ContextMarshaller.MarshalAsync( Game, () => _sector_5.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_win_anim") ) );
    }

    /// <summary>
    /// This is the synchronous form of sector_win_anim on _sector_5.
    /// </summary>
    public void sector_5_sector_win_anim_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_5 sector_win_anim");
        ContextMarshaller.Marshal(Game, () => _sector_5.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_win_anim") ) );
      } else {
        _sector_5.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_win_anim") );
      }
    }


    /// <summary>
    /// This sends sector_change_start to _sector_5.
    /// </summary>
    public void sector_5_sector_change_start() {
      Log.Info("Sending event sector_5 sector_change_start");
      ContextMarshaller.MarshalAsync( Game, () => _sector_5.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_start") ) );
    }

    /// <summary>
    /// This is the synchronous form of sector_change_start on _sector_5.
    /// </summary>
    public void sector_5_sector_change_start_Sync(bool marshal=true) {
      if( marshal ) {
        Log.Info("Sending event sector_5 sector_change_start");
        ContextMarshaller.Marshal(Game, () => _sector_5.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_start") ) );
      } else {
        _sector_5.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_start") );
      }
    }


    /// <summary>
    /// This sends sector_change_end to _sector_5 in the asynchronous form. The call returns as soon
    /// as MarshalAsync does.
    /// </summary>
    public void sector_5_sector_change_end() {
      Log.Info("Sending event sector_5 sector_change_end");
      // As in every plain method, the _sector_5 field is read only when the marshaller executes
      // this delegate.
      ContextMarshaller.MarshalAsync( Game, () => _sector_5.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>("sector_change_end") ) );
    }

  }
}
