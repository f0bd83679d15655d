/*
 * Forwards named string events to the state machines of three map nodes held in _map_11, _map_10
 * and _map_9, with up to two public entry points per map and event name. The plain form logs and
 * hands the send to ContextMarshaller.MarshalAsync together with Game. The _Sync form takes a
 * marshal flag that is true by default. When the flag is true it logs and goes through
 * ContextMarshaller.Marshal with Game; when false it calls SendEvent directly on the caller's
 * thread. No state is kept here: every call builds a fresh ParamEvent<string> carrying the event
 * name, and the receiving state machine decides what that name does.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Logging;
using Solrivex.Common;
using Facebook;
using Solrivex.Shared;
using Solrivex.Network;
using Pulse.Events;
using Solrivex.Machines;
using MetroLog;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {
        /// <summary>
        /// Sends tile_finish_overlay to _map_11's state machine, with the marshal flag choosing the
        /// route. With true, the send is wrapped in a lambda and passed to
        /// ContextMarshaller.Marshal with Game. With false, SendEvent runs at once on whatever
        /// thread made this call, so any thread or context requirement of the state machine is left
        /// to the caller.
        /// </summary>
        public void map_11_tile_finish_overlay_Sync(bool marshal = true)
        {
            // Because marshal defaults to true, a bare call such as
            // map_11_tile_finish_overlay_Sync() takes this branch and never the direct send.
            if (marshal)
            {
                // The log line is written before the hand-off, so it shows that the send was
                // requested, not that the state machine has processed it yet.
                Log.Info("Sending event map_11 tile_finish_overlay");
                // The lambda reads the _map_11 field when it runs, not when it is created. If the
                // field is reassigned in between, the event reaches the newer node's state
                // machine.
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_overlay")));
            }
            else
            {
                // Direct path: no log line is written here, so sends made with marshal set to
                // false leave no trace in the log.
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_overlay"));
            }
        }
        /// <summary>
        /// Hand-off-only form for tile_overlay on _map_11. It has no flag and always goes through
        /// ContextMarshaller.MarshalAsync, so it offers no way to send on the current thread.
        /// </summary>
        public void map_11_tile_overlay() {
            Log.Info("Sending event map_11 tile_overlay");
            // The method returns void and discards whatever MarshalAsync returns, so the caller
            // gets nothing to wait on or to observe the send through.
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_overlay")));
        }
        /// <summary>
        /// Same event as map_11_tile_overlay, but the caller picks the route. Each branch builds
        /// its own ParamEvent instance, so no event object is shared between calls.
        /// </summary>
        public void map_11_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_overlay");
                // Game is evaluated here, when Marshal is called, while _map_11 is only read
                // inside the lambda. The two values are therefore taken at different moments if
                // the lambda runs later.
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_overlay")));
            }
            else
            {
                // If _map_11 is null, reading StateMachine throws a NullReferenceException
                // straight to the caller on this path, instead of inside the marshalled callback.
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_overlay"));
            }
        }
        /// <summary>
        /// Queues tile_yellow for _map_11. Calling it twice sends two separate events, because
        /// nothing here filters repeats; any deduplication is up to the state machine.
        /// </summary>
        public void map_11_tile_yellow() {
            Log.Info("Sending event map_11 tile_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_yellow")));
        }
        /// <summary>
        /// Passing false means SendEvent for tile_yellow has already been called on _map_11 by the
        /// time this method returns.
        /// </summary>
        public void map_11_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_yellow");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_yellow")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_yellow"));
            }
        }
        /// <summary>
        /// Renaming this method would not change the event. Only the string literal inside the
        /// ParamEvent decides what the state machine receives, here tile_finish_green.
        /// </summary>
        public void map_11_tile_finish_green() {
            Log.Info("Sending event map_11 tile_finish_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_green")));
        }
        /// <summary>
        /// The tile_finish_green literal appears in both branches, and once more in the plain form
        /// above. A change to the event name must be made in all three places, plus the log texts,
        /// to stay consistent.
        /// </summary>
        public void map_11_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_finish_green");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_green")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_green"));
            }
        }
        /// <summary>
        /// Asks _map_11 to handle tile_finish_blue through MarshalAsync; the log text and the
        /// literal carry the same name.
        /// </summary>
        public void map_11_tile_finish_blue() {
            Log.Info("Sending event map_11 tile_finish_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_blue")));
        }
        /// <summary>
        /// Both branches send the identical tile_finish_blue event; only the route and the log line
        /// differ.
        /// </summary>
        public void map_11_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_finish_blue");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_blue")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_blue"));
            }
        }
        /// <summary>
        /// The event name is spelled with two t's in the method name, the log text and the literal
        /// alike. The state machine receives exactly this string, so changing the spelling in only
        /// one place would make the names diverge.
        /// </summary>
        public void map_11_ttile_finish_white() {
            Log.Info("Sending event map_11 ttile_finish_white");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "ttile_finish_white")));
        }
        /// <summary>
        /// Keeps the same double-t spelling in both branches, matching the plain form, so either
        /// route delivers the same ttile_finish_white event.
        /// </summary>
        public void map_11_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 ttile_finish_white");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("ttile_finish_white")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("ttile_finish_white"));
            }
        }
        /// <summary>
        /// Sends tile_red to _map_11 via MarshalAsync. The payload is only the name, so no tile
        /// position or other data travels with it.
        /// </summary>
        public void map_11_tile_red() {
            Log.Info("Sending event map_11 tile_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_red")));
        }
        /// <summary>
        /// With marshal true, the log text is identical to that of map_11_tile_red. The log alone
        /// therefore cannot tell a MarshalAsync send from a Marshal send.
        /// </summary>
        public void map_11_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_red");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_red")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_red"));
            }
        }
        /// <summary>
        /// Sends tile_finish_red to _map_11. Like every plain form here, it takes no arguments, so
        /// the event is fixed by the method chosen.
        /// </summary>
        public void map_11_tile_finish_red() {
            Log.Info("Sending event map_11 tile_finish_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_red")));
        }
        /// <summary>
        /// Flag-driven variant for tile_finish_red; the default true keeps it on the marshalled
        /// path.
        /// </summary>
        public void map_11_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_finish_red");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_red")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_red"));
            }
        }
        /// <summary>
        /// Sends tile_green to _map_11 through MarshalAsync, passing Game as the context argument.
        /// </summary>
        public void map_11_tile_green() {
            Log.Info("Sending event map_11 tile_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_green")));
        }
        /// <summary>
        /// With false, tile_green reaches _map_11's state machine before this method returns.
        /// </summary>
        public void map_11_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_green");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_green")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_green"));
            }
        }
        /// <summary>
        /// Sends tile_white to _map_11; the log message is a constant string, so it carries neither
        /// the Game value nor a result.
        /// </summary>
        public void map_11_tile_white() {
            Log.Info("Sending event map_11 tile_white");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_white")));
        }
        /// <summary>
        /// The direct branch for tile_white neither logs nor touches Game, so Game is only read on
        /// the marshalled branch.
        /// </summary>
        public void map_11_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_white");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_white")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_white"));
            }
        }
        /// <summary>
        /// Sends tile_finish_yellow to _map_11 through MarshalAsync.
        /// </summary>
        public void map_11_tile_finish_yellow() {
            Log.Info("Sending event map_11 tile_finish_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_yellow")));
        }
        /// <summary>
        /// Either branch of this _Sync form builds a new ParamEvent&lt;string&gt; holding
        /// tile_finish_yellow.
        /// </summary>
        public void map_11_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_finish_yellow");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_yellow")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_blue to _map_11, the last of the eleven event names routed to that map here.
        /// </summary>
        public void map_11_tile_blue() {
            Log.Info("Sending event map_11 tile_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_11.StateMachine.SendEvent(new ParamEvent<string>( "tile_blue")));
        }
        /// <summary>
        /// Same route choice as the other _Sync forms, here for tile_blue on _map_11.
        /// </summary>
        public void map_11_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_11 tile_blue");
                ContextMarshaller.Marshal (Game, () => _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_blue")));
            }
            else
            {
                _map_11.StateMachine.SendEvent (new ParamEvent<string>("tile_blue"));
            }
        }public void map_10_tile_finish_overlay() {
            // From here the same event names target _map_10. Each body differs from its _map_11
            // twin only in the field read inside the lambda and the map label in the log text;
            // both must be changed together to keep the logs truthful.
            Log.Info("Sending event map_10 tile_finish_overlay");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_overlay")));
        }
        /// <summary>
        /// marshal true sends tile_finish_overlay to _map_10 via ContextMarshaller.Marshal; false
        /// calls SendEvent directly and skips the log.
        /// </summary>
        public void map_10_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_finish_overlay");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_overlay")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_overlay"));
            }
        }
        /// <summary>
        /// Sends tile_overlay to _map_10. Because the lambda captures this rather than the node,
        /// _map_10 is resolved only when ContextMarshaller runs it.
        /// </summary>
        public void map_10_tile_overlay() {
            Log.Info("Sending event map_10 tile_overlay");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_overlay")));
        }
        /// <summary>
        /// On the direct branch, a null _map_10 throws in the caller; on the marshalled branch, the
        /// throw happens wherever the lambda is run.
        /// </summary>
        public void map_10_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_overlay");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_overlay")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_overlay"));
            }
        }
        /// <summary>
        /// Sends tile_yellow to _map_10 through MarshalAsync and returns without waiting.
        /// </summary>
        public void map_10_tile_yellow() {
            Log.Info("Sending event map_10 tile_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_yellow")));
        }
        /// <summary>
        /// Passing false for tile_yellow on _map_10 also skips Game entirely.
        /// </summary>
        public void map_10_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_yellow");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_yellow")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_finish_green to _map_10 through MarshalAsync.
        /// </summary>
        public void map_10_tile_finish_green() {
            Log.Info("Sending event map_10 tile_finish_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_green")));
        }
        /// <summary>
        /// A bare call uses Marshal, because the flag defaults to true.
        /// </summary>
        public void map_10_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_finish_green");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_green")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_green"));
            }
        }
        /// <summary>
        /// Sends tile_finish_blue to _map_10, with the log written before the hand-off.
        /// </summary>
        public void map_10_tile_finish_blue() {
            Log.Info("Sending event map_10 tile_finish_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_blue")));
        }
        /// <summary>
        /// Both branches deliver tile_finish_blue to _map_10; only the marshalled one logs.
        /// </summary>
        public void map_10_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_finish_blue");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_blue")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_blue"));
            }
        }
        /// <summary>
        /// Uses the double-t event name ttile_finish_white for _map_10, identical to the _map_11
        /// and _map_9 forms.
        /// </summary>
        public void map_10_ttile_finish_white() {
            Log.Info("Sending event map_10 ttile_finish_white");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "ttile_finish_white")));
        }
        /// <summary>
        /// The literal is repeated per branch, so both must stay equal to the plain form's string.
        /// </summary>
        public void map_10_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 ttile_finish_white");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("ttile_finish_white")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("ttile_finish_white"));
            }
        }
        /// <summary>
        /// Sends tile_red to _map_10 through MarshalAsync.
        /// </summary>
        public void map_10_tile_red() {
            Log.Info("Sending event map_10 tile_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_red")));
        }
        /// <summary>
        /// With false, tile_red is sent on the caller's thread without logging.
        /// </summary>
        public void map_10_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_red");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_red")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_red"));
            }
        }
        /// <summary>
        /// Sends tile_finish_red to _map_10 through MarshalAsync.
        /// </summary>
        public void map_10_tile_finish_red() {
            Log.Info("Sending event map_10 tile_finish_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_red")));
        }
        /// <summary>
        /// Route choice for tile_finish_red on _map_10; the default true marshals.
        /// </summary>
        public void map_10_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_finish_red");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_red")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_red"));
            }
        }
        /// <summary>
        /// Sends tile_green to _map_10 through MarshalAsync.
        /// </summary>
        public void map_10_tile_green() {
            Log.Info("Sending event map_10 tile_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_green")));
        }
        /// <summary>
        /// Each call, on either branch, creates a new tile_green event for _map_10.
        /// </summary>
        public void map_10_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_green");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_green")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_green"));
            }
        }
        /// <summary>
        /// Sends tile_white to _map_10 through MarshalAsync.
        /// </summary>
        public void map_10_tile_white() {
            Log.Info("Sending event map_10 tile_white");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_white")));
        }
        /// <summary>
        /// With false, no log line records this tile_white send.
        /// </summary>
        public void map_10_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_white");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_white")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_white"));
            }
        }
        /// <summary>
        /// Sends tile_finish_yellow to _map_10 through MarshalAsync.
        /// </summary>
        public void map_10_tile_finish_yellow() {
            Log.Info("Sending event map_10 tile_finish_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_yellow")));
        }
        /// <summary>
        /// Marshalled or direct send of tile_finish_yellow to _map_10.
        /// </summary>
        public void map_10_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_finish_yellow");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_yellow")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_blue to _map_10 through MarshalAsync.
        /// </summary>
        public void map_10_tile_blue() {
            Log.Info("Sending event map_10 tile_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_10.StateMachine.SendEvent(new ParamEvent<string>( "tile_blue")));
        }
        /// <summary>
        /// Last _map_10 entry point; the same flag rules apply.
        /// </summary>
        public void map_10_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_10 tile_blue");
                ContextMarshaller.Marshal (Game, () => _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_blue")));
            }
            else
            {
                _map_10.StateMachine.SendEvent (new ParamEvent<string>("tile_blue"));
            }
        }public void map_9_tile_finish_overlay() {
            // From here the events target _map_9. Each body mirrors its _map_10 twin except for
            // the field and the log label.
            Log.Info("Sending event map_9 tile_finish_overlay");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_overlay")));
        }
        /// <summary>
        /// Sends tile_finish_overlay to _map_9. Marshal with Game is used when marshal is true, and
        /// a direct SendEvent when false.
        /// </summary>
        public void map_9_tile_finish_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_finish_overlay");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_overlay")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_overlay"));
            }
        }
        /// <summary>
        /// Sends tile_overlay to _map_9 through MarshalAsync, with no flag to bypass it.
        /// </summary>
        public void map_9_tile_overlay() {
            Log.Info("Sending event map_9 tile_overlay");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_overlay")));
        }
        /// <summary>
        /// The direct branch for tile_overlay leaves no log entry.
        /// </summary>
        public void map_9_tile_overlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_overlay");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_overlay")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_overlay"));
            }
        }
        /// <summary>
        /// Sends tile_yellow to _map_9 through MarshalAsync.
        /// </summary>
        public void map_9_tile_yellow() {
            Log.Info("Sending event map_9 tile_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_yellow")));
        }
        /// <summary>
        /// Repeated calls send repeated tile_yellow events to _map_9; nothing here collapses them.
        /// </summary>
        public void map_9_tile_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_yellow");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_yellow")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_finish_green to _map_9 through MarshalAsync.
        /// </summary>
        public void map_9_tile_finish_green() {
            Log.Info("Sending event map_9 tile_finish_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_green")));
        }
        public void map_9_tile_finish_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_finish_green");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_green")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_green"));
            }
        }
        /// <summary>
        /// Sends tile_finish_blue to _map_9 through MarshalAsync.
        /// </summary>
        public void map_9_tile_finish_blue() {
            Log.Info("Sending event map_9 tile_finish_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_blue")));
        }
        public void map_9_tile_finish_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_finish_blue");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_blue")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_blue"));
            }
        }
        /// <summary>
        /// Double-t name again: _map_9 receives ttile_finish_white exactly as written.
        /// </summary>
        public void map_9_ttile_finish_white() {
            Log.Info("Sending event map_9 ttile_finish_white");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "ttile_finish_white")));
        }
        public void map_9_ttile_finish_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 ttile_finish_white");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("ttile_finish_white")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("ttile_finish_white"));
            }
        }
        /// <summary>
        /// Sends tile_red to _map_9 through MarshalAsync.
        /// </summary>
        public void map_9_tile_red() {
            Log.Info("Sending event map_9 tile_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_red")));
        }
        public void map_9_tile_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_red");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_red")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_red"));
            }
        }
        /// <summary>
        /// Sends tile_finish_red to _map_9 through MarshalAsync.
        /// </summary>
        public void map_9_tile_finish_red() {
            Log.Info("Sending event map_9 tile_finish_red");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_red")));
        }
        public void map_9_tile_finish_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_finish_red");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_red")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_red"));
            }
        }
        /// <summary>
        /// Sends tile_green to _map_9 through MarshalAsync.
        /// </summary>
        public void map_9_tile_green() {
            Log.Info("Sending event map_9 tile_green");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_green")));
        }
        public void map_9_tile_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_green");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_green")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_green"));
            }
        }
        /// <summary>
        /// Sends tile_white to _map_9 through MarshalAsync.
        /// </summary>
        public void map_9_tile_white() {
            Log.Info("Sending event map_9 tile_white");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_white")));
        }
        public void map_9_tile_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_white");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_white")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_white"));
            }
        }
        /// <summary>
        /// Sends tile_finish_yellow to _map_9 through MarshalAsync.
        /// </summary>
        public void map_9_tile_finish_yellow() {
            Log.Info("Sending event map_9 tile_finish_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_finish_yellow")));
        }
        public void map_9_tile_finish_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_finish_yellow");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_yellow")));
            }
            else
            {
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_finish_yellow"));
            }
        }
        /// <summary>
        /// Sends tile_blue to _map_9 through MarshalAsync, the final plain form.
        /// </summary>
        public void map_9_tile_blue() {
            Log.Info("Sending event map_9 tile_blue");
            ContextMarshaller.MarshalAsync(Game, () => _map_9.StateMachine.SendEvent(new ParamEvent<string>( "tile_blue")));
        }
        /// <summary>
        /// Final _Sync form: a bare call marshals, and false sends tile_blue to _map_9 directly.
        /// </summary>
        public void map_9_tile_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event map_9 tile_blue");
                ContextMarshaller.Marshal (Game, () => _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_blue")));
            }
            else
            {
                // As on every direct branch, this SendEvent call has completed before the method
                // returns.
                _map_9.StateMachine.SendEvent (new ParamEvent<string>("tile_blue"));
            }
        }
    }
}
